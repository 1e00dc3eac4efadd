/*
 * Checks FileRW's reading and writing of measurement CSV files and of the per-history side files.
 * Each test builds files in a TestData folder and reads them back through the same FileRW calls
 * the program uses. The assertions fix the row rules: optional rows may be missing, versions
 * change the point count, unknown files are skipped, and malformed side-file lines fall back to
 * defaults.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace ALSAFEN.Tests
{
    public class FileRWTests
    {
        /// <summary>
        /// Each case drops some of the optional memo, FF, Pmax and resistance rows, and all six
        /// combinations are covered. The rows after them must still land in the right fields, and a
        /// missing row reads back as an empty string.
        /// </summary>
        [Theory]
        [InlineData(true, true, true, true)]
        [InlineData(false, true, true, true)]
        [InlineData(true, false, true, true)]
        [InlineData(true, true, false, true)]
        [InlineData(true, true, true, false)]
        [InlineData(false, false, false, false)]
        public void Measure_Data_Read_Shifts_Rows_For_An_Older_File(bool memo, bool ff, bool pmax, bool resist)
        {
            using (var data = new TestData())
            {
                // The code 0001-02-03 is split at its hyphens and comes back as Number 0001, Group
                // 02 and Serial 03.
                TestData.Measure_File_Write(Path.Combine(data.Save_Folder, "a_0001-02-03.csv"), "8.6", "0001-02-03", 120, memo, ff, pmax, resist);

                ClassMeasureList measure = Assert.Single(FileRW.Measure_Data_All_Read(data.Save_Folder));

                Assert.Equal(new[] { "0001", "02", "03" }, new[] { measure.Number, measure.Group, measure.Serial });
                Assert.Equal(memo ? "メモ" : "", measure.MeasMemo);
                // These fields sit after the optional rows, so a wrong row offset would show up
                // here first.
                Assert.Equal("32.0", measure.Raw_Data.MaxVlt);
                Assert.Equal("850", measure.MeasE);
                Assert.Equal("8.000", measure.Raw_Data.Isc_I);
                Assert.Equal(ff ? "0.75" : "", measure.Raw_Data.FF);
                Assert.Equal(Global.SOLAR_CHANGE_OFF, measure.Solar_Change);
                Assert.Equal("0.250", measure.RatedCapacity);
                Assert.Equal("80", measure.ThresholdOK);
                Assert.Equal("3", measure.DataJudge);
                Assert.Equal(resist ? "12" : "", measure.Resist);
                // A version 8.6 file carries 120 points, indexed 0 to 119, and Solar_Change stays
                // off.
                Assert.Equal(120, measure.Wave_Count);
                Assert.Equal(new[] { "0.0", "1.200" }, new[] { measure.Raw_Data.WaveData_Volgate[0], measure.Raw_Data.WaveData_Current[0] });
                Assert.Equal(new[] { "11.9", "0.010" }, new[] { measure.Raw_Data.WaveData_Volgate[119], measure.Raw_Data.WaveData_Current[119] });
            }
        }

        [Fact]
        public void Measure_Data_Read_Takes_400_Points_And_Solar_Change_From_A_Version_9_File()
        {
            using (var data = new TestData())
            {
                TestData.Measure_File_Write(Path.Combine(data.Save_Folder, "a_0001-02-03.csv"), "9.0", "0001-02-03", 400);
                // MeasData.csv sits beside the measurement, yet Assert.Single shows that the
                // reader does not count it as one.
                File.WriteAllText(Path.Combine(data.Save_Folder, "MeasData.csv"), "not a measurement");

                ClassMeasureList measure = Assert.Single(FileRW.Measure_Data_All_Read(data.Save_Folder));

                // A version 9.0 file carries 400 points, Solar_Change is on, and the rated
                // capacity reads 5.000 where the 8.6 file gave 0.250.
                Assert.Equal(400, measure.Wave_Count);
                Assert.Equal(Global.SOLAR_CHANGE_ON, measure.Solar_Change);
                Assert.Equal("5.000", measure.RatedCapacity);
                Assert.Equal("39.9", measure.Raw_Data.WaveData_Volgate[399]);
                Assert.Equal("0.4", measure.Raw_Data.WaveData_Wattage[399]);
            }
        }
    
        [Fact]
        public void Measure_Data_Transfer_Copies_Every_File_Flat_And_The_Transfer_List_Reads_Only_Measurements()
        {
            using (var data = new TestData())
            {
                // The source tree nests files two levels deep. Two of them share the name
                // x_0002-01-01.csv but hold different codes, and a non-CSV file is included.
                string source = Path.Combine(data.Save_Folder, "drive");
                Directory.CreateDirectory(Path.Combine(source, "a"));
                Directory.CreateDirectory(Path.Combine(source, "b", "c"));
                TestData.Measure_File_Write(Path.Combine(source, "a", "x_0002-01-01.csv"), "8.6", "0002-01-01", 120);
                TestData.Measure_File_Write(Path.Combine(source, "b", "c", "x_0002-01-01.csv"), "8.6", "0002-01-09", 120);
                TestData.Measure_File_Write(Path.Combine(source, "b", "y_0002-01-02.csv"), "8.6", "0002-01-02", 120);
                File.WriteAllText(Path.Combine(source, "readme.txt"), "");

                FileRW.Measure_Data_Transfer(source);

                // The copies land in FORWARD_DATA under the save folder, not beside the source.
                // Every file, the text file included, is copied into that one flat folder.
                string forward = Path.Combine(data.Save_Folder, "FORWARD_DATA");
                // When names collide, the flat copy matches the last same-named file that
                // Directory.GetFiles returns with AllDirectories.
                string last = Directory.GetFiles(source, "x_0002-01-01.csv", SearchOption.AllDirectories).Last();
                Assert.Equal(new[] { "readme.txt", "x_0002-01-01.csv", "y_0002-01-02.csv" }, Directory.GetFiles(forward).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Equal(File.ReadAllText(last), File.ReadAllText(Path.Combine(forward, "x_0002-01-01.csv")));
                // Two measurements are read back: readme.txt is ignored, and the two x files left
                // one copy.
                Assert.Equal(2, FileRW.Measure_Data_All_Read(forward).Count);
            }
        }
    
        [Fact]
        public void CheckMark_WaveColor_And_Correct_Files_Are_Read_Back_By_Their_Row_Rules()
        {
            using (var data = new TestData())
            {
                string history = data.History_Make("001", "顧客A", "1", "現場A");
                Global.Current_Select_User = "001_顧客A";
                Global.Current_Select_JobCode = "1";
                Global.Current_Select_JobName = "現場A";
                Global.Measure_List = new List<ClassMeasureList>
                {
                    new ClassMeasureList { CheckMark = true, Wave_PV_Color = Color.FromArgb(1, 2, 3), Wave_IV_Color = Color.FromArgb(4, 5, 6) },
                    new ClassMeasureList { CheckMark = false },
                    new ClassMeasureList { CheckMark = true },
                };
                // Three marks and colours are written, but the list read back below has only two
                // entries. Its second entry starts ticked, so reading must overwrite it with the
                // saved False.
                FileRW.CheckMark_Data_Write("001_顧客A", "1", "現場A");
                FileRW.WaveColor_Data_Write("001_顧客A", "1", "現場A");
                FileRW.Correct_Write(new ClassCorrect { Alpha = "0.5", Series = "10", FfJdg = "0.7" });

                var list = new List<ClassMeasureList> { new ClassMeasureList(), new ClassMeasureList { CheckMark = true } };
                FileRW.CheckMark_Data_Read("001_顧客A", "1", "現場A", ref list);
                FileRW.WaveColor_Data_Read("001_顧客A", "1", "現場A", ref list);
                FileRW.Correct_Read(out ClassCorrect correct);
                Assert.Equal(new[] { true, false }, new[] { list[0].CheckMark, list[1].CheckMark });
                // The colours are compared with ToArgb because a colour read back from numbers
                // need not equal the built colour under Color's own equality.
                Assert.Equal(new[] { Color.FromArgb(1, 2, 3).ToArgb(), Color.FromArgb(4, 5, 6).ToArgb() }, new[] { list[0].Wave_PV_Color.ToArgb(), list[0].Wave_IV_Color.ToArgb() });
                // Rs was never set before writing, so it reads back as an empty string.
                Assert.Equal(new[] { "0.5", "10", "0.7", "" }, new[] { correct.Alpha, correct.Series, correct.FfJdg, correct.Rs });

                // Only the exact text True ticks a row; the lowercase true reads as false.
                File.WriteAllLines(Path.Combine(history, "CheckMemory.csv"), new[] { "true", "True" });
                // A three-field line falls back to Red and Blue, a two-field line gives the
                // asserted PV colour with Black for IV, and a file of ten blank lines leaves Alpha
                // empty.
                File.WriteAllLines(Path.Combine(history, "WaveColor.csv"), new[] { "1,2,3", "255,0" });
                File.WriteAllLines(Path.Combine(history, "CorrectData.csv"), new string[10]);
                FileRW.CheckMark_Data_Read("001_顧客A", "1", "現場A", ref list);
                FileRW.WaveColor_Data_Read("001_顧客A", "1", "現場A", ref list);
                FileRW.Correct_Read(out correct);
                Assert.Equal(new[] { false, true }, new[] { list[0].CheckMark, list[1].CheckMark });
                Assert.Equal(new[] { Color.Red, Color.Blue }, new[] { list[0].Wave_PV_Color, list[0].Wave_IV_Color });
                Assert.Equal(new[] { Color.FromArgb(255, 0, 0).ToArgb(), Color.Black.ToArgb() }, new[] { list[1].Wave_PV_Color.ToArgb(), list[1].Wave_IV_Color.ToArgb() });
                Assert.Equal("", correct.Alpha);
            }
        }

        /// <summary>
        /// Memo_Data_Write reports success in both cases. It changes the memo only where the file
        /// already has a memo row, and it leaves the later rows and curve data intact.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Memo_Data_Write_Rewrites_The_Memo_Row_Only_When_The_File_Has_One(bool memo)
        {
            using (var data = new TestData())
            {
                TestData.Measure_File_Write(Path.Combine(data.Save_Folder, "a_0001-02-03.csv"), "8.6", "0001-02-03", 120, memo);
                ClassMeasureList measure = Assert.Single(FileRW.Measure_Data_All_Read(data.Save_Folder));
                measure.MeasMemo = "新しいメモ";

                Assert.True(FileRW.Memo_Data_Write(measure));

                ClassMeasureList read = Assert.Single(FileRW.Measure_Data_All_Read(data.Save_Folder));
                Assert.Equal(memo ? "新しいメモ" : "", read.MeasMemo);
                Assert.Equal("32.0", read.Raw_Data.MaxVlt);
                Assert.Equal("1.200", read.Raw_Data.WaveData_Current[0]);
            }
        }
    }
}
