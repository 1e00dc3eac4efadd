/*
 * Drives FrmMain through its named controls and checks what reaches Global and the data folder.
 * Showing the form selects the first client and history found on disk and loads their
 * measurements. Text boxes are filled and buttons clicked as a user would, and dialogs are
 * answered through TestData.Dialog_Answer, which returns the names of the forms that opened.
 * Because Global is shared, each assertion reads the state the form left there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ALSAFEN.Tests
{
    public class FrmMainTests
    {
        static DataGridView Grid(Form form, string name)
        {
            return TestData.Find<DataGridView>(form, name);
        }

        static void Input(Form form, string name, string text)
        {
            TestData.Find<TextBox>(form, name).Text = text;
        }

        /// <summary>
        /// PerformClick runs the button's Click handlers just as a user click does, including any
        /// message boxes they open.
        /// </summary>
        static void Click(Form form, string name)
        {
            TestData.Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Showing the form selects the client 001_顧客A and its history without any input.
        /// </summary>
        [Fact]
        public void Choosing_Client_And_History_Shows_Its_Measurements_With_Saved_Marks_And_Colours()
        {
            using (var data = new TestData())
            {
                string history = data.History_Make("001", "顧客A", "1", "現場A");
                // File b is written before file a, yet the grid lists the serials in order 01, 02.
                TestData.Measure_File_Write(Path.Combine(history, "b_0001-01-02.csv"), "8.6", "0001-01-02", 120);
                TestData.Measure_File_Write(Path.Combine(history, "a_0001-01-01.csv"), "8.6", "0001-01-01", 120);
                File.WriteAllLines(Path.Combine(history, "CheckMemory.csv"), new[] { "False", "True" });
                // The first colour line sets the PV and IV colours of the first measurement. The
                // unreadable line x leaves the second measurement with the Blue IV colour.
                File.WriteAllLines(Path.Combine(history, "WaveColor.csv"), new[] { "255,65280", "x" });

                using (var form = new FrmMain())
                {
                    form.Show();
                    DataGridView dgv = Grid(form, "DgvMeasureList");

                    Assert.Equal("001_顧客A", Global.Current_Select_User);
                    Assert.Equal("サイト", Global.Current_Select_Client.Site);
                    Assert.Equal("現場A", Global.Current_Select_JobName);
                    Assert.Equal(2, dgv.Rows.Count);
                    Assert.Equal(new object[] { false, true }, new[] { dgv[0, 0].Value, dgv[0, 1].Value });
                    Assert.Equal("01", dgv[6, 0].Value);
                    Assert.Equal("02", dgv[6, 1].Value);
                    Assert.Equal(Color.FromArgb(255, 0, 0), Global.Measure_List[0].Wave_PV_Color);
                    Assert.Equal(Color.FromArgb(0, 255, 0), Global.Measure_List[0].Wave_IV_Color);
                    Assert.Equal(Color.Blue, Global.Measure_List[1].Wave_IV_Color);
                    // Ticking ChkPV adds one column, 21 to 22. Columns 1 and 2 then show each
                    // row's PV and IV colours as cell back colours.
                    Assert.Equal(21, dgv.Columns.Count);

                    ((CheckBox)form.Controls.Find("ChkPV", true)[0]).Checked = true;
                    Assert.Equal(22, dgv.Columns.Count);
                    Assert.Equal(Color.FromArgb(255, 0, 0), dgv[1, 0].Style.BackColor);
                    Assert.Equal(Color.FromArgb(0, 255, 0), dgv[2, 0].Style.BackColor);
                }
            }
        }
    
        /// <summary>
        /// Registering writes UserData.csv in Shift JIS: nine field lines in a fixed order with
        /// blanks for empty boxes, the day's date as yyyy/MM/dd on the tenth line, and a 92-line
        /// MakerData.csv. Editing the name moves the folder from 101_田中 to 101_佐藤 and keeps the
        /// history 1_現場A, which was added before the rename.
        /// </summary>
        [Fact]
        public void Registering_A_Client_Saves_It_And_Editing_Its_Name_Renames_Its_Folder_With_Its_Histories()
        {
            using (var data = new TestData())
            using (var form = new FrmMain())
            {
                form.Show();
                Input(form, "TxtCode", "101");
                Input(form, "TxtName", "田中");
                Input(form, "TxtSite", "第一サイト");
                Input(form, "TxtTel", "03-0000-0000");
                Click(form, "BtnClientAdd");

                string folder = Path.Combine(data.Save_Folder, "USER_DATA", "101_田中");
                string[] lines = File.ReadAllLines(Path.Combine(folder, "UserData.csv"), Encoding.GetEncoding("shift_jis"));
                Assert.Equal("101_田中", TestData.Find<ComboBox>(form, "CmbClient").Text);
                Assert.Equal(new[] { "101", "田中", "", "第一サイト", "", "", "03-0000-0000", "", "" }, lines.Take(9));
                Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), lines[9]);
                Assert.Equal(92, File.ReadAllLines(Path.Combine(folder, "MakerData.csv")).Length);

                Input(form, "TxtJobName", "現場A");
                Click(form, "BtnHistoryAdd");
                Input(form, "TxtName", "佐藤");
                Click(form, "BtnClientEdit");

                Assert.False(Directory.Exists(folder));
                Assert.Equal("101_佐藤", TestData.Find<ComboBox>(form, "CmbClient").Text);
                Assert.Equal("1_現場A", TestData.Find<ComboBox>(form, "CmbHistory").Text);
                Assert.Equal("佐藤", Global.Client_List.Single().Name);
            }
        }

        [Fact]
        public void Job_Histories_Come_Back_Sorted_And_A_New_One_Takes_The_Next_Code_And_Can_Be_Renamed()
        {
            using (var data = new TestData())
            {
                data.History_Make("001", "顧客A", "10", "現場10");
                FileRW.History_Data_Write("001_顧客A", "2", "現場2");
                // History codes sort as numbers, so 2 comes before 10 even though text order would
                // put 10 first.
                Assert.Equal(new[] { "2", "10" }, FileRW.History_Data_Read("001_顧客A").Select(h => h.JobCode));

                using (var form = new FrmMain())
                {
                    form.Show();
                    Input(form, "TxtJobName", "現場11");
                    // The new history takes code 11, one above the highest existing code, 10.
                    // Renaming keeps that code and saves only the new name.
                    Click(form, "BtnHistoryAdd");
                    Assert.Equal("11_現場11", TestData.Find<ComboBox>(form, "CmbHistory").Text);

                    Input(form, "TxtJobName", "改名");
                    Click(form, "BtnHistoryRename");
                    Assert.Equal("11_改名", TestData.Find<ComboBox>(form, "CmbHistory").Text);
                    Assert.Equal("改名", Global.Current_Select_JobName);
                    Assert.Equal("改名", FileRW.History_Data_Read("001_顧客A").Last().JobName);
                }
            }
        }

        /// <summary>
        /// An empty name, or one already used by a history, opens exactly one message box and adds
        /// nothing; the history count stays at one.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("現場A")]
        public void An_Empty_Or_Used_Job_Name_Is_Refused(string job_name)
        {
            using (var data = new TestData())
            using (var form = new FrmMain())
            {
                data.History_Make("001", "顧客A", "1", "現場A");
                form.Show();
                Input(form, "TxtJobName", job_name);

                Assert.Equal(new[] { "MessageBoxForm" }, TestData.Dialog_Answer(DialogResult.OK, () => Click(form, "BtnHistoryAdd")));
                Assert.Single(FileRW.History_Data_Read("001_顧客A"));
            }
        }
    
        [Fact]
        public void Ticked_Transfers_Are_Filed_Under_The_Selected_Job_History_In_List_Order()
        {
            using (var data = new TestData())
            {
                string history = data.History_Make("001", "顧客A", "1", "現場A");
                string forward = Path.Combine(data.Save_Folder, "FORWARD_DATA");
                Directory.CreateDirectory(forward);
                foreach (string code in new[] { "0002-01-01", "0002-01-02", "0002-01-03" })
                {
                    TestData.Measure_File_Write(Path.Combine(forward, "t_" + code + ".csv"), "8.6", code, 120);
                }

                using (var form = new FrmMain())
                {
                    form.Show();
                    DataGridView transfer = Grid(form, "DgvForwardList");
                    Assert.Equal(3, transfer.Rows.Count);
                    // Row 2 is ticked before row 0, but the import follows grid order, 01 then 03.
                    // It fills both Forward_Select_List and Measure_List and copies the file into
                    // the selected history's folder.
                    transfer[0, 2].Value = true;
                    transfer[0, 0].Value = true;
                    Click(form, "BtnForwardImport");

                    Assert.Equal(new[] { "t_0002-01-01.csv", "t_0002-01-03.csv" }, Global.Forward_Select_List.Select(f => Path.GetFileName(f.FileName)));
                    Assert.Equal(new[] { "01", "03" }, Global.Measure_List.Select(m => m.Serial));
                    Assert.Equal(2, Grid(form, "DgvMeasureList").Rows.Count);
                    Assert.True(File.Exists(Path.Combine(history, "t_0002-01-03.csv")));
                }
            }
        }
    
        /// <summary>
        /// Adds three measurements with serials 01 to 03 to a new history and returns its folder.
        /// </summary>
        static string History_With_Three_Measurements(TestData data)
        {
            string history = data.History_Make("001", "顧客A", "1", "現場A");
            foreach (string code in new[] { "0001-01-01", "0001-01-02", "0001-01-03" })
            {
                TestData.Measure_File_Write(Path.Combine(history, "m_" + code + ".csv"), "8.6", code, 120);
            }
            return history;
        }

        /// <summary>
        /// No save button is clicked; a second form reads the tick and the edited memo back from
        /// disk. Ticking a row recolours it with Program.CheckMark_Color_Get(true).
        /// </summary>
        [Fact]
        public void Ticks_And_Memos_In_The_Measurement_Grid_Are_Kept()
        {
            using (var data = new TestData())
            {
                string history = History_With_Three_Measurements(data);
                using (var form = new FrmMain())
                {
                    form.Show();
                    DataGridView dgv = Grid(form, "DgvMeasureList");
                    dgv[0, 1].Value = true;
                    Assert.Equal(Program.CheckMark_Color_Get(true), dgv.Rows[1].DefaultCellStyle.BackColor);

                    // The memo cell is found by its header text, so renaming that column breaks
                    // this lookup.
                    dgv.CurrentCell = dgv["測定メモ", 2];
                    dgv.BeginEdit(true);
                    dgv.EditingControl.Text = "屋根東面";
                    dgv.EndEdit();
                }
                using (var form = new FrmMain())
                {
                    form.Show();
                    Assert.Equal(new[] { false, true, false }, Global.Measure_List.Select(m => m.CheckMark));
                    Assert.Equal(new[] { "メモ", "メモ", "屋根東面" }, Global.Measure_List.Select(m => m.MeasMemo));
                }
            }
        }

        [Fact]
        public void Correction_Is_Refused_Out_Of_Range_And_Shows_Corrected_Values_When_On()
        {
            using (var data = new TestData())
            using (var form = new FrmMain())
            {
                History_With_Three_Measurements(data);
                form.Show();
                string[] boxes = { "TxtAlpha", "TxtParallel", "TxtIsc", "TxtBeta", "TxtSeries", "TxtVoc", "TxtRs", "TxtK", "TxtPmRt", "TxtPmJdg", "TxtFfJdg" };
                string[] values = { "0.5", "2", "8", "-0.3", "10", "40", "0.1", "0", "250", "80", "0.6" };
                for (int i = 0; i < boxes.Length; i++)
                {
                    Input(form, boxes[i], values[i]);
                }
                // Beta is overwritten with a positive 0.3, which the correction checkbox refuses.
                Input(form, "TxtBeta", "0.3");
                CheckBox correct = TestData.Find<CheckBox>(form, "ChkCorrect");

                // The refusal shows one message box, unticks the box and leaves
                // Global.Correct_Enable_Flg false.
                Assert.Equal(new[] { "MessageBoxForm" }, TestData.Dialog_Answer(DialogResult.OK, () => correct.Checked = true));
                Assert.False(correct.Checked);
                Assert.False(Global.Correct_Enable_Flg);

                Input(form, "TxtBeta", "-0.3");
                correct.Checked = true;
                Assert.True(Global.Correct_Enable_Flg);
                // With correction on, the Isc(A) column shows Correct_Data rather than the raw
                // value, and the judge column shows 発電量不足.
                Assert.Equal(Global.Measure_List[0].Correct_Data.Isc_I, Grid(form, "DgvMeasureList")["Isc(A)", 0].Value);
                Assert.Equal("発電量不足", Grid(form, "DgvMeasureList")["判定結果", 0].Value);

                // Selecting -1 first makes the following selection of 0 a real change, so the
                // history reloads. After the reload Beta reads back as -0.3 and corrected values
                // are still present.
                TestData.Find<ComboBox>(form, "CmbHistory").SelectedIndex = -1;
                TestData.Find<ComboBox>(form, "CmbHistory").SelectedIndex = 0;
                Assert.Equal("-0.3", TestData.Find<TextBox>(form, "TxtBeta").Text);
                Assert.NotEqual("", Global.Measure_List[0].Correct_Data.Isc_I);
            }
        }

        [Fact]
        public void Deleting_Ticked_Measurements_Removes_Their_Files_And_The_Saved_Marks()
        {
            using (var data = new TestData())
            using (var form = new FrmMain())
            {
                string history = History_With_Three_Measurements(data);
                form.Show();
                Grid(form, "DgvMeasureList")[0, 0].Value = true;

                // Answering Yes deletes the ticked file and CheckMemory.csv, and leaves two rows.
                Assert.Equal(new[] { "MessageBoxForm" }, TestData.Dialog_Answer(DialogResult.Yes, () => Click(form, "BtnDelete")));

                Assert.False(File.Exists(Path.Combine(history, "m_0001-01-01.csv")));
                Assert.False(File.Exists(Path.Combine(history, "CheckMemory.csv")));
                Assert.Equal(2, Grid(form, "DgvMeasureList").Rows.Count);
            }
        }
    
        [Fact]
        public void The_Report_Opens_For_The_Ticked_Measurements_Up_To_30()
        {
            using (var data = new TestData())
            using (var form = new FrmMain())
            {
                string history = data.History_Make("001", "顧客A", "1", "現場A");
                for (int i = 1; i <= 31; i++)
                {
                    string code = "0001-01-" + i.ToString("00");
                    TestData.Measure_File_Write(Path.Combine(history, "m_" + code + ".csv"), "8.6", code, 120);
                }
                // All 31 measurements start ticked, one more than the report accepts, so the first
                // click only shows a message box.
                File.WriteAllLines(Path.Combine(history, "CheckMemory.csv"), Enumerable.Repeat("True", 31));
                form.Show();

                Assert.Equal(new[] { "MessageBoxForm" }, TestData.Dialog_Answer(DialogResult.OK, () => Click(form, "BtnReport")));

                // Unticking the first row leaves 30, so FrmReport opens with serials 02 through 31
                // in list order.
                Grid(form, "DgvMeasureList")[0, 0].Value = false;
                Assert.Equal(new[] { "FrmReport" }, TestData.Dialog_Answer(DialogResult.OK, () => Click(form, "BtnReport")));
                Assert.Equal(30, Global.Measure_Select_List.Count);
                Assert.Equal(new[] { "02", "31" }, new[] { Global.Measure_Select_List.First().Serial, Global.Measure_Select_List.Last().Serial });
            }
        }
    }
}
