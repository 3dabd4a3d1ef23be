/*
 * A UserControl holding a single title label that fills it. Derived controls change the label's
 * docking to make room for their own controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 带标题的控件基类
    /// </summary>
    public class ControlBase : UserControl
    {
        protected readonly Label TitleLabel = new Label { Name = "TitleLabel", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public ControlBase()
        {
            Controls.Add(TitleLabel);
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            // Title reads and writes the label's text directly, with no stored copy.
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = value; }
        }
    }
}
