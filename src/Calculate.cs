/*
 * Applies temperature, irradiance and series-resistance corrections to every measurement in
 * Global.Measure_List, turning the raw Voc, Isc and I-V waveform strings into the corrected
 * strings stored in each entry's Correct_Data. Measure_Correct parses the module coefficients once
 * through Correct_String_Convert. For each measurement it then corrects each waveform point, the
 * short-circuit point and the open-circuit point with the same two formulas, tracks the
 * maximum-power point, derives the fill factor and sets a judgement code. Every unparsable number
 * becomes 0, so bad input yields zeros instead of exceptions.
 */
namespace ALSAFEN
{
    class Calculate
    {
        /// <summary>
        /// 文字列の補正データを変換する。
        /// </summary>
        /// <param name="correct_data">変換元文字列</param>
        /// <returns>変換後</returns>
        private static double Correct_String_Convert(string correct_data)
        {
            // Any text TryParse rejects, including null or empty, yields 0, so a missing
            // coefficient silently drops its correction term; a 0 series or parallel count also
            // zeroes the scaled coefficients and the rated power below.
            double result;

            //数値に変換出来なかった場合
            if (double.TryParse(correct_data, out result) == false)
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// 補正計算処理
        /// </summary>
        public static void Measure_Correct(string alpha_string, string parallel_string, string isc_string,
                                         string beta_string, string series_string, string voc_string,
                                         string rs_string, string k_string, string pmrt_string,
                                         string pmjdg_string, string ffjdg_string)
        {
            // All eleven arguments are parsed once up front and apply to every measurement in the
            // list alike.
            double temp_alpha = Correct_String_Convert(alpha_string);
            double temp_parallel = Correct_String_Convert(parallel_string);
            double temp_isc_base = Correct_String_Convert(isc_string);
            double temp_beta = Correct_String_Convert(beta_string);
            double temp_series = Correct_String_Convert(series_string);
            double temp_voc_base = Correct_String_Convert(voc_string);
            double temp_rs = Correct_String_Convert(rs_string);
            double temp_k = Correct_String_Convert(k_string);

            //並列数・直列数を温度係数に反映
            temp_alpha = temp_alpha * temp_parallel;
            // The scaled alpha and beta are reused by every current and voltage correction inside
            // the loops, so this scaling must stay ahead of them.
            temp_beta = temp_beta * temp_series;

            double temp_pmrt = Correct_String_Convert(pmrt_string);
            double temp_pmjdg = Correct_String_Convert(pmjdg_string);
            double temp_ffjdg = Correct_String_Convert(ffjdg_string);

            // Each measurement is processed independently; only its Raw_Data, MeasE, TempCell and
            // Wave_Count are read, and its Correct_Data fields are overwritten.
            for (int i = 0; i < Global.Measure_List.Count; i++)
            {
                double temp_voc;
                if (double.TryParse(Global.Measure_List[i].Raw_Data.Voc_V, out temp_voc) == false)
                {
                    temp_voc = 0;
                }
                double temp_isc;
                if (double.TryParse(Global.Measure_List[i].Raw_Data.Isc_I, out temp_isc) == false)
                {
                    temp_isc = 0;
                }
                double temp_meas_E;
                if (double.TryParse(Global.Measure_List[i].MeasE, out temp_meas_E) == false)
                {
                    temp_meas_E = 0;
                }
                //日射量が0の場合は標準値とする
                if (temp_meas_E == 0)
                {
                    // With E at 1000 the irradiance factor 1000 / E - 1 becomes 0, which also
                    // keeps the divisions below from running on zero; e.g. E = 500 gives a factor
                    // of 1, adding one whole raw Isc to every current.
                    temp_meas_E = 1000;
                }
                double temp_temp_cell;
                if (double.TryParse(Global.Measure_List[i].TempCell, out temp_temp_cell) == false)
                {
                    // An unparsable cell temperature becomes 0, which still applies a full (25 -
                    // 0) temperature correction rather than none.
                    temp_temp_cell = 0;
                }

                //データ作成

                double[] temp_wave_volgate_data;
                double[] temp_wave_current_data;
                double[] temp_wave_wattage_data;

                // Wave_Count sets the length of the work arrays; the Raw_Data and Correct_Data
                // waveform arrays must hold at least this many entries.
                int wave_count = Global.Measure_List[i].Wave_Count;
                temp_wave_volgate_data = new double[wave_count];
                temp_wave_current_data = new double[wave_count];
                temp_wave_wattage_data = new double[wave_count];

                // Max power starts at 0, so MaxVlt and MaxCur stay 0 unless some corrected point
                // has positive power.
                double temp_meas_power = 0;
                double temp_max_vlt = 0;
                double temp_max_cur = 0;

                double temp_voc_v = 0;
                double temp_isc_i = 0;
                double temp_ff = 0;
                double temp_pm_rt = 0;

                double temp_voc_i = 0;
                double temp_isc_v = 0;
                double temp_voc_w = 0;
                double temp_isc_w = 0;

                for (int j = 0; j < wave_count; j++)
                {
                    //未入力値補正
                    double temp_vlt;
                    // An unparsable sample is treated as 0 rather than skipped, so it still
                    // occupies its index in the corrected waveform.
                    if (double.TryParse(Global.Measure_List[i].Raw_Data.WaveData_Volgate[j], out temp_vlt) == false)
                    {
                        temp_vlt = 0;
                    }
                    double temp_cur;
                    // Current correction shifts by the irradiance term and by alpha percent of the
                    // base Isc per degree below 25; e.g. raw Isc 5, E 500, scaled alpha 0.1, base
                    // Isc 8, cell 45 gives cur + 5 + 0.001 × 8 × (-20) = cur + 4.84. Voltage
                    // correction then adds beta percent of base Voc per degree, subtracts Rs times
                    // the current just added, and subtracts k times the corrected current per
                    // degree.
                    if (double.TryParse(Global.Measure_List[i].Raw_Data.WaveData_Current[j], out temp_cur) == false)
                    {
                        temp_cur = 0;
                    }

                    //電流補正
                    temp_wave_current_data[j] = temp_cur +
                        (temp_isc * ((1000 / temp_meas_E) - 1)) + (temp_alpha / 100 * temp_isc_base * (25 - temp_temp_cell));

                    //電圧補正
                    temp_wave_volgate_data[j] = temp_vlt +
                        (temp_beta / 100 * temp_voc_base * (25 - temp_temp_cell)) -
                        (temp_rs * (temp_wave_current_data[j] - temp_cur)) - temp_k * temp_wave_current_data[j] * (25 - temp_temp_cell);

                    //算出データの更新
                    temp_wave_wattage_data[j] = temp_wave_volgate_data[j] * temp_wave_current_data[j];
                    // The strict comparison keeps the first point when two powers tie.
                    if (temp_meas_power < temp_wave_wattage_data[j])
                    {
                        temp_meas_power = temp_wave_wattage_data[j];
                        temp_max_vlt = temp_wave_volgate_data[j];
                        temp_max_cur = temp_wave_current_data[j];
                    }
                }

                //補正波形データの任意指標作成
                temp_isc_i = temp_isc +
                    (temp_isc * ((1000 / temp_meas_E) - 1)) +
                    (temp_alpha / 100 * temp_isc_base * (25 - temp_temp_cell));

                // The Isc point is corrected like a waveform sample with raw voltage 0 and raw
                // current Isc, so its voltage consists only of the correction terms.
                temp_isc_v = 0 + (temp_beta / 100 * temp_voc_base * (25 - temp_temp_cell)) -
                          (temp_rs * (temp_isc_i - temp_isc)) - temp_k * temp_isc_i * (25 - temp_temp_cell);

                temp_isc_w = temp_isc_i * temp_isc_v;

                // The Voc point is the mirror case: raw current 0, so its current is just the
                // irradiance and temperature shifts, with raw voltage Voc.
                temp_voc_i = 0 +
                    (temp_isc * ((1000 / temp_meas_E) - 1)) +
                    (temp_alpha / 100 * temp_isc_base * (25 - temp_temp_cell));

                temp_voc_v = temp_voc +
                          (temp_beta / 100 * temp_voc_base * (25 - temp_temp_cell)) -
                          (temp_rs * (temp_voc_i - 0)) - temp_k * temp_voc_i * (25 - temp_temp_cell);

                temp_voc_w = temp_voc_i * temp_voc_v;

                // FF = max power / (corrected Voc × corrected Isc); when that product is 0, FF
                // stays 0 here and is shown as "--" below.
                if (temp_voc_v * temp_isc_i != 0)
                {
                    temp_ff = temp_meas_power / (temp_voc_v * temp_isc_i);
                }

                //指標データ更新
                Global.Measure_List[i].Correct_Data.Voc_I = temp_voc_i.ToString("0.000");
                Global.Measure_List[i].Correct_Data.Voc_V = temp_voc_v.ToString("0.0");
                Global.Measure_List[i].Correct_Data.Voc_W = temp_voc_w.ToString("0.00");
                Global.Measure_List[i].Correct_Data.Isc_I = temp_isc_i.ToString("0.000");
                Global.Measure_List[i].Correct_Data.Isc_V = temp_isc_v.ToString("0.0");
                Global.Measure_List[i].Correct_Data.Isc_W = temp_isc_w.ToString("0.00");
                Global.Measure_List[i].Correct_Data.MeasPow = temp_meas_power.ToString("0.00");
                Global.Measure_List[i].Correct_Data.MaxVlt = temp_max_vlt.ToString("0.0");
                Global.Measure_List[i].Correct_Data.MaxCur = temp_max_cur.ToString("0.000");
                // Rated power scales the per-module value by module count, e.g. 250 × 4 series × 2
                // parallel = 2000.
                temp_pm_rt = temp_pmrt * temp_series * temp_parallel;

                Global.Measure_List[i].Correct_Data.PmRt = temp_pm_rt.ToString("0.000");
                Global.Measure_List[i].Correct_Data.PmJdg = temp_pmjdg.ToString("0");
                Global.Measure_List[i].Correct_Data.FfJdg = temp_ffjdg.ToString("0.00");

                if (temp_voc_v * temp_isc_i != 0)
                {
                    Global.Measure_List[i].Correct_Data.FF = temp_ff.ToString("0.00");
                }
                else
                {
                    Global.Measure_List[i].Correct_Data.FF = "--";
                }

                //波形データ更新
                for (int j = 0; j < wave_count; j++)
                {
                    Global.Measure_List[i].Correct_Data.WaveData_Volgate[j] = temp_wave_volgate_data[j].ToString("0.0");
                    Global.Measure_List[i].Correct_Data.WaveData_Current[j] = temp_wave_current_data[j].ToString("0.000");
                    Global.Measure_List[i].Correct_Data.WaveData_Wattage[j] = temp_wave_wattage_data[j].ToString("0.00");
                }

                //発電量十分
                Global.Measure_List[i].Correct_Data.TotalJudge = "1";

                // PmJdg is a percentage of rated power: with pm_rt 2000 and PmJdg 80 the threshold
                // is 1600, so a max power of 1500 gives "3". An FF left at 0 by a zero product
                // also fails whenever FfJdg is positive.
                double temp_measJudge = (temp_pm_rt * temp_pmjdg / 100);
                double temp_ffJudge = temp_ffjdg;

                //測定電力、FFが判定値より小さい場合は発電量不足
                if (temp_meas_power < temp_measJudge || temp_ff < temp_ffJudge)
                {
                    Global.Measure_List[i].Correct_Data.TotalJudge = "3";
                }
            }
        }
    }
}
