/*
 * One row for setting up an I/O terminal: a fixed-width title, a function drop-down and an
 * optional enable box. The owner supplies the items and addresses. User actions raise Callback
 * with InputEventArgs carrying the value, an address, a kind ("FUN" or "BIT") and the enable bit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Controls
{
    /// <summary>
    /// 一行 I/O 端子设置：标题、功能选择、使能
    /// </summary>
    public class InputControl2 : ControlBase
    {
        private readonly ComboBox funcList = new ComboBox { Name = "funcList", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox enable = new CheckBox { Name = "enable", Text = "使能", Dock = DockStyle.Right, AutoSize = true, Visible = false };
        private bool enableVisible;

        public InputControl2()
        {
            // The title is narrowed to 150 pixels on the left, so the other two controls have room
            // beside it.
            TitleLabel.Dock = DockStyle.Left;
            TitleLabel.Width = 150;
            Controls.Add(enable);
            Controls.Add(funcList);
            // Docking runs from the back of the z-order to the front, so bringing the Fill combo
            // to the front makes it take only the space the title and the enable box leave.
            funcList.BringToFront();
            // SelectionChangeCommitted fires only for user choices, so setting FuncType in code
            // raises nothing. The value sent is the function code in decimal text.
            funcList.SelectionChangeCommitted += (s, e) => Callback?.Invoke(this, new InputEventArgs(FuncType.ToString(), FuncAddr, "FUN", EnableBit.ToString()));
            // This sends the state after the click, "1" or "0", with EnableAddr and the same
            // enable bit.
            enable.Click += (s, e) => Callback?.Invoke(this, new InputEventArgs(enable.Checked ? "1" : "0", EnableAddr, "BIT", EnableBit.ToString()));
        }

        /// <summary>
        /// 用户选了功能或点了使能时触发，参数为 InputEventArgs；代码里设置不触发
        /// </summary>
        public event EventHandler Callback;

        /// <summary>
        /// 功能码地址，十六进制文本
        /// </summary>
        public string FuncAddr { get; set; }

        /// <summary>
        /// 使能字地址，十六进制文本
        /// </summary>
        public string EnableAddr { get; set; }

        /// <summary>
        /// 使能字里本端子的位
        /// </summary>
        public int EnableBit { get; set; }

        /// <summary>
        /// 功能列表，每项形如 "9-用户自定义0"
        /// </summary>
        public string[] Items
        {
            // Returns the text of each item in list order.
            get { return funcList.Items.Cast<object>().Select(o => o.ToString()).ToArray(); }
            set
            {
                funcList.Items.Clear();
                funcList.Items.AddRange(value);
            }
        }

        /// <summary>
        /// 所选项的功能码，即 '-' 前的数字
        /// </summary>
        public int FuncType
        {
            get { return Code(funcList.SelectedItem); }
            set { SetFunType(value); }
        }

        /// <summary>
        /// 选中功能码为 code 的项，没有这项则不选
        /// </summary>
        public void SetFunType(int code)
        {
            // FindIndex gives -1 when no item has this code, and a SelectedIndex of -1 clears the
            // selection. Every item must start with a number before '-', because Code parses it.
            funcList.SelectedIndex = funcList.Items.Cast<object>().ToList().FindIndex(o => Code(o) == code);
        }

        public bool Checked
        {
            get { return enable.Checked; }
            set { enable.Checked = value; }
        }

        /// <summary>
        /// 是否显示使能框
        /// </summary>
        public bool EnableVisible
        {
            get { return enableVisible; }
            // The chained assignment keeps the field and the checkbox's visibility in step.
            set { enableVisible = enable.Visible = value; }
        }

        private static int Code(object item)
        {
            // "9-用户自定义0" splits at '-', giving "9", which parses to 9.
            return int.Parse(item.ToString().Split('-')[0]);
        }
    }
}
