using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ALSAFEN.Tests
{
    public class FrmMainTests
    {
        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Choosing_Client_And_History_Shows_Its_Measurements_With_Saved_Marks_And_Colours()
        {
            using (var data = new TestData())
            {
                string history = data.History_Make("001", "顧客A", "1", "現場A");
                TestData.Measure_File_Write(Path.Combine(history, "b_0001-01-02.csv"), "8.6", "0001-01-02", 120);
                TestData.Measure_File_Write(Path.Combine(history, "a_0001-01-01.csv"), "8.6", "0001-01-01", 120);
                File.WriteAllLines(Path.Combine(history, "CheckMemory.csv"), new[] { "False", "True" });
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
                    Assert.Equal(21, dgv.Columns.Count);

                    ((CheckBox)form.Controls.Find("ChkPV", true)[0]).Checked = true;
                    Assert.Equal(22, dgv.Columns.Count);
                    Assert.Equal(Color.FromArgb(255, 0, 0), dgv[1, 0].Style.BackColor);
                    Assert.Equal(Color.FromArgb(0, 255, 0), dgv[2, 0].Style.BackColor);
                }
            }
        }
    }
}
