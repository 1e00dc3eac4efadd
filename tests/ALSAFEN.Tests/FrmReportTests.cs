/*
 * Checks FrmReport and the Chart helpers. The report takes its rows and curves from
 * Global.Measure_Select_List. It chooses colours from the common Global.Wave_PV_Color and
 * Wave_IV_Color arrays or from each measurement, according to Global.Wave_Color_Mode. The chart
 * axes are raised from the plotted values.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ALSAFEN.Tests
{
    public class FrmReportTests
    {
        [Theory]
        [InlineData(Global.WAVE_COLOR_MODE_COMMON)]
        [InlineData(Global.WAVE_COLOR_MODE_SEPARATE)]
        public void The_Report_Shows_The_Selected_Measurements_In_List_Order_With_Their_Colours(string mode)
        {
            using (var data = new TestData())
            {
                TestData.Measure_File_Write(Path.Combine(data.Save_Folder, "a_0001-01-01.csv"), "8.6", "0001-01-01", 120);
                TestData.Measure_File_Write(Path.Combine(data.Save_Folder, "b_0001-01-02.csv"), "8.6", "0001-01-02", 120);
                Global.Measure_Select_List = FileRW.Measure_Data_All_Read(data.Save_Folder);
                // Each measurement gets one changed colour, so the expected colours differ between
                // the two modes.
                Global.Measure_Select_List[0].Wave_IV_Color = Color.Orange;
                Global.Measure_Select_List[1].Wave_PV_Color = Color.Purple;
                Global.Wave_Color_Mode = mode;
                bool common = mode == Global.WAVE_COLOR_MODE_COMMON;

                using (var report = new FrmReport(true))
                {
                    report.Show();
                    DataGridView dgv = TestData.Find<DataGridView>(report, "DgvMeasureList");
                    var chart = TestData.Find<System.Windows.Forms.DataVisualization.Charting.Chart>(report, "ChtMeasureData");

                    Assert.Equal(new object[] { "0001-01-01", "0001-01-02" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value));
                    for (int i = 0; i < 2; i++)
                    {
                        // In common mode, index i picks colours from the global arrays and the
                        // per-measurement colours set above are ignored.
                        Color pv = common ? Global.Wave_PV_Color[i] : Global.Measure_Select_List[i].Wave_PV_Color;
                        Color iv = common ? Global.Wave_IV_Color[i] : Global.Measure_Select_List[i].Wave_IV_Color;
                        Assert.Equal(new[] { pv, iv }, new[] { dgv[0, i].Style.BackColor, dgv[1, i].Style.BackColor });
                        // The grid shows PV then IV, but the chart adds two series per measurement
                        // in the order IV then PV.
                        Assert.Equal(new[] { iv, pv }, new[] { chart.Series[i * 2].Color, chart.Series[i * 2 + 1].Color });
                    }
                }
            }
        }

        /// <summary>
        /// One point sets the axes: 40 V gives 50 and 230 V gives 300 on X; 8.3 A gives 9 and 8 A
        /// stays 8 on Y; 250 W gives 300 on Y2. Without PV, only one series is added and Y2 stays
        /// at 1.
        /// </summary>
        [Theory]
        [InlineData("40", "8.3", "250", true, 50, 9, 300)]
        [InlineData("230", "8", "90", false, 300, 8, 1)]
        public void Chart_Write_Raises_The_Axes_To_The_Next_Step(string volt, string current, string power, bool pv,
                                                                 double max_x, double max_y, double max_y2)
        {
            var chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            var measure = new ClassMeasureChangeList();
            measure.WaveData_Volgate[0] = volt;
            measure.WaveData_Current[0] = current;
            measure.WaveData_Wattage[0] = power;

            Chart.Chart_Clear(chart);
            Chart.Chart_Write(chart, pv, 1, measure, Color.Blue, Color.Red);

            var area = chart.ChartAreas[0];
            Assert.Equal(new[] { max_x, max_y, max_y2 }, new[] { area.AxisX.Maximum, area.AxisY.Maximum, area.AxisY2.Maximum });
            Assert.Equal(pv ? 2 : 1, chart.Series.Count);
        }
    }
}
