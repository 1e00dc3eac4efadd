/*
 * Main window for managing customers, their jobs, and the measurement records of the selected job,
 * along with a list of transferred measurements waiting to be imported into a job. Choosing a
 * customer fills the customer fields and reloads CmbHistory. Choosing a job re-reads
 * Global.Measure_List from that job's folder, restores check marks and wave colours, loads the
 * correction values and redraws the grid, so each combo change cascades into the next. The current
 * customer folder name, job code, job name and lists live in Global, and the folder and file
 * helpers read them from there, so they must be set before those helpers run. Grid rows are kept
 * in the same order as Global.Measure_List and Global.Forward_List, and the cell handlers rely on
 * that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ALSAFEN
{
    public partial class FrmMain : Form
    {
        //測定リストの列名（年月日以降、DGV.DataGridView_Updateの書き込み順）
        private static readonly string[] Measure_Column_Header = { "年月日", "時間", "工事No", "グループ", "モジュール番号", "測定メモ",
                                                                   "Pm(W)", "Voc(V)", "Isc(A)", "Vpm(V)", "Ipm(A)", "FF", "セル(℃)", "E(W/㎡)", "Ω",
                                                                   "定格(Kw)", "Pm閾値(%)", "FF閾値(%)", "判定結果" };

        #region 初期化(フォームのロード時)
        public FrmMain()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;//画面を中央に表示します
        }
        #endregion

        //画面がロードされた時に表示
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //USBデバイスのフラグを初期化
            UsbDriver.Usb_Flg_Init();

            // The measure grid's columns depend on ChkPV, so they are built here and rebuilt on
            // every PV toggle. The forward grid gets no colour columns, so its checkbox at index 0
            // is followed directly by the measurement columns.
            DgvMeasureList_Init();
            DataGridView_Column_Init(DgvForwardList);

            //顧客一覧読み込み
            Client_List_Read();

            //転送リスト読み込み
            Forward_List_Read();
        }

        //顧客一覧読み込み
        private void Client_List_Read()
        {
            FileRW.Client_Data_Read();
            Combo.Client_List_Update(CmbClient);

            //顧客がない場合は工事履歴と測定リストをクリアする
            if (CmbClient.SelectedIndex < 0)
            {
                // The handler is called by hand so that, when nothing is selected, the fields, job
                // list and measurement list are refreshed instead of keeping the previous
                // customer's data.
                CmbClient_SelectedIndexChanged(CmbClient, EventArgs.Empty);
            }
        }

        //顧客選択
        private void CmbClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is the customer folder name in code_name form, the same string stored
            // in Global.Current_Select_User when a customer is registered or edited.
            Global.Current_Select_User = CmbClient.Text;
            Program.Client_Infomation_Get(Global.Current_Select_User, out Global.Current_Select_Client);
            TxtCode.Text = Global.Current_Select_Client.Code;
            TxtName.Text = Global.Current_Select_Client.Name;
            TxtKana.Text = Global.Current_Select_Client.Kana;
            TxtSite.Text = Global.Current_Select_Client.Site;
            TxtPostCode.Text = Global.Current_Select_Client.PostCode;
            TxtAddress.Text = Global.Current_Select_Client.Address;
            TxtTel.Text = Global.Current_Select_Client.Tel;

            //工事履歴一覧読み込み
            Combo.History_List_Update(CmbHistory, FileRW.History_Data_Read(Global.Current_Select_User));

            //工事履歴がない場合は測定リストをクリアする
            if (CmbHistory.SelectedIndex < 0)
            {
                // Called by hand for the same reason as in Client_List_Read: with no job selected,
                // the measurement list and correction boxes are still reloaded.
                CmbHistory_SelectedIndexChanged(CmbHistory, EventArgs.Empty);
            }
        }

        //入力された顧客情報
        private ClassClient Client_Input_Get()
        {
            ClassClient client = new ClassClient();
            client.Code = TxtCode.Text;
            client.Name = TxtName.Text;
            client.Kana = TxtKana.Text;
            client.Site = TxtSite.Text;
            client.PostCode = TxtPostCode.Text;
            client.Address = TxtAddress.Text;
            client.Tel = TxtTel.Text;
            return client;
        }

        //顧客情報の入力チェック（フォルダ名に使用できるか）
        private bool Client_Input_Check(ClassClient client)
        {
            bool result = false;

            // The combined code_name string is tested as a folder name only after
            // Program.Client_Data_Check accepts code, name and site, because that string becomes
            // the customer's folder.
            if (Program.Client_Data_Check(client.Code, client.Name, client.Site) == true)
            {
                if (FileRW.Check_File_Name(client.Code + "_" + client.Name) == true)
                {
                    result = true;
                }
                else
                {
                    MessageBox.Show("管理番号と名称にフォルダ名に使用できない文字が含まれています", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return result;
        }

        //顧客登録
        private void BtnClientAdd_Click(object sender, EventArgs e)
        {
            ClassClient client = Client_Input_Get();
            if (Client_Input_Check(client) == true)
            {
                // Example: code "001" and name "North" give folder "001_North". The same string
                // goes into Global.Current_Select_User so that the reloaded list can select the
                // new entry.
                string folder_name = client.Code + "_" + client.Name;
                FileRW.Client_Data_Save(folder_name, client);
                FileRW.Maker_Data_Save(folder_name);

                //登録した顧客を選択する
                Global.Current_Select_User = folder_name;
                Client_List_Read();
            }
        }

        //顧客変更
        private void BtnClientEdit_Click(object sender, EventArgs e)
        {
            ClassClient client = Client_Input_Get();
            // A selected customer is needed because the old folder name is taken from
            // Global.Current_Select_User.
            if (CmbClient.SelectedIndex >= 0 && Client_Input_Check(client) == true)
            {
                Program.Client_Folder_Name_Split(Global.Current_Select_User, out string old_code, out string old_name);
                string folder_name = client.Code + "_" + client.Name;
                // The folder is renamed only when the code or name changed. The data is then saved
                // under the new folder name, so the rename must happen first.
                if (old_code != client.Code || old_name != client.Name)
                {
                    FileRW.Client_Folder_Name_Rename(Global.Current_Select_User, folder_name);
                }
                FileRW.Client_Data_Save(folder_name, client);

                Global.Current_Select_User = folder_name;
                Client_List_Read();
            }
        }

        //工事履歴名称の入力チェック（既存の名称と重複しないか、フォルダ名に使用できるか）
        private bool History_Input_Check(out List<ClassHistory> history_list)
        {
            bool result = false;

            // Program.History_Data_Check also returns the customer's current job list, which
            // BtnHistoryAdd_Click reuses to pick the next job code.
            if (Program.History_Data_Check(Global.Current_Select_User, TxtJobName.Text, out history_list) == true)
            {
                if (FileRW.Check_File_Name(TxtJobName.Text) == true)
                {
                    result = true;
                }
                else
                {
                    MessageBox.Show("工事履歴名称にフォルダ名に使用できない文字が含まれています", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return result;
        }

        //工事履歴一覧読み込み（指定した工事履歴を選択する）
        private void History_List_Read(string select_history)
        {
            Combo.History_List_Update(CmbHistory, FileRW.History_Data_Read(Global.Current_Select_User));
            // IndexOf gives -1 for a name that is not in the list, which leaves nothing selected.
            // Any change of index raises SelectedIndexChanged, which loads that job's
            // measurements.
            CmbHistory.SelectedIndex = CmbHistory.Items.IndexOf(select_history);
        }

        //工事履歴追加
        private void BtnHistoryAdd_Click(object sender, EventArgs e)
        {
            if (CmbClient.SelectedIndex >= 0 && History_Input_Check(out List<ClassHistory> history_list) == true)
            {
                //工事履歴管理番号は最大値＋１
                int job_code = 1;
                // Codes that are not integers are skipped. For example, codes "1", "3" and "x"
                // give 4, and an empty list gives 1. The result is the maximum plus one, so gaps
                // left by removed jobs are not reused.
                foreach (ClassHistory history in history_list)
                {
                    if (int.TryParse(history.JobCode, out int code) == true && code >= job_code)
                    {
                        job_code = code + 1;
                    }
                }
                FileRW.History_Data_Write(Global.Current_Select_User, job_code.ToString(), TxtJobName.Text);
                // Selection matches the combo's jobcode_name entry, the same form
                // History_Folder_Get uses for the folder name.
                History_List_Read(job_code + "_" + TxtJobName.Text);
            }
        }

        //工事履歴名変更
        private void BtnHistoryRename_Click(object sender, EventArgs e)
        {
            if (CmbHistory.SelectedIndex >= 0 && History_Input_Check(out _) == true)
            {
                string job_code = Global.Current_Select_JobCode;
                // The folder is renamed using the job name still held in Global from the last
                // selection, and then the data is written under the new name. The job code itself
                // never changes.
                FileRW.History_Folder_Name_Rename(Global.Current_Select_User, job_code + "_" + Global.Current_Select_JobName, job_code + "_" + TxtJobName.Text);
                FileRW.History_Data_Write(Global.Current_Select_User, job_code, TxtJobName.Text);
                History_List_Read(job_code + "_" + TxtJobName.Text);
            }
        }

        //保存先フォルダ設定
        private void 保存先フォルダ設定SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "保存先フォルダを指定してください。";
                fbd.SelectedPath = Global.Save_Folder_Name;

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // The new path is stored through Registry before anything is reloaded from it.
                    Global.Save_Folder_Name = fbd.SelectedPath;
                    Registry.Registry_Save_Folder_Write();

                    //顧客一覧読み込み
                    Global.Current_Select_User = "";
                    // The current customer is cleared first because the old customer folder name
                    // may not exist under the new save folder.
                    Client_List_Read();
                    Forward_List_Read();
                }
            }
        }

        //工事履歴選択
        private void CmbHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Global's job code and name are set from the combo text here. History_Folder_Get and
            // the check mark and colour files all depend on them.
            Program.History_Folder_Name_Split(CmbHistory.Text, out Global.Current_Select_JobCode, out Global.Current_Select_JobName);

            //測定リスト読み込み
            Measure_List_Read();
        }

        //測定リスト読み込み（チェックマークと波形カラーを復元）
        private void Measure_List_Read()
        {
            Global.Measure_List = FileRW.Measure_Data_All_Read(History_Folder_Get());
            // Saved check marks and wave colours are merged into the freshly read list in place,
            // so these reads must follow Measure_Data_All_Read.
            FileRW.CheckMark_Data_Read(Global.Current_Select_User, Global.Current_Select_JobCode, Global.Current_Select_JobName, ref Global.Measure_List);
            FileRW.WaveColor_Data_Read(Global.Current_Select_User, Global.Current_Select_JobCode, Global.Current_Select_JobName, ref Global.Measure_List);

            //工事履歴の補正値読み込み
            FileRW.Correct_Read(out ClassCorrect correct);
            // The correction values are shown as raw text. Measure_Correct reads them back from
            // these boxes, not from the correct object.
            TxtAlpha.Text = correct.Alpha;
            TxtParallel.Text = correct.Parallel;
            TxtIsc.Text = correct.Isc;
            TxtBeta.Text = correct.Beta;
            TxtSeries.Text = correct.Series;
            TxtVoc.Text = correct.Voc;
            TxtRs.Text = correct.Rs;
            TxtK.Text = correct.K;
            TxtPmRt.Text = correct.PmRt;
            TxtPmJdg.Text = correct.PmJdg;
            TxtFfJdg.Text = correct.FfJdg;
            // Correction is reapplied only if it was already switched on, and it uses the values
            // just placed in the boxes.
            if (Global.Correct_Enable_Flg == true)
            {
                Measure_Correct();
            }

            Measure_List_Display();
        }

        //選択中の工事履歴フォルダ
        private string History_Folder_Get()
        {
            // Save_Folder_Name and User_Folder_Name are joined without a separator. For example,
            // "C:\S" and "\U" with user "001_North" and job 3 "Roof" give C:\S\U\001_North\3_Roof.
            return Global.Save_Folder_Name + Global.User_Folder_Name + "\\"
                   + Global.Current_Select_User + "\\"
                   + Global.Current_Select_JobCode + "_" + Global.Current_Select_JobName;
        }

        //測定リスト表示
        private void Measure_List_Display()
        {
            DGV.DataGridView_Clear(DgvMeasureList);
            foreach (ClassMeasureList measure_data in Global.Measure_List)
            {
                // Rows are added in list order, so a row index equals an index into
                // Global.Measure_List. CellValueChanged, CellEndEdit and CellDoubleClick all
                // depend on that.
                DGV.DataGridView_Update(DgvMeasureList, measure_data, Global.MEASURE_RESULT_LIST_CLIENT_DISPLAY, ChkPV.Checked);
            }
        }

        //PV表示切替
        private void ChkPV_CheckedChanged(object sender, EventArgs e)
        {
            // The columns are rebuilt before the rows are redisplayed because the PV column shifts
            // the position of every column after it.
            DgvMeasureList_Init();
            Measure_List_Display();
        }

        //測定リストの列設定（PVカラー列はPV表示中のみ）
        private void DgvMeasureList_Init()
        {
            // With PV shown, the columns are checkbox, PV, IV and then the 19 measurement headers.
            // Without it, they are checkbox, IV and the headers.
            if (ChkPV.Checked == true)
            {
                DataGridView_Column_Init(DgvMeasureList, "PV", "IV");
            }
            else
            {
                DataGridView_Column_Init(DgvMeasureList, "IV");
            }
            // This runs after DataGridView_Column_Init has made every column except the checkbox
            // read-only, so the memo column is reopened for editing here.
            DgvMeasureList.Columns["測定メモ"].ReadOnly = false;
        }

        //グリッドの列作成（チェックボックス列、カラー列、測定値の列）
        private void DataGridView_Column_Init(DataGridView dgv, params string[] color_header)
        {
            dgv.Columns.Clear();
            dgv.Columns.Add(new DataGridViewCheckBoxColumn());
            // Add(name, header) also sets each column's Name to its header text, which is why
            // other code finds columns by names such as "IV" or "測定メモ".
            foreach (string header in color_header.Concat(Measure_Column_Header))
            {
                dgv.Columns.Add(header, header);
            }
            // A FillWeight of 50, against the default of 100, gives the checkbox and colour
            // columns half the share of a data column when columns fill the grid width.
            dgv.Columns[0].FillWeight = 50;
            foreach (string header in color_header)
            {
                dgv.Columns[header].FillWeight = 50;
            }
            DGV.DataGridView_Setting(dgv, false, false, false);

            //チェックボックス以外は編集不可
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.ReadOnly = (col.Index != 0);
            }
        }

        //チェックボックスの変更をすぐに確定する
        private void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // A checkbox edit is otherwise committed only when the cell loses focus. Committing at
            // once raises CellValueChanged right after the click, so the mark is saved
            // immediately.
            if (dgv.IsCurrentCellDirty == true && dgv.CurrentCell.ColumnIndex == 0)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        //測定リストのチェックマーク
        private void DgvMeasureList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row, and column 0 is the checkbox.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                ClassMeasureList measure_data = Global.Measure_List[e.RowIndex];
                measure_data.CheckMark = (bool)DgvMeasureList[0, e.RowIndex].Value;
                DgvMeasureList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Program.CheckMark_Color_Get(measure_data.CheckMark);
                // Each change sets the row's colour from the new state and immediately rewrites
                // the check marks for the current job.
                FileRW.CheckMark_Data_Write(Global.Current_Select_User, Global.Current_Select_JobCode, Global.Current_Select_JobName);
            }
        }

        //測定メモの編集
        private void DgvMeasureList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The memo column is found by name, so this works whether or not the PV column is
            // present.
            if (DgvMeasureList.Columns[e.ColumnIndex].Name == "測定メモ")
            {
                ClassMeasureList measure_data = Global.Measure_List[e.RowIndex];
                // Convert.ToString turns a cleared (null) cell into an empty string.
                measure_data.MeasMemo = Convert.ToString(DgvMeasureList[e.ColumnIndex, e.RowIndex].Value);
                FileRW.Memo_Data_Write(measure_data);
            }
        }

        //ダブルクリック時にカラーダイアログを表示する（IV・PVの波形カラー）
        private void DgvMeasureList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index means a header was double-clicked.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            string col_name = DgvMeasureList.Columns[e.ColumnIndex].Name;
            if (col_name == "IV" || col_name == "PV")
            {
                ClassMeasureList measure_data = Global.Measure_List[e.RowIndex];
                using (ColorDialog c = new ColorDialog())
                {
                    // The dialog opens on the cell's current colour.
                    c.Color = DgvMeasureList[e.ColumnIndex, e.RowIndex].Style.BackColor;

                    if (c.ShowDialog() == DialogResult.OK)
                    {
                        if (col_name == "IV")
                        {
                            measure_data.Wave_IV_Color = c.Color;
                        }
                        else
                        {
                            measure_data.Wave_PV_Color = c.Color;
                        }
                        // The chosen colour is kept on the measurement object and painted on the
                        // cell, and then the job's wave colours are written out.
                        DgvMeasureList[e.ColumnIndex, e.RowIndex].Style.BackColor = c.Color;
                        FileRW.WaveColor_Data_Write(Global.Current_Select_User, Global.Current_Select_JobCode, Global.Current_Select_JobName);
                    }
                }
            }
        }

        //チェックした測定データを削除
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Program.Measure_Select_Data_Check returns the checked entries. Nothing is deleted or
            // confirmed when none are checked.
            List<ClassMeasureList> delete_list = Program.Measure_Select_Data_Check();
            if (delete_list.Count > 0 &&
                MessageBox.Show("チェックした測定データを削除しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (ClassMeasureList measure_data in delete_list)
                {
                    FileRW.Measure_Data_Delete(measure_data.FileName);
                }
                //保存済みのチェックマークは並びが合わなくなるため削除
                FileRW.CheckMark_Data_Delete(Global.Current_Select_User, Global.Current_Select_JobCode, Global.Current_Select_JobName);

                // Re-reading rebuilds the list and the grid from the files that remain.
                Measure_List_Read();
            }
        }

        //チェックした測定データのレポート表示
        private void BtnReport_Click(object sender, EventArgs e)
        {
            // The selection is stored in Global before FrmReport opens. More than REPORT_MAX_ROW
            // entries refuses the report, but an empty selection still opens it.
            Global.Measure_Select_List = Program.Measure_Select_Data_Check();
            if (Global.Measure_Select_List.Count > Global.REPORT_MAX_ROW)
            {
                MessageBox.Show("レポートに表示できる測定データは" + Global.REPORT_MAX_ROW + "件までです", "エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // ChkPV's state is passed so the report follows the grid's PV setting.
                using (FrmReport report = new FrmReport(ChkPV.Checked))
                {
                    report.ShowDialog();
                }
            }
        }

        //補正計算
        private void Measure_Correct()
        {
            // The raw text of all eleven boxes is passed in the same order that
            // Correct_Input_Check checks them.
            Calculate.Measure_Correct(TxtAlpha.Text, TxtParallel.Text, TxtIsc.Text, TxtBeta.Text, TxtSeries.Text, TxtVoc.Text,
                                      TxtRs.Text, TxtK.Text, TxtPmRt.Text, TxtPmJdg.Text, TxtFfJdg.Text);
        }

        //補正値の入力チェック（数値であり、設定範囲内であるか）
        private bool Correct_Input_Check()
        {
            // The four arrays are parallel: index i names, reads and bounds the same field, so an
            // entry added to one must be added to all of them.
            string[] name = { "α", "並列数", "Isc", "β", "直列数", "Voc", "Rs", "k", "定格容量", "Pm閾値", "FF閾値" };
            TextBox[] input = { TxtAlpha, TxtParallel, TxtIsc, TxtBeta, TxtSeries, TxtVoc, TxtRs, TxtK, TxtPmRt, TxtPmJdg, TxtFfJdg };
            double[] min = { Global.ALPHA_MIN, Global.PARALLEL_MIN, Global.ISC_MIN, Global.BETA_MIN, Global.SERIES_MIN, Global.VOC_MIN,
                             Global.RS_MIN, Global.K_MIN, Global.PMRATE_MIN, Global.PMJDGE_MIN, Global.FFJDGE_MIN };
            double[] max = { Global.ALPHA_MAX, Global.PARALLEL_MAX, Global.ISC_MAX, Global.BETA_MAX, Global.SERIES_MAX, Global.VOC_MAX,
                             Global.RS_MAX, Global.K_MAX, Global.PMRATE_MAX, Global.PMJDGE_MAX, Global.FFJDGE_MAX };

            for (int i = 0; i < input.Length; i++)
            {
                // Checking stops at the first failing field. For example, with bounds 0 to 10,
                // "abc" fails TryParse and "12" fails the maximum. TryParse uses the current
                // culture.
                if (double.TryParse(input[i].Text, out double value) == false || value < min[i] || value > max[i])
                {
                    MessageBox.Show(name[i] + "は" + min[i] + "～" + max[i] + "の数値を入力してください", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        //補正切替
        private void ChkCorrect_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkCorrect.Checked == true)
            {
                if (Correct_Input_Check() == false)
                {
                    // Setting Checked to false raises this handler again. That second call takes
                    // the off path, stores false in Global and redisplays the list.
                    ChkCorrect.Checked = false;
                    return;
                }

                ClassCorrect correct = new ClassCorrect();
                correct.Alpha = TxtAlpha.Text;
                correct.Parallel = TxtParallel.Text;
                correct.Isc = TxtIsc.Text;
                correct.Beta = TxtBeta.Text;
                correct.Series = TxtSeries.Text;
                correct.Voc = TxtVoc.Text;
                correct.Rs = TxtRs.Text;
                correct.K = TxtK.Text;
                correct.PmRt = TxtPmRt.Text;
                correct.PmJdg = TxtPmJdg.Text;
                correct.FfJdg = TxtFfJdg.Text;
                // Valid values are saved before the calculation runs, so FileRW.Correct_Read can
                // return them when a measurement list is loaded later.
                FileRW.Correct_Write(correct);

                Measure_Correct();
            }
            // Switching off runs no calculation. Only the flag changes before the redisplay.
            Global.Correct_Enable_Flg = ChkCorrect.Checked;

            Measure_List_Display();
        }

        //転送リスト読み込み
        private void Forward_List_Read()
        {
            // The transfer list comes from a folder directly under the save folder and does not
            // depend on the selected customer.
            Global.Forward_List = FileRW.Measure_Data_All_Read(Global.Save_Folder_Name + Global.Forward_Folder_Name);

            DGV.DataGridView_Clear(DgvForwardList);
            foreach (ClassMeasureList forward_data in Global.Forward_List)
            {
                // Rows are kept in Global.Forward_List order, which
                // DgvForwardList_CellValueChanged relies on.
                DGV.DataGridView_Update(DgvForwardList, forward_data, Global.MEASURE_RESULT_LIST_TRANSFER_DISPLAY, false);
            }
        }

        //転送リストのチェックマーク
        private void DgvForwardList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // Only the in-memory flag changes here; forward check marks are not written to a
                // file.
                Global.Forward_List[e.RowIndex].CheckMark = (bool)DgvForwardList[0, e.RowIndex].Value;
            }
        }

        //IVH2000から転送
        private void IVH2000から転送AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is reloaded only when the transfer reports success.
            if (Program.IVH2000_Transfer() == true)
            {
                Forward_List_Read();
            }
        }

        //IVH2020から転送
        private void IVH2020から転送BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FileRW.IVH2020_Transfer() == true)
            {
                Forward_List_Read();
            }
        }

        //チェックした転送データを選択中の工事履歴へ取込
        private void BtnForwardImport_Click(object sender, EventArgs e)
        {
            // A selected job is required because it is the destination folder.
            if (CmbHistory.SelectedIndex >= 0)
            {
                // The checked transfer entries are read from Global.Forward_Select_List after this
                // call.
                Program.Forward_Select_Data_Check();
                foreach (ClassMeasureList forward_data in Global.Forward_Select_List)
                {
                    // Overwrite is true, so a file with the same name already in the job folder is
                    // replaced. The transfer files themselves stay where they are.
                    File.Copy(forward_data.FileName, History_Folder_Get() + "\\" + Path.GetFileName(forward_data.FileName), true);
                }

                //測定リスト読み込み
                Measure_List_Read();
            }
        }
    }
}
