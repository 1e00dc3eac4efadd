using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ALSAFEN.Tests
{
    /// <summary>
    /// A save folder of its own for each test, with Global's selection reset, and the measurement
    /// files that the tests write.
    /// </summary>
    class TestData : IDisposable
    {
        public readonly string Save_Folder;

        public TestData()
        {
            Save_Folder = Path.Combine(Path.GetTempPath(), "alsafen_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Save_Folder);
            Global.Save_Folder_Name = Save_Folder;
            Global.Current_Select_User = "";
            Global.Correct_Enable_Flg = false;
            Global.Measure_List = new List<ClassMeasureList>();
            Global.Forward_List = new List<ClassMeasureList>();
        }

        public void Dispose()
        {
            Directory.Delete(Save_Folder, true);
        }

        /// <summary>
        /// A control of a form, by its name.
        /// </summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs the action while a timer answers each message box and closes each report that it
        /// opens; returns the kinds of window that it answered, in turn.
        /// </summary>
        public static List<string> Dialog_Answer(DialogResult answer, Action action)
        {
            var answered = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        answered.Add(form.GetType().Name);
                        form.DialogResult = answer;
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return answered;
        }

        /// <summary>
        /// A client with one job history, through the program's own writers; returns the history's folder.
        /// </summary>
        public string History_Make(string code, string name, string job_code, string job_name)
        {
            FileRW.Client_Data_Save(code + "_" + name, new ClassClient { Code = code, Name = name, Site = "サイト" });
            FileRW.History_Data_Write(code + "_" + name, job_code, job_name);
            return Path.Combine(Save_Folder, "USER_DATA", code + "_" + name, job_code + "_" + job_name);
        }

        /// <summary>
        /// A measurement file in the fixed row layout; an older file may lack the memo row, the FF
        /// row, the PMax block (rows 38 to 41) or the resistance row.
        /// </summary>
        public static void Measure_File_Write(string path, string version, string code, int points,
                                              bool memo = true, bool ff = true, bool pmax = true, bool resist = true)
        {
            var rows = new List<string> { "VER," + version, "現場コード," + code, "年月日,2026/12/01", "時分秒,10:00:00" };
            if (memo) rows.Add("測定メモ,メモ");
            rows.AddRange(new[] { "最大動作電圧(V),32.0", "最大動作電流(A),7.500", ",", "セル温度,45.0", ",", "日射計選択,",
                                  "日射強度,850", ",", ",", "Pm(W),240.00", "Voc(V),40.0", "Isc(A),8.000" });
            if (ff) rows.Add("FF,0.75");
            for (int i = 18; i <= 31; i++)
            {
                rows.Add(i == 19 ? "日射変動,1" : i == 28 ? "直列数,10" : i == 29 ? "並列数,2" : ",");
            }
            rows.AddRange(new[] { "定格,250", "十分閾値,80", "不足閾値,60", ",", ",", "判定結果,3" });
            if (pmax) rows.AddRange(new[] { "PMax判定値,", ",", "FF閾値,0.70", "," });
            rows.AddRange(new[] { ",", ",", ",", "," });
            if (resist) rows.Add("内部抵抗,12");
            rows.AddRange(new[] { ",", "番号,電圧(V),電流(A)" });
            for (int i = 0; i < points; i++)
            {
                rows.Add(i + "," + (i / 10.0).ToString("0.0") + "," + ((points - i) / 100.0).ToString("0.000"));
            }
            File.WriteAllLines(path, rows, Encoding.GetEncoding("shift_jis"));
        }
    }
}
