/*
 * Builds one window holding a two-axis ChartControl, a lamp row and a command text box, feeds each
 * some sample data, prints the size of the table read back from the chart and runs the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.Controls;
using WELNORA.Models;

namespace WELNORA.Examples
{
    /// <summary>
    /// 控件示例：左右两轴各一条波形的 ChartControl、一组状态灯和命令行文本框
    /// </summary>
    internal static class ControlsExample
    {
        public static void Run()
        {
            ChartControl chart = new ChartControl { Dock = DockStyle.Fill };
            chart.RealTimeInit(new List<WaveInfo>
            {
                new WaveInfo("速度", Color.Yellow) { Format = "{0}rpm" },
                new WaveInfo("电流", Color.Cyan) { AxisY = AxisY.Secondary, Format = "{0}mA" },
            }, "实时波形", "{0}ms", 200);
            List<double[]> points = new List<double[]>();
            for (int i = 0; i < 300; i++)
            {
                // Speed is a sine of amplitude 1000 with a 100-row period, current a ramp from
                // 300; at i = 25 the row is {1000, 325}.
                points.Add(new double[] { 1000 * Math.Sin(i * Math.PI / 50), 300 + i });
            }
            chart.RealTimeWave(points);

            StateGroup2 lamps = new StateGroup2 { Dock = DockStyle.Top, Width = 900 };
            lamps.InitGroup(new List<StateInfo>
            {
                new StateInfo { Name = "使能", Bit = 0 },
                new StateInfo { Name = "报警", Bit = 1 },
                new StateInfo { Name = "到位", Bit = 2 },
                new StateInfo { Name = "未回零", Bit = 3, Negate = true },
            });
            // 0b1101 sets bits 0, 2 and 3, so 使能 and 到位 light, 报警 stays dark and the negated 未回零
            // goes dark.
            lamps.SetValue(0b1101);

            CmdRichText cmd = new CmdRichText { Dock = DockStyle.Bottom, Height = 90 };
            cmd.NewLine("连接驱动器");
            cmd.NewLine("读取参数完成");
            cmd.NewLine("开始采样");

            DataTable table = chart.GetDataTable();
            Console.WriteLine("GetDataTable: {0} 行, {1} 列", table.Rows.Count, table.Columns.Count);

            Form form = new Form { Text = "控件示例", ClientSize = new Size(900, 600) };
            // Added first so the Fill chart sits at the front of the z-order and gets only the
            // space the docked lamps and text box leave.
            form.Controls.Add(chart);
            form.Controls.Add(lamps);
            form.Controls.Add(cmd);
            Application.Run(form);
        }
    }
}
