/*
 * Shows a drive's state as one lit indicator in a group. A background thread started by the
 * constructor polls the attached slave's process data every 500 ms and hands each result to the UI
 * thread. Setting StateInfos builds the indicators, and SetReadWritePDOSlave supplies the device;
 * polling stays idle until a device is set. The loop ends once IsExit is set, which Dispose does.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using WELNORA.Controls;
using WELNORA.EtherCAT;
using WELNORA.Models;
using WELNORA.Common;

namespace WELNORA.EtherCATDemo
{
    public partial class DriveState : UserControl, IReadWritePDO
    {        
        public DriveState()
        {
            InitializeComponent();
            Thread thread = new Thread(Worker) { IsBackground = true };
            thread.Start();
        }
        private EthCATDevice slave;
        
        private StateInfo[] stateInfos;
        public StateInfo[] StateInfos
        {
            get { return stateInfos; }

            // Setting the array rebuilds the indicator group at once; null leaves the current
            // group unchanged.
            set { stateInfos = value; StateInfosChanging(); }
        }
        private string address = "0x0001";

        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                this.address = value;
            }
        }
        private int bytesize;
        bool IsExit = false;

        public void SetReadWritePDOSlave(EthCATDevice slave)
        {
            this.slave = slave;
        }

        public void StateInfosChanging()
        {
            if (StateInfos == null) return;
            stateGroup1.InitGroup(StateInfos.ToList());
        }

        private void Worker()
        {
            while (false == IsExit)
            {
                Thread.Sleep(500);
                if (slave != null)
                {

                    // The address is parsed as hexadecimal, so "0x0001" becomes 1.
                    int addr = Convert.ToInt32(Address, 16);
                    var bytes = slave.ReadPDO(addr, 0, out bytesize, false);
                    int value = Common.CalculateValue(bytes, bytesize);
                    // Only the low byte selects the state, and it becomes a single-bit mask: a raw
                    // value of 3 becomes 8, which lights the indicator at bit 3.
                    value = (value & 0xff);
                    value = (1 << value);
                    // The indicator group belongs to the UI thread, so updates are queued there,
                    // and only while its window exists.
                    if (IsHandleCreated) BeginInvoke(new Action(() =>
                    {
                        stateGroup1.SetValue(value);
                    }));
                }
            }


        }

        public void ValueChangedEvent(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
    }


 
}
