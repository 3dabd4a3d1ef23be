/*
 * Shows and edits the function code and enable bit of eight input terminals (X0–X7) and six output
 * terminals (Y0–Y5), and shows their live states. The control starts disabled.
 * SetReadWritePDOSlave stores the device, enables the control and loads each selector's current
 * function and enable bit from the device. A selector's Callback runs ValueChangedEvent, which
 * writes either a whole function value or one bit back. A background thread polls two words every
 * 500 ms and hands them through BeginInvoke to the status indicators, each configured with its own
 * Bit. That thread and the UI thread share the slave and bytesize fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using WELNORA.Common;
using WELNORA.EtherCAT;
using WELNORA.Models;
using WELNORA.Controls;

namespace WELNORA.EtherCATDemo
{
    /// <summary>
    /// Implements IReadWritePDO so that a caller can hand it a device through SetReadWritePDOSlave.
    /// </summary>
    public class IOConfig : UserControl, IReadWritePDO
    {
    	/// <summary>
    	/// Null until SetReadWritePDOSlave runs; Worker skips polling while it is null.
    	/// </summary>
    	EthCATDevice slave;
        /// <summary>
        /// Out-parameter target of every ReadPDO call; each read overwrites it, so it is used right
        /// after the call that filled it.
        /// </summary>
        int bytesize;
        /// <summary>
        /// Maps device names to small indexes; SetReadWritePDOSlave looks up the current slave's
        /// name, and a name not listed leaves its index at -1.
        /// </summary>
        Dictionary<string, int> dictDevice=new Dictionary<string, int>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private StateControl2 stateControlx0;
        private StateControl2 stateControlx1;
        private StateControl2 stateControlx2;
        private StateControl2 stateControlx3;
        private StateControl2 stateControlx7;
        private StateControl2 stateControly0;
        private StateControl2 stateControly1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private InputControl_Split inputControlx0;
        private InputControl_Split inputControly0;
        private InputControl_Split inputControlx1;
        private InputControl_Split inputControlx2;
        private InputControl_Split inputControlx3;
        private InputControl_Split inputControlx7;
        private InputControl_Split inputControly1;
        private InputControl_Split inputControly5;
        private InputControl_Split inputControly4;
        private InputControl_Split inputControly3;
        private InputControl_Split inputControly2;
        private InputControl_Split inputControlx6;
        private InputControl_Split inputControlx5;
        private InputControl_Split inputControlx4;
        private StateControl2 stateControly4;
        private StateControl2 stateControly5;
        private StateControl2 stateControly3;
        private StateControl2 stateControly2;
        private StateControl2 stateControlx6;
        private StateControl2 stateControlx5;
        private StateControl2 stateControlx4;

        public IOConfig()
        {
            InitializeComponent();
            // Stays disabled until SetReadWritePDOSlave supplies a device, which blocks user edits
            // while slave is still null.
            Enabled = false;
            dictDevice.Add("WELNORA MS2-Mini3E",0);
            dictDevice.Add("WELNORA MS-S3E",1);
            dictDevice.Add("WELNORA MS-MINI2E",2);
            dictDevice.Add("WELNORA SSD2205PE",3);
            dictDevice.Add("WELNORA SSD2505PE",4);
            dictDevice.Add("WELNORA MS2-S3E",5);
            dictDevice.Add("WELNORA MS2-S3E-ABS",6);
            dictDevice.Add("WELNORA ESD2205PE-MW",7);
            dictDevice.Add("WELNORA ESD2505PE-MW",8);
            dictDevice.Add("WELNORA YKD2405PE",9);
            dictDevice.Add("WELNORA YKD2608PE",10);
            dictDevice.Add("WELNORA YKD3608PE",11);
            dictDevice.Add("WELNORA YKD3722PE",12);
            dictDevice.Add("WELNORA YKD2205PE",13);

            // Subscribes only the InputControl2 children placed directly in the table; the status
            // indicators and the label are skipped.
            foreach (var item in tableLayoutPanel1.Controls){
                if(item is InputControl2){
                    InputControl2 ctrl=item as InputControl2;
                    ctrl.Callback += ValueChangedEvent;
                }
            }
            // Background, so this loop does not keep the process alive on exit; it ends at Dispose.
            var thread = new Thread(Worker) { IsBackground = true };
            thread.Start();
        }

        public void SetReadWritePDOSlave(EthCATDevice slave){
            this.slave = slave;
            Enabled = true;
            
            int index = -1;
            if(dictDevice.Keys.Contains(this.slave.Name)){
            	index = dictDevice[this.slave.Name];
            }

            foreach (var item in tableLayoutPanel1.Controls){
                if(item is InputControl2){
                    InputControl2 ctrl=item as InputControl2;
                    // FuncAddr and EnableAddr are hex strings such as "0x2310"; Convert.ToInt32
                    // with base 16 accepts the 0x prefix.
                    int addr=Convert.ToInt32(ctrl.FuncAddr,16);
                    int val = Common.CalculateValue(slave.ReadPDO(addr, 0, out bytesize, true), bytesize);
                    ctrl.SetFunType(val);
                    //使能
                    int addrx=Convert.ToInt32(ctrl.EnableAddr,16);
                    int val1 = Common.CalculateValue(slave.ReadPDO(addrx, 0, out bytesize, true), bytesize);
                    // Shifting binds tighter than &, so this is (val1 >> EnableBit) & 1. For a
                    // word 0x25 and EnableBit 2, 0x25 >> 2 is 9, and 9 & 1 gives 1, so the box is
                    // checked.
                    val1 = val1>>ctrl.EnableBit & 1;
                    ctrl.Checked = Convert.ToBoolean(val1);
                }

            }
         	
        }

        void Worker() {
        	// Runs until the control is disposed, waking every 500 ms; nothing is read while no
        	// slave is set or while PublicInfo.TabControlIndex is not 4.
        	while (!IsDisposed) {
                Thread.Sleep(500);
                if (slave != null) {
                        if (PublicInfo.TabControlIndex == 4) {
                            int addr = Convert.ToInt32("0x2004", 16);
                            byte[] input = slave.ReadPDO(addr, 0, out bytesize, false);
                            int valuesX = Common.CalculateValue(input, bytesize);

                            int addr2 = Convert.ToInt32("0x2005", 16);
                            byte[] input2 = slave.ReadPDO(addr2, 0, out bytesize, false);
                            int valuesY = Common.CalculateValue(input2, bytesize);
                            
                            // The worker thread must not touch controls, so updates are marshalled
                            // to the UI thread while its window exists. Every X or Y control gets
                            // the whole word, and each has its own Bit set in InitializeComponent.
                            if (IsHandleCreated) this.BeginInvoke(new Action(() => {
									stateControlx0.Value = valuesX.ToString();
									stateControlx1.Value = valuesX.ToString();
									stateControlx2.Value = valuesX.ToString();
									stateControlx3.Value = valuesX.ToString();
									stateControlx4.Value = valuesX.ToString();
									stateControlx5.Value = valuesX.ToString();
									stateControlx6.Value = valuesX.ToString();
									stateControlx7.Value = valuesX.ToString();
									
									stateControly0.Value = valuesY.ToString();
									stateControly1.Value = valuesY.ToString();
									stateControly2.Value = valuesY.ToString();
									stateControly3.Value = valuesY.ToString();
									stateControly4.Value = valuesY.ToString();
									stateControly5.Value = valuesY.ToString();
                            })
                            );
                        }
                    }
                }
        }

        public void ValueChangedEvent(object sender, EventArgs e) {
            // Only InputEventArgs is accepted; null or any other args type throws before the
            // device is touched.
            InputEventArgs args = e as InputEventArgs;
            if (args == null) {
                throw new ArgumentNullException("EventArgs");
            }
            int addr = Convert.ToInt32(args.Address, 16);
            byte[] value;
            // "FUN" writes the selected function code as a four-byte Int32; "BIT" rewrites one bit
            // of the word at the address; any other Type writes nothing.
            if (args.Type == "FUN") {
                value = BitConverter.GetBytes(Convert.ToInt32(args.Message));
                slave.WritePDO(addr, 0, value.Length, value, true);
            } else if (args.Type == "BIT") {
                int values = 0;
                // Reads the current word first so that the other fifteen bits are written back
                // unchanged.
                value = slave.ReadPDO(addr, 0, out bytesize, true);
                values = Common.CalculateValue(value, bytesize);
                int bit = Convert.ToInt32(args.Bit);
                int val = Convert.ToInt32(args.Message);
                int mask = 0;
                for (int i = 0; i < 16; i++) {
                    if (i != bit) {
                        mask = mask + (1 << i);
                    }
                }
                // mask has all 16 bits set except the target bit. For example, bit 3 gives 0xFFF7,
                // and a stored 0x00A5 with Message 1 becomes 0x00A5 & 0xFFF7 plus 8, which is
                // 0x00AD. With Message 0 or 1, only the chosen bit changes, and the cast keeps the
                // result to 16 bits.
                values = (UInt16)((values & mask) + (val << bit));
                // values is an int, so four bytes are written; after the UInt16 cast the upper two
                // bytes are always zero.
                value = BitConverter.GetBytes(values);
                slave.WritePDO(addr, 0, value.Length, value, true);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void inputControlx7_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also disposes that timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 7-column, 18-row grid. X0–X7 selectors fill rows 1–8, with function addresses
        /// 0x2310–0x2317 and enable bits 0–7 of 0x2300. Y0–Y5 selectors fill rows 10–15, with
        /// 0x2320–0x2325 and bits 0–5 of 0x2301. Status indicators sit in column 5, each with a Bit
        /// equal to its terminal number. Each selector gets its own clone of the input or output
        /// item list, so no two selectors share one array.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            string[] inputItems = new string[] {
                "0-未定义", "1-原点", "2-正限位", "3-负限位", "4-停止", "5-急停", "6-MF信号", "7-探针1", "8-探针2",
                "9-用户自定义0", "10-用户自定义1", "11-用户自定义2", "12-用户自定义3", "13-用户自定义4"};
            string[] outputItems = new string[] {
                "0-未定义", "1-报警信号", "2-到位信号", "3-回零完成信号", "4-刹车信号", "9-用户自定义0", "10-用户自定义1"};
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.stateControly4 = new StateControl2();
            this.stateControly5 = new StateControl2();
            this.stateControly3 = new StateControl2();
            this.stateControly2 = new StateControl2();
            this.stateControlx6 = new StateControl2();
            this.stateControlx5 = new StateControl2();
            this.stateControlx4 = new StateControl2();
            this.inputControly5 = new InputControl_Split();
            this.inputControly4 = new InputControl_Split();
            this.inputControly3 = new InputControl_Split();
            this.inputControly2 = new InputControl_Split();
            this.inputControlx6 = new InputControl_Split();
            this.inputControlx5 = new InputControl_Split();
            this.inputControlx4 = new InputControl_Split();
            this.inputControlx0 = new InputControl_Split();
            this.inputControly0 = new InputControl_Split();
            this.inputControlx1 = new InputControl_Split();
            this.inputControlx2 = new InputControl_Split();
            this.inputControlx3 = new InputControl_Split();
            this.inputControlx7 = new InputControl_Split();
            this.inputControly1 = new InputControl_Split();
            this.stateControlx0 = new StateControl2();
            this.stateControlx1 = new StateControl2();
            this.stateControlx2 = new StateControl2();
            this.stateControlx3 = new StateControl2();
            this.stateControlx7 = new StateControl2();
            this.stateControly0 = new StateControl2();
            this.stateControly1 = new StateControl2();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.36108F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.36108F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.36108F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.75085F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.16591F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel1.Controls.Add(this.stateControly4, 5, 14);
            this.tableLayoutPanel1.Controls.Add(this.stateControly5, 5, 15);
            this.tableLayoutPanel1.Controls.Add(this.stateControly3, 5, 13);
            this.tableLayoutPanel1.Controls.Add(this.stateControly2, 5, 12);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx6, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx5, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx4, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.inputControly5, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.inputControly4, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.inputControly3, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.inputControly2, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx6, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx5, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx4, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx0, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.inputControly0, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.inputControlx7, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.inputControly1, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx0, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx1, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx2, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx3, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.stateControlx7, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.stateControly0, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.stateControly1, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.label1, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 18;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            for (int row = 0; row < 15; row++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.666668F));
            }
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(655, 415);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // stateControly4
            // 
            this.stateControly4.Bit = 4;
            this.stateControly4.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControly4.Layout = LayoutType.Vertical;
            this.stateControly4.Location = new System.Drawing.Point(488, 317);
            this.stateControly4.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControly4.Name = "stateControly4";
            this.stateControly4.Negate = false;
            this.stateControly4.Size = new System.Drawing.Size(50, 21);
            this.stateControly4.State = 0;
            this.stateControly4.TabIndex = 28;
            this.stateControly4.Title = "";
            this.stateControly4.Value = "0";
            // 
            // stateControly5
            // 
            this.stateControly5.Bit = 5;
            this.stateControly5.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControly5.Layout = LayoutType.Vertical;
            this.stateControly5.Location = new System.Drawing.Point(488, 339);
            this.stateControly5.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControly5.Name = "stateControly5";
            this.stateControly5.Negate = false;
            this.stateControly5.Size = new System.Drawing.Size(50, 21);
            this.stateControly5.State = 0;
            this.stateControly5.TabIndex = 27;
            this.stateControly5.Title = "";
            this.stateControly5.Value = "0";
            // 
            // stateControly3
            // 
            this.stateControly3.Bit = 3;
            this.stateControly3.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControly3.Layout = LayoutType.Vertical;
            this.stateControly3.Location = new System.Drawing.Point(488, 295);
            this.stateControly3.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControly3.Name = "stateControly3";
            this.stateControly3.Negate = false;
            this.stateControly3.Size = new System.Drawing.Size(50, 21);
            this.stateControly3.State = 0;
            this.stateControly3.TabIndex = 26;
            this.stateControly3.Title = "";
            this.stateControly3.Value = "0";
            // 
            // stateControly2
            // 
            this.stateControly2.Bit = 2;
            this.stateControly2.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControly2.Layout = LayoutType.Vertical;
            this.stateControly2.Location = new System.Drawing.Point(488, 273);
            this.stateControly2.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControly2.Name = "stateControly2";
            this.stateControly2.Negate = false;
            this.stateControly2.Size = new System.Drawing.Size(50, 21);
            this.stateControly2.State = 0;
            this.stateControly2.TabIndex = 25;
            this.stateControly2.Title = "";
            this.stateControly2.Value = "0";
            // 
            // stateControlx6
            // 
            this.stateControlx6.Bit = 6;
            this.stateControlx6.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx6.Layout = LayoutType.Vertical;
            this.stateControlx6.Location = new System.Drawing.Point(488, 163);
            this.stateControlx6.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx6.Name = "stateControlx6";
            this.stateControlx6.Negate = false;
            this.stateControlx6.Size = new System.Drawing.Size(50, 21);
            this.stateControlx6.State = 1;
            this.stateControlx6.TabIndex = 24;
            this.stateControlx6.Title = "";
            this.stateControlx6.Value = "";
            // 
            // stateControlx5
            // 
            this.stateControlx5.Bit = 5;
            this.stateControlx5.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx5.Layout = LayoutType.Vertical;
            this.stateControlx5.Location = new System.Drawing.Point(488, 141);
            this.stateControlx5.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx5.Name = "stateControlx5";
            this.stateControlx5.Negate = false;
            this.stateControlx5.Size = new System.Drawing.Size(50, 21);
            this.stateControlx5.State = 1;
            this.stateControlx5.TabIndex = 23;
            this.stateControlx5.Title = "";
            this.stateControlx5.Value = "";
            // 
            // stateControlx4
            // 
            this.stateControlx4.Bit = 4;
            this.stateControlx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx4.Layout = LayoutType.Vertical;
            this.stateControlx4.Location = new System.Drawing.Point(488, 119);
            this.stateControlx4.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx4.Name = "stateControlx4";
            this.stateControlx4.Negate = false;
            this.stateControlx4.Size = new System.Drawing.Size(50, 21);
            this.stateControlx4.State = 1;
            this.stateControlx4.TabIndex = 22;
            this.stateControlx4.Title = "";
            this.stateControlx4.Value = "";
            // 
            // inputControly5
            // 
            this.inputControly5.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControly5, 4);
            this.inputControly5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControly5.EnableAddr = "0x2301";
            this.inputControly5.EnableBit = 5;
            this.inputControly5.FuncAddr = "0x2325";
            this.inputControly5.FuncType = 0;
            this.inputControly5.Items = (string[])outputItems.Clone();
            this.inputControly5.Location = new System.Drawing.Point(40, 341);
            this.inputControly5.Name = "inputControly5";
            this.inputControly5.Size = new System.Drawing.Size(444, 16);
            this.inputControly5.TabIndex = 21;
            this.inputControly5.Title = "输出端子Y5功能选择";
            this.inputControly5.EnableVisible = true;
            // 
            // inputControly4
            // 
            this.inputControly4.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControly4, 4);
            this.inputControly4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControly4.EnableAddr = "0x2301";
            this.inputControly4.EnableBit = 4;
            this.inputControly4.FuncAddr = "0x2324";
            this.inputControly4.FuncType = 0;
            this.inputControly4.Items = (string[])outputItems.Clone();
            this.inputControly4.Location = new System.Drawing.Point(40, 319);
            this.inputControly4.Name = "inputControly4";
            this.inputControly4.Size = new System.Drawing.Size(444, 16);
            this.inputControly4.TabIndex = 20;
            this.inputControly4.Title = "输出端子Y4功能选择";
            this.inputControly4.EnableVisible = true;
            // 
            // inputControly3
            // 
            this.inputControly3.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControly3, 4);
            this.inputControly3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControly3.EnableAddr = "0x2301";
            this.inputControly3.EnableBit = 3;
            this.inputControly3.FuncAddr = "0x2323";
            this.inputControly3.FuncType = 0;
            this.inputControly3.Items = (string[])outputItems.Clone();
            this.inputControly3.Location = new System.Drawing.Point(40, 297);
            this.inputControly3.Name = "inputControly3";
            this.inputControly3.Size = new System.Drawing.Size(444, 16);
            this.inputControly3.TabIndex = 19;
            this.inputControly3.Title = "输出端子Y3功能选择";
            this.inputControly3.EnableVisible = true;
            // 
            // inputControly2
            // 
            this.inputControly2.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControly2, 4);
            this.inputControly2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControly2.EnableAddr = "0x2301";
            this.inputControly2.EnableBit = 2;
            this.inputControly2.FuncAddr = "0x2322";
            this.inputControly2.FuncType = 0;
            this.inputControly2.Items = (string[])outputItems.Clone();
            this.inputControly2.Location = new System.Drawing.Point(40, 275);
            this.inputControly2.Name = "inputControly2";
            this.inputControly2.Size = new System.Drawing.Size(444, 16);
            this.inputControly2.TabIndex = 18;
            this.inputControly2.Title = "输出端子Y2功能选择";
            this.inputControly2.EnableVisible = true;
            // 
            // inputControlx6
            // 
            this.inputControlx6.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx6, 4);
            this.inputControlx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx6.EnableAddr = "0x2300";
            this.inputControlx6.EnableBit = 6;
            this.inputControlx6.FuncAddr = "0x2316";
            this.inputControlx6.FuncType = 0;
            this.inputControlx6.Items = (string[])inputItems.Clone();
            this.inputControlx6.Location = new System.Drawing.Point(40, 165);
            this.inputControlx6.Name = "inputControlx6";
            this.inputControlx6.Size = new System.Drawing.Size(444, 16);
            this.inputControlx6.TabIndex = 17;
            this.inputControlx6.Title = "输入端子X6功能选择";
            this.inputControlx6.EnableVisible = true;
            // 
            // inputControlx5
            // 
            this.inputControlx5.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx5, 4);
            this.inputControlx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx5.EnableAddr = "0x2300";
            this.inputControlx5.EnableBit = 5;
            this.inputControlx5.FuncAddr = "0x2315";
            this.inputControlx5.FuncType = 0;
            this.inputControlx5.Items = (string[])inputItems.Clone();
            this.inputControlx5.Location = new System.Drawing.Point(40, 143);
            this.inputControlx5.Name = "inputControlx5";
            this.inputControlx5.Size = new System.Drawing.Size(444, 16);
            this.inputControlx5.TabIndex = 16;
            this.inputControlx5.Title = "输入端子X5功能选择";
            this.inputControlx5.EnableVisible = true;
            // 
            // inputControlx4
            // 
            this.inputControlx4.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx4, 4);
            this.inputControlx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx4.EnableAddr = "0x2300";
            this.inputControlx4.EnableBit = 4;
            this.inputControlx4.FuncAddr = "0x2314";
            this.inputControlx4.FuncType = 0;
            this.inputControlx4.Items = (string[])inputItems.Clone();
            this.inputControlx4.Location = new System.Drawing.Point(40, 121);
            this.inputControlx4.Name = "inputControlx4";
            this.inputControlx4.Size = new System.Drawing.Size(444, 16);
            this.inputControlx4.TabIndex = 15;
            this.inputControlx4.Title = "输入端子X4功能选择";
            this.inputControlx4.EnableVisible = true;
            // 
            // inputControlx0
            // 
            this.inputControlx0.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx0, 4);
            this.inputControlx0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx0.EnableAddr = "0x2300";
            this.inputControlx0.EnableBit = 0;
            this.inputControlx0.FuncAddr = "0x2310";
            this.inputControlx0.FuncType = 0;
            this.inputControlx0.Items = (string[])inputItems.Clone();
            this.inputControlx0.Location = new System.Drawing.Point(40, 33);
            this.inputControlx0.Name = "inputControlx0";
            this.inputControlx0.Size = new System.Drawing.Size(444, 16);
            this.inputControlx0.TabIndex = 0;
            this.inputControlx0.Title = "输入端子X0功能选择";
            this.inputControlx0.EnableVisible = true;
            // 
            // inputControly0
            // 
            this.inputControly0.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControly0, 4);
            this.inputControly0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControly0.EnableAddr = "0x2301";
            this.inputControly0.EnableBit = 0;
            this.inputControly0.FuncAddr = "0x2320";
            this.inputControly0.FuncType = 0;
            this.inputControly0.Items = (string[])outputItems.Clone();
            this.inputControly0.Location = new System.Drawing.Point(40, 231);
            this.inputControly0.Name = "inputControly0";
            this.inputControly0.Size = new System.Drawing.Size(444, 16);
            this.inputControly0.TabIndex = 6;
            this.inputControly0.Title = "输出端子Y0功能选择";
            this.inputControly0.EnableVisible = true;
            // 
            // inputControlx1
            // 
            this.inputControlx1.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx1, 4);
            this.inputControlx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx1.EnableAddr = "0x2300";
            this.inputControlx1.EnableBit = 1;
            this.inputControlx1.FuncAddr = "0x2311";
            this.inputControlx1.FuncType = 0;
            this.inputControlx1.Items = (string[])inputItems.Clone();
            this.inputControlx1.Location = new System.Drawing.Point(40, 55);
            this.inputControlx1.Name = "inputControlx1";
            this.inputControlx1.Size = new System.Drawing.Size(444, 16);
            this.inputControlx1.TabIndex = 1;
            this.inputControlx1.Title = "输入端子X1功能选择";
            this.inputControlx1.EnableVisible = true;
            // 
            // inputControlx2
            // 
            this.inputControlx2.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx2, 4);
            this.inputControlx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx2.EnableAddr = "0x2300";
            this.inputControlx2.EnableBit = 2;
            this.inputControlx2.FuncAddr = "0x2312";
            this.inputControlx2.FuncType = 0;
            this.inputControlx2.Items = (string[])inputItems.Clone();
            this.inputControlx2.Location = new System.Drawing.Point(40, 77);
            this.inputControlx2.Name = "inputControlx2";
            this.inputControlx2.Size = new System.Drawing.Size(444, 16);
            this.inputControlx2.TabIndex = 2;
            this.inputControlx2.Title = "输入端子X2功能选择";
            this.inputControlx2.EnableVisible = true;
            // 
            // inputControlx3
            // 
            this.inputControlx3.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx3, 4);
            this.inputControlx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx3.EnableAddr = "0x2300";
            this.inputControlx3.EnableBit = 3;
            this.inputControlx3.FuncAddr = "0x2313";
            this.inputControlx3.FuncType = 0;
            this.inputControlx3.Items = (string[])inputItems.Clone();
            this.inputControlx3.Location = new System.Drawing.Point(40, 99);
            this.inputControlx3.Name = "inputControlx3";
            this.inputControlx3.Size = new System.Drawing.Size(444, 16);
            this.inputControlx3.TabIndex = 4;
            this.inputControlx3.Title = "输入端子X3功能选择";
            this.inputControlx3.EnableVisible = true;
            // 
            // inputControlx7
            // 
            this.inputControlx7.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControlx7, 4);
            this.inputControlx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControlx7.EnableAddr = "0x2300";
            this.inputControlx7.EnableBit = 7;
            this.inputControlx7.FuncAddr = "0x2317";
            this.inputControlx7.FuncType = 0;
            this.inputControlx7.Items = (string[])inputItems.Clone();
            this.inputControlx7.Location = new System.Drawing.Point(40, 187);
            this.inputControlx7.Name = "inputControlx7";
            this.inputControlx7.Size = new System.Drawing.Size(444, 16);
            this.inputControlx7.TabIndex = 3;
            this.inputControlx7.Title = "输入端子X7功能选择";
            this.inputControlx7.EnableVisible = true;
            this.inputControlx7.Load += new System.EventHandler(this.inputControlx7_Load);
            // 
            // inputControly1
            // 
            this.inputControly1.Checked = false;
            this.tableLayoutPanel1.SetColumnSpan(this.inputControly1, 4);
            this.inputControly1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControly1.EnableAddr = "0x2301";
            this.inputControly1.EnableBit = 1;
            this.inputControly1.FuncAddr = "0x2321";
            this.inputControly1.FuncType = 0;
            this.inputControly1.Items = (string[])outputItems.Clone();
            this.inputControly1.Location = new System.Drawing.Point(40, 253);
            this.inputControly1.Name = "inputControly1";
            this.inputControly1.Size = new System.Drawing.Size(444, 16);
            this.inputControly1.TabIndex = 5;
            this.inputControly1.Title = "输出端子Y1功能选择";
            this.inputControly1.EnableVisible = true;
            // 
            // stateControlx0
            // 
            this.stateControlx0.Bit = 0;
            this.stateControlx0.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx0.Layout = LayoutType.Vertical;
            this.stateControlx0.Location = new System.Drawing.Point(488, 31);
            this.stateControlx0.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx0.Name = "stateControlx0";
            this.stateControlx0.Negate = false;
            this.stateControlx0.Size = new System.Drawing.Size(50, 21);
            this.stateControlx0.State = 1;
            this.stateControlx0.TabIndex = 7;
            this.stateControlx0.Title = "";
            this.stateControlx0.Value = "";
            // 
            // stateControlx1
            // 
            this.stateControlx1.Bit = 1;
            this.stateControlx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx1.Layout = LayoutType.Vertical;
            this.stateControlx1.Location = new System.Drawing.Point(488, 53);
            this.stateControlx1.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx1.Name = "stateControlx1";
            this.stateControlx1.Negate = false;
            this.stateControlx1.Size = new System.Drawing.Size(50, 21);
            this.stateControlx1.State = 1;
            this.stateControlx1.TabIndex = 8;
            this.stateControlx1.Title = "";
            this.stateControlx1.Value = "";
            // 
            // stateControlx2
            // 
            this.stateControlx2.Bit = 2;
            this.stateControlx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx2.Layout = LayoutType.Vertical;
            this.stateControlx2.Location = new System.Drawing.Point(488, 75);
            this.stateControlx2.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx2.Name = "stateControlx2";
            this.stateControlx2.Negate = false;
            this.stateControlx2.Size = new System.Drawing.Size(50, 21);
            this.stateControlx2.State = 1;
            this.stateControlx2.TabIndex = 9;
            this.stateControlx2.Title = "";
            this.stateControlx2.Value = "";
            // 
            // stateControlx3
            // 
            this.stateControlx3.Bit = 3;
            this.stateControlx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx3.Layout = LayoutType.Vertical;
            this.stateControlx3.Location = new System.Drawing.Point(488, 97);
            this.stateControlx3.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx3.Name = "stateControlx3";
            this.stateControlx3.Negate = false;
            this.stateControlx3.Size = new System.Drawing.Size(50, 21);
            this.stateControlx3.State = 1;
            this.stateControlx3.TabIndex = 10;
            this.stateControlx3.Title = "";
            this.stateControlx3.Value = "";
            // 
            // stateControlx7
            // 
            this.stateControlx7.Bit = 7;
            this.stateControlx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControlx7.Layout = LayoutType.Vertical;
            this.stateControlx7.Location = new System.Drawing.Point(488, 185);
            this.stateControlx7.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControlx7.Name = "stateControlx7";
            this.stateControlx7.Negate = false;
            this.stateControlx7.Size = new System.Drawing.Size(50, 21);
            this.stateControlx7.State = 1;
            this.stateControlx7.TabIndex = 11;
            this.stateControlx7.Title = "";
            this.stateControlx7.Value = "";
            // 
            // stateControly0
            // 
            this.stateControly0.Bit = 0;
            this.stateControly0.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControly0.Layout = LayoutType.Vertical;
            this.stateControly0.Location = new System.Drawing.Point(488, 229);
            this.stateControly0.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControly0.Name = "stateControly0";
            this.stateControly0.Negate = false;
            this.stateControly0.Size = new System.Drawing.Size(50, 21);
            this.stateControly0.State = 1;
            this.stateControly0.TabIndex = 12;
            this.stateControly0.Title = "";
            this.stateControly0.Value = "";
            // 
            // stateControly1
            // 
            this.stateControly1.Bit = 1;
            this.stateControly1.Dock = System.Windows.Forms.DockStyle.Left;
            this.stateControly1.Layout = LayoutType.Vertical;
            this.stateControly1.Location = new System.Drawing.Point(488, 251);
            this.stateControly1.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.stateControly1.Name = "stateControly1";
            this.stateControly1.Negate = false;
            this.stateControly1.Size = new System.Drawing.Size(50, 21);
            this.stateControly1.State = 0;
            this.stateControly1.TabIndex = 13;
            this.stateControly1.Title = "";
            this.stateControly1.Value = "0";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(490, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = " 状态";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // IOConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IOConfig";
            this.Size = new System.Drawing.Size(655, 415);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
