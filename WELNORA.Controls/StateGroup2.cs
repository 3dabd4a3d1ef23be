/*
 * Builds the same kind of row of bit-state controls as StateGroup, but with StateControl2, and
 * only from a StateInfo list, so each control also receives that entry's Negate flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Controls
{
    public class StateGroup2:GroupBase
    {
        public StateGroup2()
        {
            MinimumWidth = 83;
            MinimumHeight = 30;
        }

        public override void InitGroup(int count)
        {
        }

        public void InitGroup(List<StateInfo> list )
        {
            // The rebuild disposes and clears the previous controls first so the "state_i" keys
            // can be added again. An empty list leaves the group with no controls.
            Count = list.Count;
            foreach (Control control in Objects.Values) control.Dispose();
            FlowLayout.Controls.Clear();
            Objects.Clear();
            for (int i = 0; i < Count; i++)
            {
                StateControl2 stateControl = new StateControl2();
                stateControl.Name = "state_" + i.ToString();
                stateControl.Title = list[i].Name;
                stateControl.Bit = list[i].Bit;
                stateControl.Negate = list[i].Negate;
                stateControl.Size = new System.Drawing.Size(84, MinimumHeight - 1);
                stateControl.Layout = LayoutType.Horizontal;
                this.FlowLayout.Controls.Add(stateControl);
                Objects.Add(stateControl.Name, stateControl);
            }
            GroupResize();
        }

        /// <summary>
        /// Every control receives the same decimal string of value.
        /// </summary>
        public void SetValue(int value)
        {
            foreach (Control control in Objects.Values)
            {
                var stateControl = control as StateControl2;
                stateControl.Value = value.ToString();
            }
        }

        public void SetState(int number)
        {
            // Walks Objects by position and fetches each control through its key, giving every
            // control the same state number.
            for (int i = 0; i < Objects.Values.Count; i++)
            {
                var key = Objects.ElementAt(i).Key;
                var stateControl = Objects[key] as StateControl2;
                stateControl.State = number;
            }
        }
    }
}
