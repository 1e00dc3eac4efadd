/*
 * Checks Calculate.Measure_Correct through the shared Global.Measure_List. The test fills that
 * list with hand-built measurements, runs the correction with fixed coefficients, then reads each
 * entry's Correct_Data, so the correction both takes its input from and leaves its results on that
 * global list.
 */
using System.Collections.Generic;
using Xunit;

namespace ALSAFEN.Tests
{
    public class CalculateTests
    {
        /// <summary>
        /// Points alternate voltage and current, so six strings make three curve points; an odd
        /// trailing string is dropped by the integer division.
        /// </summary>
        static ClassMeasureList Measure(string voc, string isc, string temp, string e, params string[] points)
        {
            var measure = new ClassMeasureList { TempCell = temp, MeasE = e, Wave_Count = points.Length / 2 };
            measure.Raw_Data.Voc_V = voc;
            measure.Raw_Data.Isc_I = isc;
            for (int i = 0; i < measure.Wave_Count; i++)
            {
                measure.Raw_Data.WaveData_Volgate[i] = points[i * 2];
                measure.Raw_Data.WaveData_Current[i] = points[i * 2 + 1];
            }
            return measure;
        }

        [Theory]
        [InlineData("10", "0.6", "1")]
        [InlineData("12", "0.6", "3")]
        [InlineData("10", "0.8", "3")]
        public void Measure_Correct_Moves_The_Curve_To_Standard_Conditions_And_Judges_It(string pmjdg, string ffjdg, string judge)
        {
            // The second entry has no curve points and zero Voc and Isc, and its corrected FF must
            // come out as "--" rather than a number.
            Global.Measure_List = new List<ClassMeasureList>
            {
                Measure("40.0", "8.000", "35", "500", "0", "8", "30", "6", "40", "0"),
                Measure("0", "0", "25", "1000"),
            };

            // The eleven coefficients follow the order of TxtAlpha through TxtFfJdg in
            // FrmMainTests; only the last two thresholds change between cases.
            Calculate.Measure_Correct("0.5", "2", "8", "-0.3", "10", "40", "0.1", "0", "250", pmjdg, ffjdg);

            ClassMeasureChangeList corrected = Global.Measure_List[0].Correct_Data;
            Assert.Equal(new[] { "15.200", "11.3", "7.200", "51.3" }, new[] { corrected.Isc_I, corrected.Isc_V, corrected.Voc_I, corrected.Voc_V });
            Assert.Equal(new[] { "544.90", "41.3", "13.200" }, new[] { corrected.MeasPow, corrected.MaxVlt, corrected.MaxCur });
            Assert.Equal("0.70", corrected.FF);
            Assert.Equal("5000.000", corrected.PmRt);
            // Thresholds 10 and 0.6 give judge 1. Raising the first to 12, or the second to 0.8
            // (above the asserted FF of 0.70), gives 3.
            Assert.Equal(judge, corrected.TotalJudge);
            Assert.Equal("--", Global.Measure_List[1].Correct_Data.FF);
        }
    }
}
