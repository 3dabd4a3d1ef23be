/*
 * Holds the description of one drive: names, type, numbering, model and version, bus voltage, two
 * speed values, a parameter path, and status and pulse counters. Every property reads and writes
 * its own backing field directly. There is no validation, conversion or link between values, so
 * keeping them consistent is up to whoever fills the object.
 */
using System;

namespace WELNORA.Models
{
    public class DriverInfo
    {
        /// <summary>
        /// No field has an initializer, so strings start null, ints start at zero, and Type starts
        /// at the zero value of DriverType.
        /// </summary>
        private string name;
        private string cnName;
        private string byName;
        private string fullname;
        private DriverType type;
        private int driverNo;
        private int driverModel;
        private int versionNo; 
        private int busVoltage;
        private int speed1; 
        private int speed2; 
        private string paramPath;
        private string pAVisible;
        private int motorStatus;
        private int inputPulse; 
        private int outputPulse; 
        private int positionErr; 
        private string softwareNo; 

        public string Name { get => name; set => name = value; }
        public string CnName { get => cnName; set => cnName = value; }
        public string ByName { get => byName; set => byName = value; }
        public string Fullname { get => fullname; set => fullname = value; }
        public DriverType Type { get => type; set => type = value; }
        public int DriverNo { get => driverNo; set => driverNo = value; }
        public int DriverModel { get => driverModel; set => driverModel = value; }
        public int VersionNo { get => versionNo; set => versionNo = value; }
        public int BusVoltage { get => busVoltage; set => busVoltage = value; }
        public int Speed1 { get => speed1; set => speed1 = value; }
        public int Speed2 { get => speed2; set => speed2 = value; }
        public string ParamPath { get => paramPath; set => paramPath = value; }
        /// <summary>
        /// Kept as a string rather than a bool; the setter stores any text unchanged.
        /// </summary>
        public string PA_Visible { get => pAVisible; set => pAVisible = value; }
        public int MotorStatus { get => motorStatus; set => motorStatus = value; }
        public int InputPulse { get => inputPulse; set => inputPulse = value; }
        public int OutputPulse { get => outputPulse; set => outputPulse = value; }
        public int PositionErr { get => positionErr; set => positionErr = value; }
        public string SoftwareNo { get => softwareNo; set => softwareNo = value; }
    }
}
