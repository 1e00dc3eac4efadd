/*
 * Checks the decoding of IVH2000 tester records into measurement files. Record builds fixed-width
 * text records, and Program.IVH2000_Measure_List_Make decodes them into FORWARD_DATA.
 * Assert_Decoded reads that folder back through FileRW. The USB transfer test feeds the same
 * records from a file named by the IVH2000_DATA environment variable, so the decoded result is
 * identical along both routes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ALSAFEN.Tests
{
    public class IVH2000Tests
    {
        /// <summary>
        /// One IVH2000 record of 1184 characters: the fields at their offsets, then the 120-point
        /// voltage and current curves in hex.
        /// </summary>
        static string Record(string code, string rs)
        {
            // Unset fields stay filled with the character 0.
            char[] record = Enumerable.Repeat('0', Global.USB_TRANSFER_DATA_SIZE).ToArray();
            // put copies text into the record at a fixed offset.
            Action<int, string> put = (offset, text) => text.CopyTo(0, record, offset, text.Length);
            put(0, code);
            put(10, "26/12/05");
            put(18, "10:00:00");
            put(26, "00320");
            put(31, "07500");
            put(37, "00045");
            put(48, "00850");
            put(63, "0024000");
            put(70, "00400");
            put(75, "08000");
            put(158, "05500");
            put(163, "00080");
            put(183, "1");
            put(192, "008.6");
            put(197, "00075");
            put(214, rs);
            // The 120 voltage points start at 224 and the 120 current points at 704, four hex
            // digits each; the current block ends at 1184. Point 119 holds 357 and 860.
            for (int i = 0; i < Global.IVH_2000_WAVE_DATA_SIZE; i++)
            {
                put(224 + i * 4, (i * 3).ToString("X4"));
                put(704 + i * 4, (8000 - i * 60).ToString("X4"));
            }
            return new string(record);
        }

        static void Assert_Decoded(TestData data)
        {
            var list = FileRW.Measure_Data_All_Read(Path.Combine(data.Save_Folder, "FORWARD_DATA"));

            Assert.Equal(new[] { "0001-01-01", "0001-01-02" }, list.Select(m => m.Code));
            // The resistance fields 00120 and 09991 read back as 12 and OVER.
            Assert.Equal(new[] { "12", "OVER" }, list.Select(m => m.Resist));
            ClassMeasureList measure = list[0];
            Assert.Equal("8.6", measure.Version);
            Assert.Equal("26/12/05", measure.MeasDate);
            // The field 0024000 reads back as 240.00 and 00075 as an FF of 0.75.
            Assert.Equal(new[] { "32.0", "7.500", "240.00", "40.0", "8.000", "0.75" },
                         new[] { measure.Raw_Data.MaxVlt, measure.Raw_Data.MaxCur, measure.Raw_Data.MeasPow, measure.Raw_Data.Voc_V, measure.Raw_Data.Isc_I, measure.Raw_Data.FF });
            Assert.Equal(new[] { "45.0", "850", "5.500", "1" }, new[] { measure.TempCell, measure.MeasE, measure.RatedCapacity, measure.DataJudge });
            Assert.Equal(120, measure.Wave_Count);
            // The hex values 357 and 860 from point 119 come back as 35.7 V and 0.860 A.
            Assert.Equal("35.7", measure.Raw_Data.WaveData_Volgate[119]);
            Assert.Equal("0.860", measure.Raw_Data.WaveData_Current[119]);
        }

        [Fact]
        public void Measure_List_Make_Decodes_Two_Records_Into_Forward_Data()
        {
            using (var data = new TestData())
            {
                Assert.True(Program.IVH2000_Measure_List_Make(Record("0001-01-01", "00120") + Record("0001-01-02", "09991")));
                Assert_Decoded(data);
            }
        }

        [Fact]
        public void Measure_List_Make_Refuses_A_Length_That_Is_Not_Whole_Records()
        {
            using (var data = new TestData())
            {
                bool result = true;
                // One character beyond two whole records is refused with a message box, a false
                // result and no FORWARD_DATA folder.
                Assert.Equal(new[] { "MessageBoxForm" }, TestData.Dialog_Answer(DialogResult.OK, () => result = Program.IVH2000_Measure_List_Make(Record("0001-01-01", "00120") + "0")));
                Assert.False(result);
                Assert.False(Directory.Exists(Path.Combine(data.Save_Folder, "FORWARD_DATA")));
            }
        }

        [Fact]
        public void Transfer_Reads_The_Tester_Over_Usb_Through_The_Stand_In()
        {
            using (var data = new TestData())
            {
                string records = Path.Combine(data.Save_Folder, "records.txt");
                File.WriteAllText(records, Record("0001-01-01", "00120") + Record("0001-01-02", "09991"), Encoding.ASCII);
                UsbDriver.Usb_Flg_Init();

                // With the variable cleared, the transfer returns false.
                Environment.SetEnvironmentVariable("IVH2000_DATA", null);
                Assert.False(Program.IVH2000_Transfer());

                Environment.SetEnvironmentVariable("IVH2000_DATA", records);
                try
                {
                    Assert.True(Program.IVH2000_Transfer());
                }
                finally
                {
                    // The variable is cleared in finally so later tests start without it, even
                    // when the assertion fails.
                    Environment.SetEnvironmentVariable("IVH2000_DATA", null);
                }
                Assert_Decoded(data);
            }
        }
    }
}
