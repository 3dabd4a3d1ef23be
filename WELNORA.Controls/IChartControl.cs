/*
 * The contract for real-time wave controls: set up the waves, title, X label format (default
 * "{0}ms") and visible point count (default 2000), feed rows with or without X values, and export
 * a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using WELNORA.Models;

namespace WELNORA.Controls
{
    /// <summary>
    /// 波形图控件的接口
    /// </summary>
    public interface IChartControl
    {
        void RealTimeInit(List<WaveInfo> Waves, string title = "", string xFormat = "{0}ms", int show_count = 2000);
        void RealTimeWave(List<double[]> points);
        void RealTimeWave(List<double[]> points, List<double> xPoints);
        DataTable GetDataTable();
    }
}
