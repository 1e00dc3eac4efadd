/*
 * A loading dialog with no control box, whose progress bar the caller advances one step per call
 * and which wraps back to empty when full.
 */
using System.Windows.Forms;

namespace ALSAFEN
{
    public partial class FrmLoading : Form
    {
        public FrmLoading()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;//画面を中央に表示します
        }

        /// <summary>
        /// プログレスバーを１ステップ進める（総数が不明のため、最大値で先頭に戻す）
        /// </summary>
        public void ProgressBar_Update()
        {
            // With Maximum 50 and Step 1, after 50 calls Value is 50, so the 51st call resets it
            // to 0 and steps to 1.
            if (PrgLoading.Value >= PrgLoading.Maximum)
            {
                PrgLoading.Value = PrgLoading.Minimum;
            }
            PrgLoading.PerformStep();

            //呼び出し元の処理中でも再描画する
            this.Refresh();
        }
    }
}
