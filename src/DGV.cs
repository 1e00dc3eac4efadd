/*
 * Configures DataGridView controls and appends one formatted row per measurement.
 * DataGridView_Setting fixes the grid's behaviour once its columns exist. DataGridView_Update
 * reads either the corrected or the raw values of a measurement, depending on
 * Global.Correct_Enable_Flg, and writes them into cells strictly left to right, so the grid's
 * column order must match the sequence of writes for the chosen layout. getJudgeStr turns the
 * stored judgement codes into display text.
 */
using System.Windows.Forms;

namespace ALSAFEN
{
    //Data Grid View処理クラス
    class DGV
    {
        /// <summary>
        /// グリッドをクリアする。
        /// </summary>
        /// <param name="dgv">対象となるData Grid View</param>
        public static void DataGridView_Clear(DataGridView dgv)
        {
            dgv.Rows.Clear();
        }

        /// <summary>
        /// グリッドの設定等を行う。
        /// </summary>
        /// <param name="dgv">対象となるData Grid View</param>
        public static void DataGridView_Setting(DataGridView dgv, bool read_only_flg, bool select_disable_flg, bool sortable_flg)
        {
            // Sorting is switched off only for columns present at this call; columns added later
            // keep their own sort mode, and the same holds for the minimum width below.
            if (sortable_flg == false)
            {
                //ソートをサポートしない
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

            // 行の追加を不可に設定
            dgv.AllowUserToAddRows = false;

            // 行ヘッダーを非表示に設定
            dgv.RowHeadersVisible = false;

            // 行の高さを変更不可に設定
            dgv.AllowUserToResizeRows = false;

            // 行選択時の挙動の設定
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 自動サイズ設定
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // 最小列幅を指定
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.MinimumWidth = 30;
            }

            //セルの編集可否を設定
            dgv.ReadOnly = read_only_flg;

            // グリッドの内容の中央配置
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // セルが選択された時の色を変える
            if (select_disable_flg == true)
            {
                // Setting the selection colours equal to the normal colours hides the highlight,
                // while full-row selection still works.
                dgv.DefaultCellStyle.SelectionForeColor = dgv.DefaultCellStyle.ForeColor;
                dgv.DefaultCellStyle.SelectionBackColor = dgv.DefaultCellStyle.BackColor;
            }

            //行の削除を不可に設定
            dgv.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// グリッドを更新する。
        /// </summary>
        /// <param name="dgv">対象となるData Grid View</param>
        public static void DataGridView_Update(DataGridView dgv, ClassMeasureList measure_data, int kind, bool pv_display_flg)
        {
            //補正表示フラグが表示の場合
            ClassMeasureChangeList change_data;
            // The layout code below reads measured values from this copy, so the choice of data is
            // made once here; identifying fields such as date, serial and temperature always come
            // from measure_data itself.
            if (Global.Correct_Enable_Flg == true)
            {
                change_data = measure_data.Correct_Data.Copy();
            }
            else
            {
                change_data = measure_data.Raw_Data.Copy();
            }

            //行の書き込み
            DataGridViewRow work_row = new DataGridViewRow();
            // CreateCells sizes the row to the grid's columns, so the grid needs at least as many
            // columns as the writes below advance work_col.
            work_row.CreateCells(dgv);

            // work_col advances by one per written cell; each case writes a fixed sequence, and
            // the judgement block after the switch continues from where it stopped.
            int work_col = 0;
            double max_value;
            switch (kind)
            {
                // The client layout starts with the check mark, then one colour swatch cell for
                // the P-V curve when it is shown, then one for the I-V curve.
                case Global.MEASURE_RESULT_LIST_CLIENT_DISPLAY:
                    //測定データ
                    work_row.Cells[work_col++].Value = measure_data.CheckMark;
                    if (pv_display_flg == true)
                    {
                        work_row.Cells[work_col].Style.BackColor = measure_data.Wave_PV_Color;
                        work_row.Cells[work_col++].Value = "";
                    }

                    work_row.Cells[work_col].Style.BackColor = measure_data.Wave_IV_Color;
                    work_row.Cells[work_col++].Value = "";

                    work_row.Cells[work_col++].Value = measure_data.MeasDate;
                    work_row.Cells[work_col++].Value = measure_data.MeasTime;
                    work_row.Cells[work_col++].Value = measure_data.Number;
                    work_row.Cells[work_col++].Value = measure_data.Group;
                    work_row.Cells[work_col++].Value = measure_data.Serial;

                    work_row.Cells[work_col++].Value = measure_data.MeasMemo;

                    if (double.TryParse(change_data.MeasPow, out max_value) == false)
                    {
                        max_value = 0;
                    }
                    // Max power is shown rounded to whole units, e.g. "1523.47" becomes "1523";
                    // unparsable text shows "0".
                    work_row.Cells[work_col++].Value = max_value.ToString("0");

                    work_row.Cells[work_col++].Value = change_data.Voc_V;
                    work_row.Cells[work_col++].Value = change_data.Isc_I;
                    work_row.Cells[work_col++].Value = change_data.MaxVlt;
                    work_row.Cells[work_col++].Value = change_data.MaxCur;
                    work_row.Cells[work_col++].Value = change_data.FF;
                    work_row.Cells[work_col++].Value = measure_data.TempCell;
                    // The yellow marker is set before work_col advances, so it colours the cell
                    // that receives MeasE, flagging that measurement's irradiance value.
                    if (measure_data.Solar_Change == Global.SOLAR_CHANGE_ON)
                    {
                        work_row.Cells[work_col].Style.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        work_row.Cells[work_col].Style.BackColor = System.Drawing.Color.Empty;
                    }
                    work_row.Cells[work_col++].Value = measure_data.MeasE;
                    work_row.Cells[work_col++].Value = measure_data.Resist;
                    break;
                // The transfer layout is the client layout without the two colour swatch cells.
                case Global.MEASURE_RESULT_LIST_TRANSFER_DISPLAY:
                    //コピーデータ
                    work_row.Cells[work_col++].Value = measure_data.CheckMark;

                    work_row.Cells[work_col++].Value = measure_data.MeasDate;
                    work_row.Cells[work_col++].Value = measure_data.MeasTime;
                    work_row.Cells[work_col++].Value = measure_data.Number;
                    work_row.Cells[work_col++].Value = measure_data.Group;
                    work_row.Cells[work_col++].Value = measure_data.Serial;

                    work_row.Cells[work_col++].Value = measure_data.MeasMemo;

                    if (double.TryParse(change_data.MeasPow, out max_value) == false)
                    {
                        max_value = 0;
                    }
                    work_row.Cells[work_col++].Value = max_value.ToString("0");

                    work_row.Cells[work_col++].Value = change_data.Voc_V;
                    work_row.Cells[work_col++].Value = change_data.Isc_I;
                    work_row.Cells[work_col++].Value = change_data.MaxVlt;
                    work_row.Cells[work_col++].Value = change_data.MaxCur;
                    work_row.Cells[work_col++].Value = change_data.FF;
                    work_row.Cells[work_col++].Value = measure_data.TempCell;
                    if (measure_data.Solar_Change == Global.SOLAR_CHANGE_ON)
                    {
                        work_row.Cells[work_col].Style.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        work_row.Cells[work_col].Style.BackColor = System.Drawing.Color.Empty;
                    }
                    work_row.Cells[work_col++].Value = measure_data.MeasE;
                    work_row.Cells[work_col++].Value = measure_data.Resist;
                    break;
                case Global.MEASURE_RESULT_LIST_REPORT:
                    //入力データ
                    if (pv_display_flg == true)
                    {
                        // The report layout keeps the swatch positions but leaves them blank and
                        // uncoloured, omits the check mark, and shows Code in place of number,
                        // group and serial.
                        work_row.Cells[work_col++].Value = "";
                    }

                    work_row.Cells[work_col++].Value = "";

                    work_row.Cells[work_col++].Value = measure_data.MeasDate;
                    work_row.Cells[work_col++].Value = measure_data.MeasTime;
                    work_row.Cells[work_col++].Value = measure_data.Code;

                    work_row.Cells[work_col++].Value = measure_data.MeasMemo;

                    // An empty MeasPow stays empty here instead of becoming "0" as in the other
                    // layouts.
                    if(change_data.MeasPow != "")
                    {
                        if (double.TryParse(change_data.MeasPow, out max_value) == false)
                        {
                            max_value = 0;
                        }
                        work_row.Cells[work_col++].Value = max_value.ToString("0");
                    }
                    else
                    {
                        work_row.Cells[work_col++].Value = change_data.MeasPow;
                    }

                    work_row.Cells[work_col++].Value = change_data.Voc_V;
                    work_row.Cells[work_col++].Value = change_data.Isc_I;
                    work_row.Cells[work_col++].Value = change_data.MaxVlt;
                    work_row.Cells[work_col++].Value = change_data.MaxCur;
                    work_row.Cells[work_col++].Value = change_data.FF;
                    work_row.Cells[work_col++].Value = measure_data.TempCell;
                    if (measure_data.Solar_Change == Global.SOLAR_CHANGE_ON)
                    {
                        work_row.Cells[work_col].Style.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        work_row.Cells[work_col].Style.BackColor = System.Drawing.Color.Empty;
                    }
                    work_row.Cells[work_col++].Value = measure_data.MeasE;
                    work_row.Cells[work_col++].Value = measure_data.Resist;
                    break;
            }

            // The trailing columns are rated power, the two judgement thresholds and the verdict;
            // in corrected mode they come from the corrected data, otherwise from the
            // measurement's stored fields.
            if (Global.Correct_Enable_Flg == true)
            {
                if (change_data.PmRt != "")
                {
                    if (double.TryParse(change_data.PmRt, out max_value) == false)
                    {
                        max_value = 0;
                    }
                    //1000でW表示に変更
                    max_value = max_value / 1000;
                    // PmRt is divided by 1000 and shown with three decimals, e.g. "2000.000"
                    // becomes "2.000".
                    work_row.Cells[work_col++].Value = max_value.ToString("0.000");
                }
                else
                {
                    work_row.Cells[work_col++].Value = change_data.PmRt;
                }


                // When Global.Check_Result_Change_Flg is true only two blank cells follow, one
                // fewer than the threshold and verdict cells written otherwise, so the grid's
                // columns must suit that flag.
                if (Global.Check_Result_Change_Flg == true)
                {
                    work_row.Cells[work_col++].Value = "";
                    work_row.Cells[work_col++].Value = "";
                }
                else
                {
                    // Each cell is first written blank and then overwritten through work_col - 1
                    // when a value exists, so an empty threshold leaves its cell blank.
                    work_row.Cells[work_col++].Value = "";

                    if (change_data.PmJdg != "")
                    {
                        if (double.TryParse(change_data.PmJdg, out max_value) == false)
                        {
                            max_value = 0;
                        }
                        work_row.Cells[work_col - 1].Value = max_value.ToString("0");
                    }

                    work_row.Cells[work_col++].Value = "";

                    if (change_data.FfJdg != "")
                    {
                        if (double.TryParse(change_data.FfJdg, out max_value) == false)
                        {
                            max_value = 0;
                        }
                        work_row.Cells[work_col - 1].Value = max_value.ToString("0.00");
                    }

                    work_row.Cells[work_col++].Value = "";
                    // The verdict comes from TotalJudge, which Calculate.Measure_Correct sets to
                    // "1" or "3".
                    work_row.Cells[work_col - 1].Value = getJudgeStr(change_data.TotalJudge);
                }
            }
            else
            {
                work_row.Cells[work_col++].Value = "";
                // The rated capacity cell stays blank unless the measurement's Correct field is
                // "1"; unlike the corrected branch, the value is not divided by 1000.
                if (measure_data.Correct == "1")
                {
                    //pmRt(定格容量)は補正ファイルを取り込んだ場合のみセットする
                    if (measure_data.RatedCapacity != "")
                    {
                        if (double.TryParse(measure_data.RatedCapacity, out max_value) == false)
                        {
                            max_value = 0;
                        }
                        work_row.Cells[work_col - 1].Value = max_value.ToString("0.000");
                    }
                    else
                    {
                        work_row.Cells[work_col - 1].Value = measure_data.RatedCapacity;
                    }
                }

                if (Global.Check_Result_Change_Flg == true)
                {
                    work_row.Cells[work_col++].Value = "";
                    work_row.Cells[work_col++].Value = "";
                }
                else if (Global.Check_Result_Change_Flg == false)
                {
                    work_row.Cells[work_col++].Value = "";

                    if (measure_data.ThresholdOK != "")
                    {
                        if (double.TryParse(measure_data.ThresholdOK, out max_value) == false)
                        {
                            max_value = 0;
                        }
                        work_row.Cells[work_col - 1].Value = max_value.ToString("0");
                    }

                    work_row.Cells[work_col++].Value = "";

                    if (measure_data.ThresholdFF != "")
                    {
                        if (double.TryParse(measure_data.ThresholdFF, out max_value) == false)
                        {
                            max_value = 0;
                        }
                        work_row.Cells[work_col - 1].Value = max_value.ToString("0.00");
                    }

                    work_row.Cells[work_col++].Value = "";
                    // In raw mode the verdict comes from the measurement's stored DataJudge code.
                    work_row.Cells[work_col - 1].Value = getJudgeStr(measure_data.DataJudge);
                }
            }

            // The whole row is tinted by check mark; the swatch cells and a yellow irradiance cell
            // keep their own colours, because a cell's own style overrides the row default.
            work_row.DefaultCellStyle.BackColor = Program.CheckMark_Color_Get(measure_data.CheckMark);


            //行追加
            dgv.Rows.Add(work_row);
        }

        /// <summary>
        /// Maps judgement codes to display text; any other value, including empty or null, shows
        /// "--".
        /// </summary>
        private static string getJudgeStr(string judgeResult)
        {
            string result = string.Empty;
            switch (judgeResult)
            {
                case "1":
                    result = "発電量十分";
                    break;
                case "2":
                    result = "発電量低下";
                    break;
                case "3":
                    result = "発電量不足";
                    break;
                default:
                    result = "--";
                    break;
            }
            return result;
        }
    }
}
