/*
 * Reads and writes this program's data files under Global.Save_Folder_Name, all in Shift_JIS.
 * Client folders under USER_DATA hold UserData.csv, and job subfolders named code_name hold
 * MeasData.csv, CorrectData.csv, CheckMemory.csv and WaveColor.csv; measurement CSVs go to a
 * separate forward folder. Measurement files are parsed by fixed row positions, and the IVH2000
 * writer lays its rows out at the indexes the reader expects. The check-mark and color files pair
 * line i with item i of the measurement list, so the list order must match between write and read.
 * Every public method catches all exceptions and returns silently, with false, or with a partial
 * result.
 */
using System;
using System.Collections.Generic;
using System.IO;                                    //FileStream StreamReader StreamWriter ファイルに書き込み 
using System.Linq;
using System.Text;
using System.Collections;                           //ArrayClass

namespace ALSAFEN
{

    /// <summary>
    /// FileRW holds no state of its own; every path comes from Global fields or arguments and all
    /// members are static, so the Global selections must be set before the methods that use them
    /// are called.
    /// </summary>
    class FileRW
    {

        /// <summary>
        /// Writes the eleven correction values one per line into CorrectData.csv of the currently
        /// selected job, replacing any existing file; the line order is the one Correct_Read
        /// indexes, so the two lists must change together. The job folder is not created here, so
        /// when it is missing the StreamWriter constructor throws and the catch drops the write
        /// without any sign.
        /// </summary>
        public static void Correct_Write(ClassCorrect data)
        {
            StreamWriter sw;
            try
            {
                string write_path = Global.Save_Folder_Name + @"\USER_DATA\"
                                        + Global.Current_Select_User + @"\"
                                        + Global.Current_Select_JobCode + "_"
                                        + Global.Current_Select_JobName + @"\CorrectData.csv";
                using (sw = new StreamWriter(write_path, false, Encoding.GetEncoding("shift_jis")))
                {
                    sw.WriteLine(data.Alpha);
                    sw.WriteLine(data.Parallel);
                    sw.WriteLine(data.Isc);
                    sw.WriteLine(data.Beta);
                    sw.WriteLine(data.Series);
                    sw.WriteLine(data.Voc);
                    sw.WriteLine(data.Rs);
                    sw.WriteLine(data.K);
                    sw.WriteLine(data.PmRt);
                    sw.WriteLine(data.PmJdg);
                    sw.WriteLine(data.FfJdg);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills data only when CorrectData.csv has exactly 11 lines, as Correct_Write produces;
        /// otherwise, or when the file cannot be opened, data keeps the values of a fresh
        /// ClassCorrect. return_val is never changed, so the result is true in every case and does
        /// not show whether values were loaded.
        /// </summary>
        public static bool Correct_Read(out ClassCorrect data)
        {
            bool return_val = true;
            // data is assigned before the try because an out parameter must be set on every path,
            // including the one that ends in the catch.
            data = new ClassCorrect();
            
            try
            {
                string read_str = "";
                string read_path = Global.Save_Folder_Name + @"\USER_DATA\"
                                        + Global.Current_Select_User + @"\"
                                        + Global.Current_Select_JobCode + "_"
                                        + Global.Current_Select_JobName + @"\CorrectData.csv";
                List<string> read_buf = new List<string>();

                using (StreamReader sr = new StreamReader(read_path, Encoding.GetEncoding("shift_jis")))
                {
                    while ((read_str = sr.ReadLine()) != null)
                    {
                        read_buf.Add(read_str);
                    }

                    // A file with 10 or 12 lines is not indexed at all and leaves data untouched.
                    if (read_buf.Count == 11)
                    {
                        data.Alpha = read_buf[0];
                        data.Parallel = read_buf[1];
                        data.Isc = read_buf[2];
                        data.Beta = read_buf[3];
                        data.Series = read_buf[4];
                        data.Voc = read_buf[5];
                        data.Rs = read_buf[6];
                        data.K = read_buf[7];
                        data.PmRt = read_buf[8];
                        data.PmJdg = read_buf[9];
                        data.FfJdg = read_buf[10];
                    }

                }
            }
            catch
            {

            }
            return return_val;
        }


        /// <summary>
        /// Copies every file under src_path, subfolders included, into one flat forward folder,
        /// overwriting files of the same name. Only the file name is kept, so two files with the
        /// same name in different subfolders land on the same destination and the one copied later
        /// wins. The loading form advances once per file; an exception stops the loop, leaves the
        /// files already copied in place and is swallowed, and finally disposes the form on every
        /// path.
        /// </summary>
        public static void Measure_Data_Transfer(string src_path)
        {
            FrmLoading FrmLoading = new FrmLoading();

            try
            {
                FrmLoading.Show();
                // No separator is inserted between the two parts, so any separator has to come
                // from the Global values themselves.
                string file_path = Global.Save_Folder_Name + Global.Forward_Folder_Name;
                if (Directory.Exists(file_path) == false)
                {
                    Directory.CreateDirectory(file_path);
                }

                string[] files = Directory.GetFiles(src_path, "*", SearchOption.AllDirectories);
                foreach (var file_source in files)
                {
                    var file_dest = file_path + "\\" + Path.GetFileName(file_source);
                    System.IO.File.Copy(file_source, file_dest, true);

                    FrmLoading.ProgressBar_Update();
                }
            }
            catch
            {
            }
            finally
            {
                FrmLoading.Dispose();
            }
        }


        /// <summary>
        /// Deletes CheckMemory.csv of the given job. File.Delete does not throw when the file is
        /// absent, so a missing file still returns true; false comes only from errors such as a
        /// missing folder, an invalid path or a locked file.
        /// </summary>
        public static bool CheckMark_Data_Delete(string user, string job_code, string job_name)
        {
            bool return_val = false;

            try
            {
                File.Delete(Global.Save_Folder_Name + @"\USER_DATA\"
                                       + user + @"\"
                                       + job_code + "_"
                                       + job_name + @"\CheckMemory.csv");
                return_val = true;

            }
            catch
            {
            }
            return return_val;
        }

        /// <summary>
        /// Same as CheckMark_Data_Delete but for a full path given by the caller; a missing file
        /// also returns true.
        /// </summary>
        public static bool Measure_Data_Delete(string file_name)
        {
            bool return_val = false;

            try
            {
                File.Delete(file_name);
                return_val = true;

            }
            catch
            {
            }
            return return_val;
        }

        /// <summary>
        /// Strips slashes and colons so a date or time string can be used in a file name, for
        /// example 12:34:56 becomes 123456. A null argument throws, which the caller's catch turns
        /// into false.
        /// </summary>
        private static string DateTime_String_Convert(string datetime_string)
        {
            return datetime_string.Replace("/", "").Replace(":", "");
        }

        /// <summary>
        /// Writes one IVH2000-layout CSV per item into the forward folder, named date_time_code.csv
        /// with separators removed, overwriting a file of the same name. Rows sit at the fixed
        /// positions Measure_Data_Read indexes: version at row 0, memo label at 4, FF at 17, rated
        /// capacity at 32, PMax label at 38, internal resistance at 46, the wave header at 48 and
        /// points from 49, so the reader applies no row shift to these files. An empty list returns
        /// false, since return_val is only set inside the loop.
        /// </summary>
        public static bool IVH2000_Measure_Data_Write(List<ClassMeasureList> measure_data_list)
        {
            bool return_val = false;
            string write_str;
            StreamWriter sw;

            try
            {
                string file_path = Global.Save_Folder_Name + Global.Forward_Folder_Name;
                if (Directory.Exists(file_path) == false)
                {
                    Directory.CreateDirectory(file_path);
                }

                foreach (ClassMeasureList measure_data in measure_data_list)
                {
                    string file_name = DateTime_String_Convert(measure_data.MeasDate) + "_"
                                        + DateTime_String_Convert(measure_data.MeasTime) + "_"
                                        + measure_data.Code + ".csv";

                    using (sw = new StreamWriter(file_path + "\\" + file_name, false, Encoding.GetEncoding("shift_jis")))
                    {
                        // Each row is label,value; the reader keeps only the text between the
                        // first and second comma, so a value containing a comma is cut there when
                        // read back.
                        sw.WriteLine("VER" + "," + measure_data.Version);
                        sw.WriteLine("現場コード" + "," + measure_data.Code);
                        sw.WriteLine("年月日" + "," + measure_data.MeasDate);
                        sw.WriteLine("時分秒" + "," + measure_data.MeasTime);
                        // The memo row carries only its label here; Memo_Data_Write fills the
                        // value later by rewriting row 4.
                        sw.WriteLine("測定メモ" + ",");
                        sw.WriteLine("最大動作電圧(V)" + "," + measure_data.Raw_Data.MaxVlt);
                        sw.WriteLine("最大動作電流(A)" + "," + measure_data.Raw_Data.MaxCur);
                        sw.WriteLine("" + ",");
                        sw.WriteLine("セル温度(℃)" + "," + measure_data.TempCell);
                        sw.WriteLine("" + ",");
                        sw.WriteLine("日射計選択" + ",");
                        sw.WriteLine("E 日射強度(W/㎡)" + "," + measure_data.MeasE);
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("Pm(W)" + "," + measure_data.Raw_Data.MeasPow);
                        sw.WriteLine("Voc(V)" + "," + measure_data.Raw_Data.Voc_V);
                        sw.WriteLine("Isc(A)" + "," + measure_data.Raw_Data.Isc_I);
                        sw.WriteLine("FF" + "," + measure_data.Raw_Data.FF);
                        // These fourteen placeholder rows fill indexes 18 to 31 so that the
                        // rated-capacity row lands at 32; adding or removing one moves every later
                        // index the reader uses.
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("定格(Kw)" + "," + measure_data.RatedCapacity);
                        sw.WriteLine("十分閾値" + "," + measure_data.ThresholdOK);
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("判定結果" + "," + measure_data.DataJudge);
                        sw.WriteLine("PMax判定値" + ",");
                        // Seven placeholder rows fill indexes 39 to 45 so that the
                        // internal-resistance label lands at row 46.
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("" + ",");
                        sw.WriteLine("内部抵抗" + "," + measure_data.Resist);
                        sw.WriteLine("" + ",");
                        sw.WriteLine("番号" + "," + "電圧(V)" + "," + "電流(A)");

                        // Writes IVH_2000_WAVE_DATA_SIZE points as i,voltage,current; for a
                        // version other than IVH2020 the reader reads the same count starting at
                        // row 49.
                        for (int i = 0; i < Global.IVH_2000_WAVE_DATA_SIZE; i++)
                        {
                            write_str = i.ToString() + "," + measure_data.Raw_Data.WaveData_Volgate[i] + "," + measure_data.Raw_Data.WaveData_Current[i];
                            sw.WriteLine(write_str);
                        }


                    }

                    // Set after every file written; a later failure sets it back to false.
                    return_val = true;
                }
            }

            catch
            {
                return_val = false;
            }
            return return_val;
        }

        public static void Client_Data_Read()
        {
            string[] files;
            string search_path = Global.Save_Folder_Name + Global.User_Folder_Name;
            string fol_full_path;

            try
            {
                Global.Client_List.Clear();
                files = Directory.GetDirectories(search_path, "*");

                foreach (string fol in files)
                {
                    fol_full_path = fol + @"\UserData.csv";
                    if (File.Exists(fol_full_path))
                    {
                        string read_str = "";
                        List<string> read_buf = new List<string>();

                        using (StreamReader sr = new StreamReader(fol_full_path, Encoding.GetEncoding("shift_jis")))
                        {
                            while ((read_str = sr.ReadLine()) != null)
                            {
                                read_buf.Add(read_str);
                            }
                            ClassClient client_data = new ClassClient();
                            client_data.Code = read_buf[0];
                            client_data.Name = read_buf[1];
                            client_data.Kana = read_buf[2];
                            client_data.Site = read_buf[3];
                            client_data.PostCode = read_buf[4];
                            client_data.Address = read_buf[5];
                            client_data.Tel = read_buf[6];
                            client_data.Date = read_buf[9];

                            Global.Client_List.Add(client_data);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets CheckMark by line position: line i sets measure_data_list[i], so the list must be
        /// in the order Global.Measure_List had when CheckMark_Data_Write ran. Only the exact text
        /// True gives true; any other line, lower-case true included, gives false. More lines than
        /// items throw on the index and the catch keeps the marks already set; fewer lines leave
        /// the remaining items unchanged, and a missing file changes nothing.
        /// </summary>
        public static void CheckMark_Data_Read(string user, string job_code, string job_name, ref List<ClassMeasureList> measure_data_list)
        {
            try
            {
                string read_path = Global.Save_Folder_Name + @"\USER_DATA\"
                                       + user + @"\"
                                       + job_code + "_"
                                       + job_name + @"\CheckMemory.csv";

                string read_str = "";
                using (StreamReader sr = new StreamReader(read_path, Encoding.GetEncoding("shift_jis")))
                {
                    int i = 0;
                    while ((read_str = sr.ReadLine()) != null)
                    {
                        if (read_str == "True")
                        {
                            measure_data_list[i].CheckMark = true;
                        }
                        else
                        {
                            measure_data_list[i].CheckMark = false;
                        }
                        i++;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Overwrites CheckMemory.csv with one True or False line per item of Global.Measure_List
        /// in list order; the job folder must already exist or the write is silently dropped.
        /// </summary>
        public static void CheckMark_Data_Write(string user, string job_code, string job_name)
        {
            StreamWriter sw;
            try
            {
                string write_path = Global.Save_Folder_Name + @"\USER_DATA\"
                                       + user + @"\"
                                       + job_code + "_"
                                       + job_name + @"\CheckMemory.csv";
                using (sw = new StreamWriter(write_path, false, Encoding.GetEncoding("shift_jis")))
                {
                    //Checkを書き込み(基本データに書き込んでいると測定者の情報を書きこんでしまうので、履歴の時か必要なので、）
                    foreach (var data in Global.Measure_List)
                    {
                        if (data.CheckMark)
                        {
                            sw.WriteLine("True");
                        }
                        else
                        {
                            sw.WriteLine("False");
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets the two wave colors of measure_data_list[i] from line i, with the same position
        /// rule as the check marks. Red and Blue are set first, so a line that does not split into
        /// exactly two fields resets that item to these defaults. Items past the last line keep
        /// their colors; extra lines throw and the catch keeps what was already set.
        /// </summary>
        public static void WaveColor_Data_Read(string user, string job_code, string job_name, ref List<ClassMeasureList> measure_data_list)
        {
            try
            {
                string read_path = Global.Save_Folder_Name + @"\USER_DATA\"
                                       + user + @"\"
                                       + job_code + "_"
                                       + job_name + @"\WaveColor.csv";

                string read_str = "";
                using (StreamReader sr = new StreamReader(read_path, Encoding.GetEncoding("shift_jis")))
                {
                    int i = 0;
                    while ((read_str = sr.ReadLine()) != null)
                    {
                        string[] data = read_str.Split(',');
                        measure_data_list[i].Wave_PV_Color = System.Drawing.Color.Red;
                        measure_data_list[i].Wave_IV_Color = System.Drawing.Color.Blue;

                        if (data.Length == 2)
                        {
                            // Field 0 is the PV color and field 1 the IV color, the order
                            // WaveColor_Data_Write uses.
                            measure_data_list[i].Wave_PV_Color = Program.Int_Translate_To_Color(data[0]);
                            measure_data_list[i].Wave_IV_Color = Program.Int_Translate_To_Color(data[1]);
                        }
                        i++;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Overwrites WaveColor.csv with one pv,iv line per item of Global.Measure_List in list
        /// order, which WaveColor_Data_Read maps back by position.
        /// </summary>
        public static void WaveColor_Data_Write(string user, string job_code, string job_name)
        {
            StreamWriter sw;
            try
            {
                string write_path = Global.Save_Folder_Name + @"\USER_DATA\"
                                       + user + @"\"
                                       + job_code + "_"
                                       + job_name + @"\WaveColor.csv";
                using (sw = new StreamWriter(write_path, false, Encoding.GetEncoding("shift_jis")))
                {
                    foreach (var data in Global.Measure_List)
                    {
                        sw.WriteLine(Program.Color_Translate_To_Int(data.Wave_PV_Color) + "," + Program.Color_Translate_To_Int(data.Wave_IV_Color));
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Lists the job folders of one user whose names contain an underscore. The job code is the
        /// text before the first underscore, so folder 12_A_B gives code 12, while the job name
        /// comes from the first line of its MeasData.csv, where History_Data_Write puts it. A
        /// folder without MeasData.csv throws, ending the loop and skipping the sort, so the caller
        /// gets the jobs read so far; when the sort runs, code 2 comes before 10.
        /// </summary>
        public static List<ClassHistory> History_Data_Read(string user)
        {
            List<ClassHistory> return_history = new List<ClassHistory>();
            string search_path;

            try
            {
                search_path = Global.Save_Folder_Name + @"\USER_DATA\" + user;
                string[] files = Directory.GetDirectories(search_path, "*_*");
                
                foreach (string fol in files)
                {
                    string read_str = "";
                    List<string> read_buf = new List<string>();

                    using (StreamReader sr = new StreamReader(fol + @"\MeasData.csv", Encoding.GetEncoding("shift_jis")))
                    {
                        while ((read_str = sr.ReadLine()) != null)
                        {
                            read_buf.Add(read_str);
                        }
                        ClassHistory client_data = new ClassHistory();
                        string[] file_name = Path.GetFileName(fol).Split('_');
                        client_data.JobCode = file_name[0];
                        client_data.JobName = read_buf[0];

                        return_history.Add(client_data);
                    }
                }
                // Job codes are sorted as integers. A code that is not a number throws here, and
                // the list is then returned unsorted, in folder order.
                return_history = return_history.OrderBy(a => int.Parse(a.JobCode)).ToList();
            }
            catch
            {

            }
            return return_history;
        }

        /// <summary>
        /// Lets the user pick a source folder and copies its files with Measure_Data_Transfer. The
        /// dialog starts on the desktop unless a removable drive is present; each removable drive
        /// overwrites path in turn, so with several the last in GetDrives order wins. Returns true
        /// whenever the dialog closes with OK, even if copying then failed, because
        /// Measure_Data_Transfer swallows its own errors; cancel returns false.
        /// </summary>
        public static bool IVH2020_Transfer()
        {
            bool return_val = false;
            try
            {
                var path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                foreach (var d in System.IO.DriveInfo.GetDrives())
                {
                    if (d.DriveType == System.IO.DriveType.Removable)
                    {
                        // d.Name already ends in a separator, so a drive E:\ gives E:\data.
                        path = d.Name + "data";
                    }
                }

                using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
                {                    
                    fbd.Description = "フォルダを指定してください。";
                    fbd.ShowNewFolderButton = false;
                    fbd.SelectedPath = path;

                    if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Measure_Data_Transfer(fbd.SelectedPath);
                        return_val = true;
                    }
                }
            }
            catch
            {
            }
            return return_val;
        }

        /// <summary>
        /// Orders two files by Name with String.Compare, which is culture-sensitive and
        /// case-sensitive, returning negative, zero or positive in the shape of a Comparison of
        /// FileInfo.
        /// </summary>
        static int CompareFileName(System.IO.FileInfo fileX, System.IO.FileInfo fileY)
        {
            return String.Compare(fileX.Name, fileY.Name);
        }

        /// <summary>
        /// Parses every file under file_path whose name without extension contains four digits, a
        /// hyphen, two digits, a hyphen and two digits. The regex is not anchored, so the pattern
        /// may sit anywhere in the name, and the extension is not checked. Measure_Data_Read
        /// catches its own errors and still returns an object, so a bad file yields a partly filled
        /// entry instead of ending the loop; only an enumeration error stops the list early.
        /// </summary>
        public static List<ClassMeasureList> Measure_Data_All_Read(string file_path)
        {
            List<ClassMeasureList> return_data = new List<ClassMeasureList>();
            try
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(file_path);
                // Files are ordered by name alone across all subfolders; OrderBy is stable, so
                // files sharing a name keep their enumeration order.
                foreach (System.IO.FileInfo f in di.EnumerateFiles("*", System.IO.SearchOption.AllDirectories).OrderBy(name => name.Name))
                {
                    string sTgtFileName = f.FullName;

                    if (System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileNameWithoutExtension(sTgtFileName), "[0-9]{4}-[0-9]{2}-[0-9]{2}"))
                    {
                        return_data.Add(Measure_Data_Read(sTgtFileName));
                    }
                }
            }
            catch
            {
            }
            return return_data;
        }

        /// <summary>
        /// Returns the second comma field: Pm(W),123.4 gives 123.4 and a label-only row FF, gives
        /// an empty string. An empty row returns empty, but a non-empty row with no comma throws
        /// IndexOutOfRangeException, which the callers' catch blocks absorb. Text after a second
        /// comma is dropped.
        /// </summary>
        private static string Measure_Result_Data_Split(string org_data)
        {
            string return_val = "";
            string[] buf = org_data.Split(',');

            if (org_data.Length > 0)
            {
                return_val = buf[1];
            }
            return return_val;
        }

        /// <summary>
        /// Parses one measurement CSV whose rows sit at fixed positions; row_offset shifts every
        /// later row index when an older layout lacks a row. Any exception leaves the fields read
        /// so far and returns the partly filled object.
        /// </summary>
        private static ClassMeasureList Measure_Data_Read(string file_name)
        {
            ClassMeasureList measure_list = new ClassMeasureList();
            try
            {
                string read_str = "";
                // row_offset starts at 0 for the full layout and only decreases as rows are found
                // missing; every later fixed index is added to it.
                int row_offset = 0;
                List<string> read_buf = new List<string>();

                measure_list.FileName = file_name;
                using (StreamReader sr = new StreamReader(file_name, Encoding.GetEncoding("shift_jis")))
                {
                    while ((read_str = sr.ReadLine()) != null)
                    {
                        read_buf.Add(read_str);
                    }
                }
                measure_list.Version = Measure_Result_Data_Split(read_buf[0]);

                measure_list.Code = Measure_Result_Data_Split(read_buf[1]);

                // 12-3-7 gives number 12, group 3 and serial 7; 12-3 leaves serial empty; a code
                // with no hyphen leaves all three empty.
                string[] codes = measure_list.Code.Split('-');
                string number = "";
                string group = "";
                string serial = "";

                if (codes.Length >= 2)
                {
                    number = codes[0];
                    group = codes[1];
                    if (codes.Length >= 3)
                    {
                        serial = codes[2];
                    }
                }

                measure_list.Number = number;
                measure_list.Group = group;
                measure_list.Serial = serial;

                measure_list.MeasDate = Measure_Result_Data_Split(read_buf[2]);
                measure_list.MeasTime = Measure_Result_Data_Split(read_buf[3]);
                // For versions other than IVH2020 the file may lack the memo row; without one of
                // the two labels in row 4 the memo is empty and MaxVlt is read from row 4, with
                // every later row moved up by one.
                if (measure_list.Version != Global.MEASURE_DATA_VERSION_IVH2020)
                {
                    //一班仕様書では、この項目はなかったので一を引く
                    string[] Memo_Check = read_buf[4].Split(',');
                    if (Memo_Check.Length > 0)
                    {
                        if ((Memo_Check[0] != "測定メモ") && (Memo_Check[0] != "計測位置"))
                        {
                            row_offset += -1;
                            measure_list.MeasMemo = "";
                        }
                        else
                        {
                            measure_list.MeasMemo = Measure_Result_Data_Split(read_buf[4]);
                        }
                    }
                }
                else
                {
                    measure_list.MeasMemo = Measure_Result_Data_Split(read_buf[4]);
                }



                // Rows 7, 9, 10, 12 and 13 are never read; they hold placeholders or labels
                // without a value used here.
                measure_list.Raw_Data.MaxVlt = Measure_Result_Data_Split(read_buf[5 + row_offset]);

                measure_list.Raw_Data.MaxCur = Measure_Result_Data_Split(read_buf[6 + row_offset]);

                measure_list.TempCell = Measure_Result_Data_Split(read_buf[8 + row_offset]);

                measure_list.MeasE = Measure_Result_Data_Split(read_buf[11 + row_offset]);

                measure_list.Raw_Data.MeasPow = Measure_Result_Data_Split(read_buf[14 + row_offset]);

                measure_list.Raw_Data.Voc_V = Measure_Result_Data_Split(read_buf[15 + row_offset]);

                measure_list.Raw_Data.Isc_I = Measure_Result_Data_Split(read_buf[16 + row_offset]);

                // The FF probe uses 17 + row_offset after the memo shift, so the two shifts add up
                // before the row is tested.
                bool FF_Check = true;
                //一班仕様書では、この項目はなかったので一を引く
                if (measure_list.Version != Global.MEASURE_DATA_VERSION_IVH2020)
                {
                    // Example: with neither memo nor FF rows this probe reads row 16, finds the
                    // Isc row instead of FF, and the offset becomes -2, so rated capacity is then
                    // read from row 30.
                    string[] FF_Check_buf = read_buf[17 + row_offset].Split(',');
                    if (FF_Check_buf.Length > 0)
                    {
                        if (FF_Check_buf[0] != "FF")
                        {
                            FF_Check = false;
                            row_offset += -1;
                        }
                    }
                }
                if (FF_Check)
                {
                    measure_list.Raw_Data.FF = Measure_Result_Data_Split(read_buf[17 + row_offset]);
                }
                else
                {
                    measure_list.Raw_Data.FF = "";
                }

                //一班仕様書では、この項目はなかったので一を引く
                if (measure_list.Version != Global.MEASURE_DATA_VERSION_IVH2020)
                {
                    // Only IVH2020 files carry this value, at row 19; every other version gets
                    // SOLAR_CHANGE_OFF.
                    measure_list.Solar_Change = Global.SOLAR_CHANGE_OFF;
                }
                else
                {
                    measure_list.Solar_Change = Measure_Result_Data_Split(read_buf[19 + row_offset]);
                } 

                // A version that does not parse as a number counts as 0.0 in the threshold test
                // below.
                double double_version;
                if (!double.TryParse(measure_list.Version, out double_version))
                {
                    double_version = 0.0f;
                }

                // RatedCapacity starts as the raw row text and is replaced by a computed value
                // only when the version reaches the threshold. For non-IVH2020 files the value is
                // divided by 1000, so 5500 becomes 5.000 formatted 5.500; for IVH2020 it is
                // multiplied by the series and parallel counts and divided by 1000, so 250, 10 and
                // 2 give 5.000. Any unparsable input counts as 0 and yields 0.000; below the
                // threshold the raw text stays.
                measure_list.RatedCapacity = Measure_Result_Data_Split(read_buf[32 + row_offset]);
                if (double_version >= Global.MEASURE_DATA_VERSION_CHECK_OLD_IVH2000)
                {
                    double d_data;
                    if (!double.TryParse(measure_list.RatedCapacity, out d_data))
                    {
                        d_data = 0.0f;
                    }

                    double DataOk = 0.0f;

                    if (measure_list.Version != Global.MEASURE_DATA_VERSION_IVH2020)
                    {
                        DataOk = d_data / 1000;
                    }
                    else
                    {
                        measure_list.SeriesNum = Measure_Result_Data_Split(read_buf[28 + row_offset]);
                        measure_list.ParallelNum = Measure_Result_Data_Split(read_buf[29 + row_offset]);
                        double d_series;
                        if (!double.TryParse(measure_list.SeriesNum, out d_series))
                        {
                            d_series = 0.0f;
                        }
                        double d_parallel;
                        if (!double.TryParse(measure_list.ParallelNum, out d_parallel))
                        {
                            d_parallel = 0.0f;
                        }
                        DataOk = d_data * d_series * d_parallel / 1000;


                    }
                    measure_list.RatedCapacity = DataOk.ToString("0.000");
                
                

                }

                // These five values are read before the PMax check, so the PMax shift moves only
                // the resistance and wave rows, not these.
                measure_list.Correct = Measure_Result_Data_Split(read_buf[31 + row_offset]);

                measure_list.ThresholdOK = Measure_Result_Data_Split(read_buf[33 + row_offset]);

                measure_list.ThresholdNG = Measure_Result_Data_Split(read_buf[34 + row_offset]);

                measure_list.ThresholdFF = Measure_Result_Data_Split(read_buf[40 + row_offset]);

                measure_list.DataJudge = Measure_Result_Data_Split(read_buf[37 + row_offset]);

                //一班仕様書では、この項目はなかったので一を引いて、5-1を入れる
                if (measure_list.Version != Global.MEASURE_DATA_VERSION_IVH2020)
                {
                    // Without the PMax label the offset drops by four more; a file lacking memo,
                    // FF and PMax rows reaches offset -6, so the resistance probe reads row 40.
                    string[] pmax_buf = read_buf[38 + row_offset].Split(',');
                    if (pmax_buf.Length > 0)
                    {
                        if (pmax_buf[0] != "PMax判定値")
                        {
                            row_offset += -4;
                        }
                    }
                }

                bool resist_check = true;
                int Resist_View_Flag = 0;

                //一班仕様書では、この項目はなかったので中の内部抵抗を表示をしない、一を引く
                if (measure_list.Version != Global.MEASURE_DATA_VERSION_IVH2020)
                {
                    // When the resistance row is missing the offset is left alone and
                    // Resist_View_Flag lowers only the wave start by one.
                    string[] resist_buf = read_buf[46 + row_offset].Split(',');
                    if (resist_buf.Length > 0)
                    {
                        if (resist_buf[0] != "内部抵抗")
                        {
                            resist_check = false;
                            Resist_View_Flag = -1;
                        }
                    }
                }

                // Resistance text that is not a number is kept as is; a value above
                // Global.RESIST_OVER shows as >999; otherwise it is rounded to a whole number, so
                // 12.6 gives 13.
                if (resist_check)
                {
                    string temp_resist = Measure_Result_Data_Split(read_buf[46 + row_offset]);
                    double d_resist;
                    if (!double.TryParse(temp_resist, out d_resist))
                    {
                        measure_list.Resist = temp_resist;
                    }
                    else if (d_resist > Global.RESIST_OVER)
                    {
                        measure_list.Resist = ">999";
                    }
                    else
                    {
                        measure_list.Resist = d_resist.ToString("0"); ;
                    }
                }
                else
                {
                    measure_list.Resist = "";

                }

                // The point count depends only on whether the version equals IVH2020, not on how
                // many rows the file has.
                if (measure_list.Version == Global.MEASURE_DATA_VERSION_IVH2020)
                {
                    measure_list.Wave_Count = Global.WAVE_DATA_SIZE;
                }
                else
                {
                    measure_list.Wave_Count = Global.IVH_2000_WAVE_DATA_SIZE;
                }

                double watt = 0.0f;
                for (int data_i = 0; data_i < measure_list.Wave_Count; data_i++)
                {
                    // Wave rows start at 49 plus both shifts; with offset -6 and flag -1 the first
                    // point is row 42. A row with a single field leaves that point's earlier
                    // voltage and current strings in place.
                    string[] buf = read_buf[49 + data_i + row_offset + Resist_View_Flag].Split(',');
                    if (buf.Length > 1)
                    {
                        measure_list.Raw_Data.WaveData_Volgate[data_i] = buf[1];
                        measure_list.Raw_Data.WaveData_Current[data_i] = buf[2];
                    }
                    double volgate_d;
                    if (!double.TryParse(measure_list.Raw_Data.WaveData_Volgate[data_i], out volgate_d))
                    {
                        volgate_d = 0.0f;
                    }

                    double current_d;
                    if (!double.TryParse(measure_list.Raw_Data.WaveData_Current[data_i], out current_d))
                    {
                        current_d = 0.0f;
                    }

                    // Power per point is voltage times current with one decimal: 30.2 and 8.1 give
                    // 244.6; an unparsable value counts as 0 and gives 0.0.
                    watt = volgate_d * current_d;
                    measure_list.Raw_Data.WaveData_Wattage[data_i] = watt.ToString("0.0");
                }

            }
            catch
            {

            }
            return measure_list;
        }

        /// <summary>
        /// Replaces the memo value in row 4 of the measurement file at write_list.FileName, keeping
        /// that row's label and copying every other row unchanged. The whole file is read and the
        /// reader closed before the writer opens the same path, because the writer truncates it.
        /// For non-IVH2020 files without a memo label in row 4 nothing is written, yet true is
        /// still returned; false comes only from an exception such as a missing file.
        /// </summary>
        public static bool Memo_Data_Write(ClassMeasureList write_list)
        {
            bool return_val = false;
            try
            {
                string read_str = "";
                List<string> read_buf = new List<string>();
                StreamReader sr;
                string read_path = write_list.FileName;

                using (sr = new StreamReader(read_path, Encoding.GetEncoding("shift_jis")))
                {
                    while ((read_str = sr.ReadLine()) != null)
                    {
                        read_buf.Add(read_str);
                    }

                }
                bool Check_Page = true;
                if (Measure_Result_Data_Split(read_buf[0]) != Global.MEASURE_DATA_VERSION_IVH2020)
                {
                    string[] Memo_Check = read_buf[4].Split(',');
                    if (Memo_Check.Length > 0)
                    {
                        if ((Memo_Check[0] != "測定メモ") && (Memo_Check[0] != "計測位置"))
                        {
                            Check_Page = false;
                        }
                    }
                }

                if (Check_Page)
                {
                    string write_str;
                    StreamWriter sw;
                    using (sw = new StreamWriter(read_path, false, Encoding.GetEncoding("shift_jis")))
                    {
                        for (int i = 0; i < read_buf.Count; i++)
                        {
                            if (i == 4)
                            {
                                string[] Memo_Check = read_buf[4].Split(',');
                                string Memo_msg = "";
                                if (Memo_Check.Length > 0)
                                {
                                    Memo_msg = Memo_Check[0];
                                }
                                // A memo containing a comma adds a field to this row, and on the
                                // next read Measure_Result_Data_Split returns only the text before
                                // that comma.
                                write_str = Memo_msg + "," + write_list.MeasMemo;
                                sw.WriteLine(write_str);
                            }
                            else
                            {
                                sw.WriteLine(read_buf[i]);
                            }
                        }
                    }
                }

                return_val = true;
            }
            catch
            {

            }
            return return_val;
        }

        /// <summary>
        /// Creates the client folder when needed and overwrites its UserData.csv with seven client
        /// fields, two empty lines and the current date as yyyy/MM/dd, the ten-line layout
        /// Client_Data_Read indexes.
        /// </summary>
        public static void Client_Data_Save(string save_folder_name, ClassClient client)
        {
            StreamWriter sw;
            try
            {
                string file_path = Global.Save_Folder_Name + @"\USER_DATA\" + save_folder_name;
                if (Directory.Exists(file_path) == false)
                {
                    Directory.CreateDirectory(file_path);
                }
                using (sw = new StreamWriter(file_path + @"\UserData.csv", false, Encoding.GetEncoding("shift_jis")))
                {
                    sw.WriteLine(client.Code);
                    sw.WriteLine(client.Name);
                    sw.WriteLine(client.Kana);
                    sw.WriteLine(client.Site);
                    sw.WriteLine(client.PostCode);
                    sw.WriteLine(client.Address);
                    sw.WriteLine(client.Tel);
                    // These two empty lines fill indexes 7 and 8 so that the date lands at index
                    // 9, where Client_Data_Read reads it.
                    sw.WriteLine();
                    sw.WriteLine();
                    DateTime dt = DateTime.Now;
                    sw.WriteLine(dt.ToString("yyyy/MM/dd"));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renames a client folder under USER_DATA. A missing source shows an error box and
        /// returns; other failures, such as an existing target folder, are swallowed with no
        /// message.
        /// </summary>
        public static void Client_Folder_Name_Rename(string old_folder_name, string new_folder_name)
        {
            try
            {
                string file_path = Global.Save_Folder_Name + @"\USER_DATA\" + old_folder_name;
                string new_file_path = Global.Save_Folder_Name + @"\USER_DATA\" + new_folder_name;
                if (Directory.Exists(file_path) == false)
                {
                    System.Windows.Forms.MessageBox.Show("編集元のフォルダが存在しません",
                                   "エラー",
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                Directory.Move(file_path, new_file_path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renames a job folder inside a user folder, with the same error handling as the client
        /// rename. History_Data_Read takes the job code from the folder name, so a new name without
        /// an underscore no longer matches *_* and drops out of the history list.
        /// </summary>
        public static void History_Folder_Name_Rename(string user, string old_folder_name, string new_folder_name)
        {
            try
            {
                string file_path = Global.Save_Folder_Name + @"\USER_DATA\" + user + "\\" + old_folder_name;
                string new_file_path = Global.Save_Folder_Name + @"\USER_DATA\" + user + "\\" + new_folder_name;
                if (Directory.Exists(file_path) == false)
                {
                    System.Windows.Forms.MessageBox.Show("編集元のフォルダが存在しません",
                                   "エラー",
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                Directory.Move(file_path, new_file_path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the job folder code_name when needed and overwrites its MeasData.csv with the
        /// job name, the current date as yyyy/MM/dd and eight empty lines; History_Data_Read takes
        /// the job name from the first line. The folder name has to match the one the check-mark,
        /// color and correction methods build from the same parts.
        /// </summary>
        public static void History_Data_Write(string client_name, string job_code, string job_name)
        {
            try
            {
                string file_path = Global.Save_Folder_Name + @"\USER_DATA\" + client_name + @"\" + job_code.ToString()+ "_" + job_name;

                if (Directory.Exists(file_path) == false)
                {
                    Directory.CreateDirectory(file_path);
                }
                using (StreamWriter sw = new StreamWriter(file_path + @"\MeasData.csv", false, Encoding.GetEncoding("shift_jis")))
                {
                    sw.WriteLine(job_name);
                    DateTime dt = DateTime.Now;
                    sw.WriteLine(dt.ToString("yyyy/MM/dd"));
                    sw.WriteLine();
                    sw.WriteLine();
                    sw.WriteLine();
                    sw.WriteLine();
                    sw.WriteLine();
                    sw.WriteLine();
                    sw.WriteLine();
                    sw.WriteLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Overwrites MakerData.csv with an empty template: one empty line, then ten blocks of one
        /// empty line, five rows of five commas and three empty lines, then one more empty line, 92
        /// lines in all.
        /// </summary>
        public static void Maker_Data_Save(string save_folder_name)
        {
            StreamWriter sw;
            try
            {
                string file_path = Global.Save_Folder_Name + @"\USER_DATA\" + save_folder_name;
                if (Directory.Exists(file_path) == false)
                {
                    Directory.CreateDirectory(file_path);
                }

                using (sw = new StreamWriter(file_path + @"\MakerData.csv", false, Encoding.GetEncoding("shift_jis")))
                {
                    sw.WriteLine();
                    for (int i = 0; i < 10; i++)
                    {
                        sw.WriteLine();
                        for (int j = 0; j < 5; j++)
                        {
                            sw.WriteLine(",,,,,");
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            sw.WriteLine();
                        }
                    }
                    sw.WriteLine();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when check_path contains none of the characters GetInvalidFileNameChars
        /// reports. Path separators are among them, so a full path gives false, while an empty
        /// string gives true; a null argument throws, as nothing here catches it.
        /// </summary>
        public static bool Check_File_Name(string check_path)
        {
            bool return_val = false;
            char[] illegal = System.IO.Path.GetInvalidFileNameChars();
            if (check_path.IndexOfAny(illegal) < 0)
            {
                return_val = true;
            }
            return return_val;
        }


    }
}
