/*
 * Starts the application and holds shared helpers for folder-name splitting, receiving IVH2000
 * measurement records over USB, collecting check-marked entries, colour conversion and input
 * checks. Main loads stored settings through Registry before the main form opens. A transfer runs
 * IVH2000_Transfer, which opens the device through UsbDriver and gathers text packets until
 * "#END". It then releases the device and passes the text to IVH2000_Measure_List_Make. That
 * method slices the text into fixed-length records, builds ClassMeasureList entries from them and
 * hands the list to FileRW for writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALSAFEN
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // WinForms requires these settings before the first window is created, which is why
            // they run first.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //レジストリチェック
            Registry.Check_Registry();
            //Windowsのフォントがない場合にPDF作成で使用するフォント
            PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new IpaFontResolver();

            // The registry settings and the fallback font resolver are already in place here, so
            // the main form and any PDF built from it can use them.
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// クライアントフォルダの管理番号と名称分割
        /// </summary>
        /// <param name="org_name">フォルダ名</param>
        /// <param name="code">管理番号</param>
        /// <param name="name">お客様名称</param>
        public static void Client_Folder_Name_Split(string org_name, out string code, out string name )
        {
            code = "";
            name = "";

            // "_"が見つからない場合は-1が返る
            int index_min = org_name.IndexOf("_");
            // Only the first underscore splits, so "001_Site_East" gives code "001" and name
            // "Site_East". A name without an underscore leaves both outputs empty.
            if (index_min != -1)
            {
                code = org_name.Substring(0, index_min);
                name = org_name.Substring(index_min + 1 , org_name.Length - index_min -1);
            }
        }

        /// <summary>
        /// 履歴フォルダの管理番号と名称分割
        /// </summary>
        /// <param name="org_name">フォルダ名</param>
        /// <param name="jobcode">工事履歴管理番号</param>
        /// <param name="jobname">工事履歴名称</param>
        public static void History_Folder_Name_Split(string org_name, out string jobcode, out string jobname)
        {
            string [] name_piece = org_name.Split('_');

            jobcode = "";
            jobname = "";

            // Every underscore splits and only the first two pieces are kept, so "J01_Roof_A"
            // gives jobcode "J01" and jobname "Roof". Fewer than two pieces leaves both empty.
            if(name_piece.Length >= 2)
            {
                jobcode = name_piece[0];
                jobname = name_piece[1];
            }
        }


        /// <summary>
        /// IVH2000からのデータ転送
        /// </summary>
        public static bool IVH2000_Transfer()
        {
            bool read_result = false;
            bool end_flg = false;
            String printf_stream = "";
            // If the port cannot be opened, end_flg stays false, no message is shown and the
            // method returns false.
            if (UsbDriver.Usb_Port_Open())
            {
                //読み込み中メッセージ表示
                FrmLoading loading = new FrmLoading();
                loading.Show();

                //読み込み開始
                UsbDriver.Usb_Bulk_Out_Strings("#E2P_READ");

                String rcv_stream = "";
                // Each call yields one packet of up to 64 bytes as text. The loop ends on "#END",
                // or when a read fails, and a failure before "#END" leaves end_flg false.
                while (UsbDriver.Usb_Bulk_In_Strings(ref rcv_stream)) //USB読み込み
                { //読み込み
                    // Control strings are compared with a whole packet, so each must arrive alone
                    // in its packet. "#FREE", "#BUSY" and "#READY" are dropped, and all other
                    // packets are appended in arrival order.
                    if (rcv_stream == "#END")     //シリアル	通信用のコマンドの場合	
                    { //読み込み完了
                        end_flg = true;
                        break;
                    }
                    else if (rcv_stream == "#FREE" || rcv_stream == "#BUSY" || rcv_stream == "#READY") //シリアル通信用のコマンドの場合	
                    {
                        //コマンドは読み飛ばす
                    }
                    else //測定データ		
                    {
                        loading.ProgressBar_Update();
                        printf_stream += rcv_stream;
                    }
                }

                // After a failed read an error is shown, but the device is still released and the
                // loading form disposed.
                if (end_flg == false)
                {
                    System.Windows.Forms.MessageBox.Show("IVHとの転送中にエラーが発生しました", "エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //USBドライバ開放
                UsbDriver.Usb_Unload();

                //読み込み中メッセージ削除
                loading.Dispose();
            }

            //IVH2000データ変換し、リスト化してTSVファイルに書き込んで保存
            if (end_flg == true)
            {
                // read_result becomes true only when the transfer completed and parsing succeeded.
                if (IVH2000_Measure_List_Make(printf_stream) == true)
                {
                    read_result = true;
                }
            }
            return read_result;
        }

        //受信した測定データ（IVH2000）を変換し、リスト化してから保存
        public static bool IVH2000_Measure_List_Make(string read_data)
        {
            bool result = false;

            // The text must hold a whole number of 1184-character records; any remainder means
            // data was lost, and then nothing is written.
            if (read_data.Length % Global.USB_TRANSFER_DATA_SIZE == 0)
            {
                List<ClassMeasureList> forward_list = new List<ClassMeasureList>();

                // Iteration j takes characters j × 1184 through j × 1184 + 1183 as one record, and
                // every field below sits at a fixed offset inside it.
                for (int j = 0; j < read_data.Length / Global.USB_TRANSFER_DATA_SIZE; j++)
                {
                    string subdata = read_data.Substring(j * Global.USB_TRANSFER_DATA_SIZE, Global.USB_TRANSFER_DATA_SIZE);

                    // Code, date and time are copied as raw text. Numeric fields go through
                    // Transfer_Data_Normalize, so an unparsable field becomes 0 instead of
                    // stopping the import; then they are scaled and formatted, e.g. voltage
                    // "01234" / 10 gives "123.4" and current "05500" / 1000 gives "5.500".
                    ClassMeasureList forward_data = new ClassMeasureList();

                    //バージョン（小数１桁）
                    forward_data.Version = Transfer_Data_Normalize(subdata.Substring(192, 5)).ToString("0.0");

                    //管理No（現場No＋工事No）(10文字)-> 管理No(10文字)
                    forward_data.Code = subdata.Substring(0, 10);

                    //測定年月日(8文字)-> 測定年月日(10文字)
                    forward_data.MeasDate = subdata.Substring(10, 8);

                    //測定時刻(8文字)-> 測定時刻(8文字)
                    forward_data.MeasTime = subdata.Substring(18, 8);

                    //最大電圧（単位100mV->10mV）（小数点1桁）
                    forward_data.Raw_Data.MaxVlt = (Transfer_Data_Normalize(subdata.Substring(26, 5)) / 10.0).ToString("0.0");

                    //最大電流（単位10mA->1mA）（小数点3桁）
                    forward_data.Raw_Data.MaxCur = (Transfer_Data_Normalize(subdata.Substring(31, 5)) / 1000.0).ToString("0.000");

                    //セル温度（単位0.1->0.1）(小数点1桁)
                    forward_data.TempCell = Transfer_Data_Normalize(subdata.Substring(37, 5)).ToString("0.0");

                    //日射量（単位1mW->1mW）
                    forward_data.MeasE = Transfer_Data_Normalize(subdata.Substring(48, 5)).ToString("0");

                    //出力（単位0.01->0.1)
                    forward_data.Raw_Data.MeasPow = (Transfer_Data_Normalize(subdata.Substring(63, 7)) / 100.0).ToString("0.00");

                    //Voc電圧
                    forward_data.Raw_Data.Voc_V = (Transfer_Data_Normalize(subdata.Substring(70, 5)) / 10.0).ToString("0.0");

                    //Isc電流
                    forward_data.Raw_Data.Isc_I = (Transfer_Data_Normalize(subdata.Substring(75, 5)) / 1000.0).ToString("0.000");

                    //係数
                    forward_data.Raw_Data.FF = (Transfer_Data_Normalize(subdata.Substring(197, 5)) / 100.0).ToString("0.00");

                    //定格出力
                    forward_data.RatedCapacity = Transfer_Data_Normalize(subdata.Substring(158, 5)).ToString("0.00");

                    //判定値
                    forward_data.DataJudge = Transfer_Data_Normalize(subdata.Substring(183, 1)).ToString("0");

                    //Rs（単位0.1->0.1)
                    double resist_value = Transfer_Data_Normalize(subdata.Substring(214, 5)) / 10.0;
                    // Rs is raw / 10 and is rounded to a whole number unless it exceeds the limit,
                    // e.g. "00123" gives 12.3, stored as "12".
                    if (resist_value > Global.RESIST_OVER)
                    {
                        forward_data.Resist = "OVER";
                    }
                    else
                    {
                        forward_data.Resist = resist_value.ToString("0");
                    }

                    //判定閾値
                    forward_data.ThresholdOK = Transfer_Data_Normalize(subdata.Substring(163, 5)).ToString("0.00");

                    //測定データ(V-120,I-120)

                    for (int i = 0; i < Global.IVH_2000_WAVE_DATA_SIZE; i++)
                    {
                        //Volgate
                        double voltage = Convert.ToInt32(subdata.Substring(224 + (i * 4), 4).Replace(" ", ""), 16);
                        //Current
                        double current = Convert.ToInt32(subdata.Substring(704 + (i * 4), 4).Replace(" ", ""), 16);

                        // Voltage point i is at offset 224 + 4i and current point i at 704 + 4i,
                        // each as hex with spaces removed. So "  1F" becomes 31 and is stored as
                        // "3.1", and current "03E8" becomes 1000 and is stored as "1.000".
                        forward_data.Raw_Data.WaveData_Volgate[i] = (voltage / 10.0).ToString("0.0");
                        forward_data.Raw_Data.WaveData_Current[i] = (current / 1000.0).ToString("0.000");
                    }

                    //リストに追加
                    forward_list.Add(forward_data);
                }

                //IVH2000測定リストデータ書き込み
                FileRW.IVH2000_Measure_Data_Write(forward_list);

                //読み込み完了
                result = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("データの転送量が合わないため、欠損した可能性があります。再度、読み直してください", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        //受信データの正規化（異常値の場合は０にする）
        public static double Transfer_Data_Normalize(string rcv_data)
        {
            double result;

            // TryParse accepts surrounding spaces and follows the current culture, so " 123" gives
            // 123 while a non-numeric field gives 0.
            if (double.TryParse(rcv_data, out result) == false)
            {
                result = 0;
            }
            return result;
        }

        //測定選択リスト読み出し
        public static List<ClassMeasureList> Measure_Select_Data_Check()
        {
            // This local list is separate from Global.Measure_Select_List and is only returned, so
            // the global list changes only if the caller assigns the result.
            List<ClassMeasureList> Measure_Select_List = new List<ClassMeasureList>();
            Measure_Select_List.Clear();

            foreach (ClassMeasureList list in Global.Measure_List)
            {
                if (list.CheckMark == true)
                {
                    Measure_Select_List.Add(list);
                }
            }

            return Measure_Select_List;
        }

        //転送選択リスト読み出し
        public static void Forward_Select_Data_Check()
        {
            // Unlike Measure_Select_Data_Check, this refills Global.Forward_Select_List in place,
            // keeping Forward_List order, so holders of that list see the new contents.
            Global.Forward_Select_List.Clear();

            //選択データ読み出し
            foreach (ClassMeasureList list in Global.Forward_List)
            {
                if (list.CheckMark == true)
                {
                    Global.Forward_Select_List.Add(list);
                }
            }
        }

        public static void Client_Infomation_Get(string user,out ClassClient client)
        {
            // The match is on "Code_Name", the form Client_Folder_Name_Split takes apart. The
            // first match wins, and with no match the caller gets a new empty ClassClient.
            client = new ClassClient();
            foreach (ClassClient target_client in Global.Client_List)
            { 
               if (target_client.Code+ "_" + target_client.Name == user)
               {
                    client = target_client; break;
               }
            }
        }

        //カラートランスレーション（Intｰ＞Color)
        public static Color Int_Translate_To_Color(string input_color)
        {
            int col = 0;
            if (int.TryParse(input_color, out col) == false)
            {
                col = 0;
            }

            // Colours are stored as an integer with red in the low byte, then green, then blue.
            // For example, 16711680 (0xFF0000) gives pure blue, and text that is not an integer
            // gives 0, black.
            int Red = col & 0xff;
            int Green = ((col & 0xff00) >> 8);
            int Blue = (col & 0xff0000) >> 16;
            return Color.FromArgb(Red, Green, Blue);
        }

        //カラートランスレーション（Color->Int)
        public static string Color_Translate_To_Int(Color input_color)
        {
            // Inverse of Int_Translate_To_Color, dropping alpha: pure red gives "255" and pure
            // blue "16711680", so a stored value reads back as the same RGB colour.
            int Red = input_color.R;
            int Green = input_color.G << 8;
            int Blue = input_color.B << 16;

            return (Red + Green + Blue).ToString();
        }

        //クライアントリスト追加時のデータチェック
        public static bool Client_Data_Check(string code, string name, string site)
        {
            bool result = true;

            // Null or empty values are rejected first. The second branch catches values made only
            // of whitespace, so "A 1" passes.
            if (string.IsNullOrEmpty(code) == true || string.IsNullOrEmpty(name) == true || string.IsNullOrEmpty(site) == true)
            {
                System.Windows.Forms.MessageBox.Show("管理番号と名称とサイト名称は必ず入力してください", "エラー",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                result = false;
            }
            else　if(string.IsNullOrWhiteSpace(code) == true || string.IsNullOrWhiteSpace(name) == true || string.IsNullOrWhiteSpace(site) == true)
            {
                System.Windows.Forms.MessageBox.Show("管理番号と名称とサイト名称に空白は使用できません", "エラー",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }

            return result;
        }

        //履歴リスト追加時のデータチェック
        public static bool History_Data_Check(string user, string job_name, out List <ClassHistory> history_list)
        {
            bool result = true;

            history_list = new List <ClassHistory>() ;
            // The history is read only once the name is valid, so on a name error the out list
            // stays empty.
            if (string.IsNullOrEmpty(job_name) == true)
            {
                System.Windows.Forms.MessageBox.Show("工事履歴名称は必ず入力してください", "エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            else if (string.IsNullOrWhiteSpace(job_name) == true)
            {
                System.Windows.Forms.MessageBox.Show("工事履歴名称に空白は使用できません", "エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            else
            {
                // This list is returned through history_list even when a duplicate is found.
                history_list = FileRW.History_Data_Read(user);

                foreach (ClassHistory history_value_read in history_list)
                {
                    // Names are compared exactly, so a difference in case or spacing counts as a
                    // new name. The first duplicate shows one message and ends the search.
                    if (job_name == history_value_read.JobName)
                    {
                        System.Windows.Forms.MessageBox.Show("工事履歴名称「" + history_value_read.JobName + "」は既に使用されています", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false; break;
                    }
                }
            }
            return result;
        }

        //チェックマークカラー取得
        public static Color CheckMark_Color_Get(bool check_mark)
        {
            Color result;

            // Checked rows get light cyan (192, 255, 255) and unchecked rows white.
            if (check_mark == true)
            {
                result = Color.FromArgb(192, 255, 255);
            }
            else
            {
                result = Color.White;
            }

            return result;
        }

    }
}
