/*
 * Holds the constants and the mutable static state that the rest of the program shares: storage
 * folder and file names, input bounds for report conditions, record sizes used when parsing USB
 * transfers, the client and measurement lists with their check-marked subsets, the current
 * selection and the per-row curve colours. Registry.Check_Registry fills Save_Folder_Name,
 * Wave_Color_Mode and the two colour arrays, and Main calls it before the main form opens, so
 * later code can read them. Nothing here locks or copies, so every reader sees the same list
 * objects.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ALSAFEN
{
    public class Global
    {
        //定数
        /*---------------------------------
         * 保存先
         ----------------------------------*/
        public static string Save_Folder_Name = null;           //保存先フォルダ名
        /// <summary>
        /// The folder names begin with a backslash and the file names do not, so the folder
        /// constants carry their own separator.
        /// </summary>
        public const string User_Folder_Name = "\\USER_DATA";           //ユーザーデータフォルダ
        public const string Forward_Folder_Name = "\\FORWARD_DATA";     //転送データフォルダ
        public const string User_File_Name = "UserData.csv";            //ユーザーファイル名
        public const string Measure_File_Name = "MeasData.csv";         //測定データファイル名
        public const string Maker_File_Name = "MakerData.csv";          //メーカーデータファイル名
        public const string CheckMark_File_Name = "CheckMemory.csv";    //チェックマークメモリーファイル名
        public const string WaveColor_File_Name = "WaveColor.csv";      //波形別カラー定義ファイル名
        public const string Correct_File_Name = "CorrectData.csv";       //アイテム別補正データファイル名
        /*---------------------------------
         * 測定リストデータの表示名称
         ----------------------------------*/
        public const int MEASURE_RESULT_LIST_CLIENT_DISPLAY = 0;        //お客様選択画面
        public const int MEASURE_RESULT_LIST_TRANSFER_DISPLAY = 1;      //転送リスト一覧
        public const int MEASURE_RESULT_LIST_REPORT = 2;                //レポート印刷

        /*---------------------------------
         * 測定データのバージョンチェック
         ----------------------------------*/
        public const double MEASURE_DATA_VERSION_CHECK_OLD_IVH2000 = 8.6;     //旧IVH2000のデータバージョンチェック値
        public const string MEASURE_DATA_VERSION_IVH2020 = "9.0";           //IVH2020のデータバージョン

        /*---------------------------------
         * USB関連
         ----------------------------------*/
        public const int WAVE_DATA_SIZE = 400;          //元データの波形サイズ（V-400,I-400)
        /// <summary>
        /// Count of voltage points and of current points in one IVH2000 record. Each is a
        /// 4-character hex field, so a 224-character header plus 120 × 4 × 2 wave characters gives
        /// exactly 1184.
        /// </summary>
        public const int IVH_2000_WAVE_DATA_SIZE = 120; //IVH2000の18-BIT電子式への対応
        /// <summary>
        /// A parsed resistance above this is stored as the text "OVER", e.g. a raw field "12345"
        /// divided by 10 gives 1234.5 and so "OVER".
        /// </summary>
        public const double RESIST_OVER = 999.0;        //Rs OVER値
        /// <summary>
        /// Length in characters of one received record. A stream must be an exact multiple of it:
        /// 3552 characters is three records, while 3553 is rejected as incomplete.
        /// </summary>
        public const int USB_TRANSFER_DATA_SIZE = 1184;   //転送データの容量

        /*---------------------------------
         * レポート印刷関連
         ----------------------------------*/
        public const int REPORT_MAX_ROW = 30;   //最大印刷行数

        /*---------------------------------
         * レポート条件関連
         ----------------------------------*/
        //パラメータ値と閾値設定範囲
        public const double ALPHA_MAX = 1.0;         //α最大値
        /// <summary>
        /// Paired lower and upper bounds for report-condition inputs; β runs from -1.0 to 0.0, the
        /// opposite sign to α, and k spans -1.0 to 1.0.
        /// </summary>
        public const double ALPHA_MIN = 0.0;         //α最小値
        public const double BETA_MAX = 0.0;          //β最大値
        public const double BETA_MIN = -1.0;         //β最小値
        public const int SERIES_MAX = 99;             //直列数最大値
        public const int SERIES_MIN = 0;                //直列数最小値
        public const int PARALLEL_MAX = 99;           //並列数最大値
        public const int PARALLEL_MIN = 0;              //並列数最小値
        public const double ISC_MAX = 30.0;          //Isc閾値最大値
        public const double ISC_MIN = 0.0;           //Isc閾値最小値
        public const double VOC_MAX = 1000.0;        //Voc閾値最大値
        public const double VOC_MIN = 0.0;           //Voc閾値最小値
        public const double RS_MAX = 9.99999;         //Rs閾値最大値
        public const double RS_MIN = 0.0;            //Rs閾値最小値
        public const double K_MAX = 1.0;             //k閾値最大値
        public const double K_MIN = -1.0;            //k閾値最小値
        public const double PMRATE_MAX = 24000.0;     //定格容量最大値
        public const double PMRATE_MIN = 0.0;        //定格容量最小値
        public const double PMJDGE_MAX = 99.0;        //PM変化閾値最大値
        public const double PMJDGE_MIN = 0.0;        //PM変化閾値最小値
        public const double FFJDGE_MAX = 2.0;        //FF閾値最大値
        public const double FFJDGE_MIN = 0.0;        //FF閾値最小値

        //波形
        public static string Wave_Color_Mode = null;                //波形のカラーモードフォーマット（共通・波形別）
        /// <summary>
        /// Values of Wave_Color_Mode; Registry.Check_Registry uses "Common" when no mode is stored.
        /// </summary>
        public const string WAVE_COLOR_MODE_COMMON = "Common";      //共通カラー
        public const string WAVE_COLOR_MODE_SEPARATE = "Separate";  //別カラー

        //インスタンス
        //ユーザーリスト
        public static List<ClassClient> Client_List = new List<ClassClient>();              //ユーザーリスト一覧
        //測定リストデータ
        public static List<ClassMeasureList> Measure_List = new List<ClassMeasureList>();             //測定データリスト
        /// <summary>
        /// Measure_List and Forward_List hold every loaded entry, while the Select lists hold only
        /// entries whose CheckMark is true; Program.Forward_Select_Data_Check rebuilds
        /// Forward_Select_List in place.
        /// </summary>
        public static List<ClassMeasureList> Forward_List = new List<ClassMeasureList>();             //転送データリスト
        public static List<ClassMeasureList> Measure_Select_List = new List<ClassMeasureList>();      //チェックマーク選択済み測定データリスト
        public static List<ClassMeasureList> Forward_Select_List = new List<ClassMeasureList>();      //チェックマーク選択済み転送データリスト
        
        //補正機能
        public static bool Correct_Enable_Flg = false; //測定データの補正機能

        //強制終了
        public static bool App_Force_Finish_Flg = false; //強制終了

        //現在保存・呼び出し中のデータ
        public static string Current_Select_User = ""; //現在保存・呼び出し中のユーザーデータ
        /// <summary>
        /// Starts as an empty client rather than null, so it can be read before any client is
        /// chosen.
        /// </summary>
        public static ClassClient Current_Select_Client = new ClassClient(); //現在保存・呼び出し中のお客様情報
        public static string Current_Select_JobCode = ""; //現在保存・呼び出し中のお仕事コード
        public static string Current_Select_JobName = ""; //現在保存・呼び出し中のお仕事名

        //チェックマーク
        public static bool Check_Result_Change_Flg = false; //チェックマークの結果に変更があったか

        //波形カラー
        public static Color[] Wave_Color_Default = { Color.Blue, Color.Lime, Color.Cyan, Color.Red, Color.Magenta };
        /// <summary>
        /// One colour per report row, REPORT_MAX_ROW (30) in each array. Rows with no stored value
        /// take Wave_Color_Default by index modulo 5, so row 7 gets index 2, Cyan; that modulo
        /// assumes the default array keeps exactly five colours.
        /// </summary>
        public static Color[] Wave_IV_Color = new Color[REPORT_MAX_ROW];                //Iｖカーブカラー
        public static Color[] Wave_PV_Color = new Color[REPORT_MAX_ROW];                //PVカーブカラー

        //日射データ変動レポート
        public static string SOLAR_CHANGE_OFF = "0"; //日射データ変動レポート表示なし
        public static string SOLAR_CHANGE_ON = "1";  //日射データ変動レポート表示あり
    }
}
