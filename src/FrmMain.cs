using System;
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
            DgvMeasureList_Init();

            //顧客一覧読み込み
            Client_List_Read();
        }

        //顧客一覧読み込み
        private void Client_List_Read()
        {
            FileRW.Client_Data_Read();
            Combo.Client_List_Update(CmbClient);
        }

        //顧客選択
        private void CmbClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            Global.Current_Select_User = CmbClient.Text;
            Program.Client_Infomation_Get(Global.Current_Select_User, out Global.Current_Select_Client);

            //工事履歴一覧読み込み
            Combo.History_List_Update(CmbHistory, FileRW.History_Data_Read(Global.Current_Select_User));
        }

        //工事履歴選択
        private void CmbHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.History_Folder_Name_Split(CmbHistory.Text, out Global.Current_Select_JobCode, out Global.Current_Select_JobName);

            //測定リスト読み込み
            Measure_List_Read();
        }

        //測定リスト読み込み（チェックマークと波形カラーを復元）
        private void Measure_List_Read()
        {
            Global.Measure_List = FileRW.Measure_Data_All_Read(Global.Save_Folder_Name + Global.User_Folder_Name + "\\"
                                                               + Global.Current_Select_User + "\\"
                                                               + Global.Current_Select_JobCode + "_" + Global.Current_Select_JobName);
            FileRW.CheckMark_Data_Read(Global.Current_Select_User, Global.Current_Select_JobCode, Global.Current_Select_JobName, ref Global.Measure_List);
            FileRW.WaveColor_Data_Read(Global.Current_Select_User, Global.Current_Select_JobCode, Global.Current_Select_JobName, ref Global.Measure_List);

            Measure_List_Display();
        }

        //測定リスト表示
        private void Measure_List_Display()
        {
            DGV.DataGridView_Clear(DgvMeasureList);
            foreach (ClassMeasureList measure_data in Global.Measure_List)
            {
                DGV.DataGridView_Update(DgvMeasureList, measure_data, Global.MEASURE_RESULT_LIST_CLIENT_DISPLAY, ChkPV.Checked);
            }
        }

        //PV表示切替
        private void ChkPV_CheckedChanged(object sender, EventArgs e)
        {
            DgvMeasureList_Init();
            Measure_List_Display();
        }

        //測定リストの列設定（PVカラー列はPV表示中のみ）
        private void DgvMeasureList_Init()
        {
            if (ChkPV.Checked == true)
            {
                DataGridView_Column_Init(DgvMeasureList, "PV", "IV");
            }
            else
            {
                DataGridView_Column_Init(DgvMeasureList, "IV");
            }
        }

        //グリッドの列作成（チェックボックス列、カラー列、測定値の列）
        private void DataGridView_Column_Init(DataGridView dgv, params string[] color_header)
        {
            dgv.Columns.Clear();
            dgv.Columns.Add(new DataGridViewCheckBoxColumn());
            foreach (string header in color_header.Concat(Measure_Column_Header))
            {
                dgv.Columns.Add(header, header);
            }
            dgv.Columns[0].FillWeight = 50;
            foreach (string header in color_header)
            {
                dgv.Columns[header].FillWeight = 50;
            }
            DGV.DataGridView_Setting(dgv, true, false, false);
        }
    }
}
