/*
 * A form with two tabs, drive state and I/O configuration. On load it opens the drive described by
 * Slave.ini and hands it to each page control that implements IReadWritePDO. Tab changes write an
 * index into PublicInfo.TabControlIndex.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELNORA.EtherCAT;
using WELNORA.Models;

namespace WELNORA.EtherCATDemo
{
    public class MainDialog : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DriveState driveState1;
        private IOConfig ioConfig1;

        public MainDialog()
        {
            InitializeComponent();
            // Eight indicators are named 状态1 to 状态8, each bound to bits 0 to 7 in turn.
            driveState1.StateInfos = Enumerable.Range(0, 8).Select(i => new StateInfo { Name = "状态" + (i + 1), Bit = i }).ToArray();
        }

        private void MainDialog_Load(object sender, EventArgs e)
        {
            LanguageHelper.ForeachAllControls(this);
            Text += " V" + PublicInfo.Version;
            // 没有 Slave.ini 就没有驱动器，IOConfig 保持禁用
            EthCATDevice slave = EthCATDevice.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Slave.ini"));
            if (slave == null)
                return;
            foreach (TabPage page in tabControl1.TabPages)
            {
                // Only controls placed directly on a tab page are searched, so a nested control
                // does not receive the drive.
                foreach (IReadWritePDO item in page.Controls.OfType<IReadWritePDO>())
                {
                    item.SetReadWritePDOSlave(slave);
                }
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IOConfig 只在 4（完整对话框中它的页）时读取输入
            PublicInfo.TabControlIndex = tabControl1.SelectedTab == tabPage2 ? 4 : tabControl1.SelectedIndex;
        }

        /// <summary>
        /// Layout is suspended while the tabs and their pages are built, then resumed once, with no
        /// immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.driveState1 = new DriveState();
            this.ioConfig1 = new IOConfig();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.driveState1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "驱动器状态";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ioConfig1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "IO配置";
            // 
            // driveState1
            // 
            this.driveState1.Dock = DockStyle.Fill;
            this.driveState1.Name = "driveState1";
            // 
            // ioConfig1
            // 
            this.ioConfig1.Dock = DockStyle.Fill;
            this.ioConfig1.Name = "ioConfig1";
            // 
            // MainDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 460);
            this.Controls.Add(this.tabControl1);
            this.Name = "MainDialog";
            this.Text = "EtherCAT调试";
            this.Load += new EventHandler(this.MainDialog_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
