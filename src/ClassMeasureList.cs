/*
 * Holds one measurement record: the file name and check flag, header and setting values kept as
 * strings, plot colours, a sample count, and two value sets of the same shape, one for raw
 * readings and one for corrected readings. Each value set carries summary figures, judgement
 * strings and three waveform arrays sized by Global.WAVE_DATA_SIZE. Copy duplicates a set so that
 * its arrays are not shared with the source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALSAFEN
{
    public class ClassMeasureList
    {
        public string FileName;          //ﾌｧｲﾙﾈｰﾑ
        public bool CheckMark;           //ﾁｪｯｸﾏｰｸ

        public string Version = "";      //DataﾌｧｲﾙVer
        public string Code = "";         //工事ｺｰﾄﾞ
        public string Number = "";       //工事NO
        public string Group = "";        //Group名
        public string Serial = "";       //ﾓｼﾞｭｰﾙ番号
        public string MeasDate = "";     //測定日
        public string MeasTime = "";     //測定時間
        public string MeasMemo = "";     //測定備考
        public string TempCell = "";     //Cell温度


        public string MeasE = "";        //照射量(設定値)
        public string Correct = "";      //補正係数


        public string Resist = "";       //基準抵抗(設定値)


        public string RatedCapacity = "";    //定格容量(設定値)
        public string ThresholdOK = "";      //閾値OK(設定値)
        public string ThresholdNG = "";      //閾値NG(設定値)
        public string ThresholdFF = "";      //閾値FF(設定値)
        public string DataJudge = "";        //測定結果


        public int Wave_Count = 0;       //ｶｳﾝﾄ(データ数)
        public Color Wave_IV_Color = Color.Blue;
        public Color Wave_PV_Color = Color.Red;

        public string SeriesNum = "";    //ストリング枚数
        public string ParallelNum = "";  //並列数

        public string Solar_Change = "";  //太陽電池版の変更値

        //元の数値と　変更数値
        public ClassMeasureChangeList Raw_Data = new ClassMeasureChangeList();
        /// <summary>
        /// Each record builds its own pair of sets when constructed, so editing one record's sets
        /// never touches another record's.
        /// </summary>
        public ClassMeasureChangeList Correct_Data = new ClassMeasureChangeList();

    }

    
    public class ClassMeasureChangeList
    {
        public string MaxVlt = "";       //最大値(電圧)
        public string MaxCur = "";       //最大値(電流)

        public string MeasPow = "";      //測定照射量
        public string Voc_V = "";          //開放端電圧﹙電圧﹚
        public string Voc_I = "";          //開放端電圧﹙電流﹚
        public string Voc_W = "";          //開放端電圧﹙電力﹚
        public string Isc_V = "";          //短絡電流﹙電圧﹚
        public string Isc_I = "";          //短絡電流﹙電流﹚
        public string Isc_W = "";          //短絡電流﹙電力﹚
        public string FF = "";             //曲線因子
        /// <summary>
        /// Each array starts with WAVE_DATA_SIZE null entries until it is filled.
        /// </summary>
        public string[] WaveData_Volgate = new string[Global.WAVE_DATA_SIZE];
        public string[] WaveData_Current = new string[Global.WAVE_DATA_SIZE];
        public string[] WaveData_Wattage = new string[Global.WAVE_DATA_SIZE];
        public string PmRt = "";         //最大出力比
        public string PmJdg = "";        //最大出力判定
        public string FfJdg = "";        //曲線因子判定


        /// <summary>
        /// None is 0, Pass follows it as 1, and Fail is set to 3 explicitly, so the value 2 has no
        /// name.
        /// </summary>
        public enum Judge { None = 0, Pass, Fail = 3 }
        public string TotalJudge = "";    //総合判定

        public ClassMeasureChangeList Copy()                 //パフォーマンス向上のためにディープcopyを別途作成
        {
            // MemberwiseClone copies every field shallowly: the strings are shared, which is fine
            // because strings are immutable, but without the next three lines the copy would still
            // share the arrays.
            var clone_data = (ClassMeasureChangeList)this.MemberwiseClone();
            // Array Clone gives the copy a new array of the same length that holds the same string
            // references, so writing a slot in the copy leaves the source unchanged.
            clone_data.WaveData_Volgate = (string[])this.WaveData_Volgate.Clone();
            clone_data.WaveData_Current = (string[])this.WaveData_Current.Clone();
            clone_data.WaveData_Wattage = (string[])this.WaveData_Wattage.Clone();
            return clone_data;
        }

    }
}
