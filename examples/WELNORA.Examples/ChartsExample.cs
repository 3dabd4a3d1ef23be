/*
 * Builds a chart with two waves on separate Y axes, loads 300 rows, sets the ranges and shows the
 * chart in a form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.Charts;
using WELNORA.Models;

namespace WELNORA.Examples
{
    /// <summary>
    /// 图表示例：正弦与斜坡两个波形各300个采样点，显示其中的一段
    /// </summary>
    internal static class ChartsExample
    {
        public static void Run()
        {
            Chart chart = new Chart { Dock = DockStyle.Fill };
            chart.SetWaves(new List<WaveInfo>
            {
                new WaveInfo("正弦", Color.Yellow),
                new WaveInfo("斜坡", Color.Cyan) { AxisY = WELNORA.Models.AxisY.Secondary },
            });
            List<double[]> points = new List<double[]>();
            for (int i = 0; i < 300; i++)
            {
                // Column 0 is a sine with amplitude 100 and a period of 100 rows. Column 1 equals
                // the row index, from 0 to 299.
                points.Add(new double[] { 100 * Math.Sin(i * Math.PI / 50), i });
            }
            chart.AddCurves(points);
            chart.SetScaleY(0, -100, 100);
            chart.SetScaleY(1, 0, 300);
            // This shows rows 50 to 250, so UpdateImage builds 200 segments for each wave. Each of
            // these calls rebuilds the image.
            chart.SetScaleX(50, 200);

            Form form = new Form { Text = "图表示例", ClientSize = new Size(900, 520) };
            form.Controls.Add(chart);
            // This blocks until the form is closed.
            Application.Run(form);
        }
    }
}
