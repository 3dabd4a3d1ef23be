/*
 * Builds a row of StateControl items in the group's flow layout and pushes one shared value or
 * state number to all of them. InitGroup(int) rebuilds the row with default titles. The list
 * overload calls it, then copies each StateInfo's Bit and Name onto the control at the same
 * position. Until InitGroup runs, Objects is empty and the setters do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Controls
{
    public class StateGroup : GroupBase
    {
        public StateGroup()
        {
            MinimumWidth = 83;
            MinimumHeight = 30;
        }

        public override void InitGroup(int count)
        {
            Count = count;
            // Old controls are disposed and both the layout and Objects are emptied before
            // rebuilding. A second call therefore replaces the row instead of appending to it, and
            // the "state_i" keys do not collide in Objects.Add.
            foreach (Control control in Objects.Values) control.Dispose();
            FlowLayout.Controls.Clear();
            Objects.Clear();
            for (int i = 0; i < Count; i++)
            {
                StateControl stateControl = new StateControl();
                stateControl.Name = "state_" + i.ToString();
                // The default title is 1-based, so i = 0 gives "状态1".
                stateControl.Title = "状态" + (i + 1);
                stateControl.Bit = i;
                stateControl.Size = new System.Drawing.Size(84, MinimumHeight - 1);
                stateControl.Layout = LayoutType.Horizontal;
                this.FlowLayout.Controls.Add(stateControl);
                Objects.Add(stateControl.Name, stateControl);
            }
            GroupResize();
        }

        public void InitGroup(List<StateInfo> list)
        {
            InitGroup(list.Count);
            int i = 0;
            foreach (Control control in Objects.Values)
            {
                var stateControl = control as StateControl;
                stateControl.Bit = list[i].Bit;
                stateControl.Title = list[i].Name;
                i++;
            }
        }

        public void SetValue(int value)
        {
            foreach (Control control in Objects.Values)
            {
                var stateControl = control as StateControl;
                stateControl.Value = value.ToString();
            }
        }

        public void SetState(int number)
        {
            foreach (Control control in Objects.Values)
            {
                var stateControl = control as StateControl;
                stateControl.State =number;
            }
        }
    }
}
