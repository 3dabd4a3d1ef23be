/*
 * Runs the example named by the first argument (common, models, controls or charts) and prints
 * usage when there is none or it is unknown; STAThread gives the controls example's WinForms
 * window the single-threaded apartment it expects.
 */
using System;

namespace WELNORA.Examples
{
    /// <summary>
    /// 示例入口：第一个参数选择要运行的示例。
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "common": CommonExample.Run(); break;
                case "models": ModelsExample.Run(); break;
                case "controls": ControlsExample.Run(); break;
                case "charts": ChartsExample.Run(); break;
                default: Console.WriteLine("用法: WELNORA.Examples.exe common|models|controls|charts"); break;
            }
        }
    }
}
