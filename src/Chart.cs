/*
 * Draws one measurement's I-V curve and, optionally, its P-V curve on a Windows Forms chart.
 * Chart_Clear resets the chart to a single area with all axes spanning 0 to 1, and
 * Chart_Title_Update adds the titles. Chart_Write adds the series and only ever widens the axes,
 * so several Chart_Write calls on the same chart share the largest range. Chart_Clear must run
 * first, since the other two add to existing collections and Chart_Write reads ChartAreas[0].
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace ALSAFEN
{
    class Chart
    {
        /// <summary>
        /// チャート表示エリアの作成処理です。
        /// </summary>
        /// <param name="dst_chart">対象のチャート</param>
        public static void Chart_Clear(System.Windows.Forms.DataVisualization.Charting.Chart dst_chart)
        {
            // Titles are cleared here as well, so a Chart_Title_Update after this call does not
            // stack duplicate titles.
            dst_chart.ChartAreas.Clear();
            dst_chart.Series.Clear();
            dst_chart.Titles.Clear();

            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea("chartArea");
            dst_chart.ChartAreas.Add(chartArea1);
            // The 0 to 1 range is only a floor: Chart_Write raises a maximum only when its data
            // exceed the current one.
            dst_chart.ChartAreas[0].AxisX.Maximum = 1;
            dst_chart.ChartAreas[0].AxisY.Maximum = 1;
            dst_chart.ChartAreas[0].AxisY2.Maximum = 1;
            dst_chart.ChartAreas[0].AxisX.Minimum = 0;
            dst_chart.ChartAreas[0].AxisY.Minimum = 0;
            dst_chart.ChartAreas[0].AxisY2.Minimum = 0;
        }

        /// <summary>
        /// チャートのタイトルを更新する。
        /// </summary>
        /// <param name="dst_chart">対象のチャート</param>
        public static void Chart_Title_Update(System.Windows.Forms.DataVisualization.Charting.Chart dst_chart, bool pv_display_flg)
        {
            System.Windows.Forms.DataVisualization.Charting.Title work_title = new System.Windows.Forms.DataVisualization.Charting.Title();

            //メインタイトルの書き込み
            if (Global.Correct_Enable_Flg == true)
            {
                // The main title follows the same Global.Correct_Enable_Flg switch that makes the
                // grid show corrected rather than raw values.
                work_title.Text = "【詳細補正データ】";
            }
            else
            {
                work_title.Text = "【測定生データ】";
            }
            work_title.Font = new System.Drawing.Font("ＭＳ ゴシック", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // Title positions are percentages of the chart size, so 9/5 puts the main title near
            // the top-left, and the unit labels below sit at bottom centre, left middle and right
            // middle.
            work_title.Position.X = 9;
            work_title.Position.Y = 5;
            dst_chart.Titles.Add(work_title);

            //タイトルの書き込み
            System.Windows.Forms.DataVisualization.Charting.Title work_title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            work_title3.Text = "波形データ";
            work_title3.Font = new System.Drawing.Font("ＭＳ ゴシック", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            dst_chart.Titles.Add(work_title3);

            //x軸データタイトルの書き込み
            System.Windows.Forms.DataVisualization.Charting.Title work_title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            work_title1.Text = "(V)";
            work_title1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            work_title1.Position.X = 50;
            work_title1.Position.Y = 98;
            dst_chart.Titles.Add(work_title1);

            //y軸データタイトルの書き込み
            System.Windows.Forms.DataVisualization.Charting.Title work_title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            work_title2.Text = "(A)";
            work_title2.Font = new System.Drawing.Font("ＭＳ ゴシック", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            work_title2.Position.X = 2;
            work_title2.Position.Y = 50;
            dst_chart.Titles.Add(work_title2);

            // The (W) label belongs to the secondary Y axis and is added only when the P-V series
            // will be shown.
            if (pv_display_flg == true)
            {
                //第二y軸データタイトルの書き込み
                System.Windows.Forms.DataVisualization.Charting.Title work_title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
                work_title4.Text = "(W)";
                work_title4.Font = new System.Drawing.Font("ＭＳ ゴシック", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                work_title4.Position.X = 95;
                work_title4.Position.Y = 50;
                dst_chart.Titles.Add(work_title4);
            }
        }

        /// <summary>
        /// チャートの書き込みを処理します。
        /// </summary>
        /// <param name="dst_chart">対象のチャート</param>
        public static void Chart_Write(System.Windows.Forms.DataVisualization.Charting.Chart dst_chart, bool pv_display_flg, int wave_count, ClassMeasureChangeList measure_data, System.Drawing.Color iv_color, System.Drawing.Color pv_color)
        {

            //グラフの表示数値(最大値)を取得
            double max_x = 0;
            double max_y = 0;
            double max_z = 0;
            // The first pass finds the largest voltage, current and power in the waveform;
            // unparsable samples count as 0 here, so they never raise a maximum.
            for (int i = 0; i < wave_count; i++)
            {
                double temp_x;
                double temp_y;
                double temp_z;
                if (double.TryParse(measure_data.WaveData_Volgate[i], out temp_x) == false)
                {
                    temp_x = 0;
                }
                if (temp_x > max_x)
                {
                    max_x = temp_x;
                }
                if (double.TryParse(measure_data.WaveData_Current[i], out temp_y) == false)
                {
                    temp_y = 0;
                }
                if (temp_y > max_y)
                {
                    max_y = temp_y;
                }
                if (double.TryParse(measure_data.WaveData_Wattage[i], out temp_z) == false)
                {
                    temp_z = 0;
                }
                if (temp_z > max_z)
                {
                    max_z = temp_z;
                }
            }

            double isc_i;
            double isc_v;
            double isc_w;
            if (double.TryParse(measure_data.Isc_I, out isc_i) == false)
            {
                isc_i = 0;
            }
            // The Isc current is folded into the current maximum, and further down the Voc voltage
            // into the voltage maximum, because both end points are plotted as well.
            if (isc_i > max_y)
            {
                max_y = isc_i;
            }
            if (double.TryParse(measure_data.Isc_V, out isc_v) == false)
            {
                isc_v = 0;
            }
            if (double.TryParse(measure_data.Isc_W, out isc_w) == false)
            {
                isc_w = 0;
            }

            // The current axis tops out at the next whole ampere, e.g. 8.2 becomes 9.
            max_y = Math.Ceiling(max_y);

            double voc_i;
            double voc_v;
            double voc_w;
            if (double.TryParse(measure_data.Voc_I, out voc_i) == false)
            {
                voc_i = 0;
            }
            if (double.TryParse(measure_data.Voc_V, out voc_v) == false)
            {
                voc_v = 0;
            }
            if (double.TryParse(measure_data.Voc_W, out voc_w) == false)
            {
                voc_w = 0;
            }


            if (voc_v > max_x)
            {
                max_x = voc_v;
            }


            int x_mag;
            int y_mag;

            // Voltage and power maxima are rounded to a step of 10, or of 100 once they exceed
            // 100, always to the next step strictly above: 37.2 becomes 40, 40 becomes 50, 350
            // becomes 400.
            if (max_x > 100)
            {
                x_mag = 100;
            }
            else
            {
                x_mag = 10;
            }


            if (max_z > 100)
            {
                y_mag = 100;
            }
            else
            {
                y_mag = 10;
            }

            max_x = ((int)(max_x / x_mag) + 1) * x_mag;
            max_z = ((int)(max_z / y_mag) + 1) * y_mag;

            //波形データの書き込み
            System.Windows.Forms.DataVisualization.Charting.Series iv_series = new System.Windows.Forms.DataVisualization.Charting.Series();
            iv_series.ChartType = SeriesChartType.Line;
            iv_series.IsVisibleInLegend = false;
            iv_series.XAxisType = AxisType.Primary;
            iv_series.YAxisType = AxisType.Primary;
            iv_series.Color = iv_color;
            iv_series.BorderWidth = 2;

            System.Windows.Forms.DataVisualization.Charting.Series pv_series = new System.Windows.Forms.DataVisualization.Charting.Series();
            pv_series.ChartType = SeriesChartType.Line;
            pv_series.IsVisibleInLegend = false;
            pv_series.XAxisType = AxisType.Primary;
            // The P-V series plots power against the same voltage as the I-V series, but on the
            // secondary Y axis.
            pv_series.YAxisType = AxisType.Secondary;
            pv_series.Color = pv_color;
            pv_series.BorderWidth = 2;

            // Points go in curve order: the Isc end point first, then the waveform samples, then
            // the Voc end point.
            iv_series.Points.AddXY(isc_v, isc_i);
            pv_series.Points.AddXY(isc_v, isc_w);

            for(int i=0;i<wave_count;i++)
            {
                // Unlike the maximum scan above, a sample with any unparsable voltage, current or
                // power is left off the plot entirely.
                bool write_flg = true;
                //値を取得
                double watt_volt;
                double watt_current;
                double watt_power;
                if (double.TryParse(measure_data.WaveData_Volgate[i], out watt_volt) == false)
                {
                    write_flg = false;
                }
                if (double.TryParse(measure_data.WaveData_Current[i], out watt_current) == false)
                {
                    write_flg = false;
                }
                if (double.TryParse(measure_data.WaveData_Wattage[i], out watt_power) == false)
                {
                    write_flg = false;
                }
                if (write_flg == true)
                {
                    iv_series.Points.AddXY(watt_volt, watt_current);
                    pv_series.Points.AddXY(watt_volt, watt_power);
                }
            }

            iv_series.Points.AddXY(voc_v, voc_i);
            pv_series.Points.AddXY(voc_v, voc_w);

            dst_chart.Series.Add(iv_series);
            // The P-V series is built either way but attached to the chart only when requested.
            if (pv_display_flg == true)
            {
                dst_chart.Series.Add(pv_series);
            }

            //グラフの表示倍率の拡大
            if (dst_chart.ChartAreas[0].AxisX.Maximum < max_x)
            {
                // The X interval is truncated to an integer, e.g. a 40 V maximum gives grid lines
                // every 4 V.
                dst_chart.ChartAreas[0].AxisX.Maximum = max_x;
                int i_interval = (int)(max_x / 10);
                dst_chart.ChartAreas[0].AxisX.Interval = i_interval;
            }

            if (dst_chart.ChartAreas[0].AxisY.Maximum < max_y)
            {
                dst_chart.ChartAreas[0].AxisY.Maximum = max_y;

                // Y intervals keep fractions and give ten divisions, e.g. a 9 A maximum gives a
                // step of 0.9.
                double work_y = max_y / 10;
                dst_chart.ChartAreas[0].AxisY.Interval = work_y;
            }


            if (pv_display_flg == true)
            {
                // The secondary axis is widened only when the P-V series is shown, so a hidden
                // power curve never stretches it.
                if (dst_chart.ChartAreas[0].AxisY2.Maximum < max_z)
                {
                    dst_chart.ChartAreas[0].AxisY2.Maximum = max_z;

                    double work_y = max_z / 10;
                    dst_chart.ChartAreas[0].AxisY2.Interval = work_y;
                }
            }
        }
    }
}
