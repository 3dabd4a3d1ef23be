/*
 * Defines EtherCATParam, the object stored in tree node tags whose Index keys translations, and
 * the entry point that loads the settings before it shows MainDialog.
 */
using System;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Controls;


namespace WELNORA.EtherCATDemo
{
    public class EtherCATParam
    {
        public string Hex { get; set; }
        public int Index { get; set; }
        public int SubIndex { get; set; }
        public string Name { get; set; }
        public string NumType { get; set; }
        public string RWType { get; set; }
        public string Value { get; set; }
        public int Succeed { get; set; }
        public int Failed { get; set; }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Runs before the main window is created, so Version and Custom already hold the
            // values from Setup.ini.
            PublicInfo.InitInfo();
            Application.Run(new MainDialog());
        }
    }
    
}
