/*
 * Shows the measurements selected in Global.Measure_Select_List as a chart and a result grid, lets
 * the user recolor each wave, and exports both views as a one-page A4 PDF. The load handler builds
 * the chart and then the grid. The two color-mode menu items and the grid double-click change the
 * colors and redraw. Colors come either from the shared Global.Wave_IV_Color/Wave_PV_Color arrays,
 * indexed by position in the selection list, or from each measurement's own colors, depending on
 * Global.Wave_Color_Mode. PV_Check_Flg, set once in the constructor, decides whether a PV column
 * and PV colors exist anywhere in the form.
 */
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ALSAFEN
{
    public partial class FrmReport : Form
    {
        /// <summary>
        /// When true, the grid gets an extra leading PV color column and the chart is asked to draw
        /// PV waves alongside IV waves; Chart_Update, DgvMeasureList_Init and the double-click
        /// handler all branch on it.
        /// </summary>
        public bool PV_Check_Flg;


        #region 初期化(フォームのロード時)
        public FrmReport(bool check_pv)
        {
            // Stored before InitializeComponent so the flag is already set when the Load handler
            // reads it to build the chart and grid.
            PV_Check_Flg = check_pv;
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;//画面を中央に表示します
        }
        #endregion  

        //グラフ描写開始
        private void Chart_Update()
        {
            // The chart is cleared and retitled first, so repeated calls from the color handlers
            // redraw from scratch instead of stacking series.
            Chart.Chart_Clear(ChtMeasureData);
            Chart.Chart_Title_Update(ChtMeasureData, PV_Check_Flg);
            // Position of the current measurement in the selection list; it is used as the index
            // into the shared color arrays, matching the grid row index used in
            // DgvMeasureList_Init.
            int Wave_Count = 0;

            foreach ( ClassMeasureList Current_Select_Measure in Global.Measure_Select_List)
            {
                {
                    // Colors stay Color.Empty for measurements at or beyond Global.REPORT_MAX_ROW,
                    // so the shared arrays are never indexed past that limit.
                    System.Drawing.Color iv_color = System.Drawing.Color.Empty;
                    System.Drawing.Color pv_color = System.Drawing.Color.Empty;

                    if (Wave_Count < Global.REPORT_MAX_ROW)
                    {
                        if (Global.Wave_Color_Mode == Global.WAVE_COLOR_MODE_COMMON)
                        {
                            iv_color = Global.Wave_IV_Color[Wave_Count];
                            pv_color = Global.Wave_PV_Color[Wave_Count];
                        }
                        else
                        {
                            iv_color = Current_Select_Measure.Wave_IV_Color;
                            pv_color = Current_Select_Measure.Wave_PV_Color;
                        }
                    }

                    // Measurements with no wave points are skipped for drawing, but the counter
                    // below still advances, so later measurements keep the color of their own row.
                    if (Current_Select_Measure.Wave_Count != 0)
                    {
                        // Global.Correct_Enable_Flg picks between the corrected and the raw curve;
                        // both calls pass the same colors and PV flag.
                        if (Global.Correct_Enable_Flg == true)
                        { Chart.Chart_Write(ChtMeasureData, PV_Check_Flg, Current_Select_Measure.Wave_Count, Current_Select_Measure.Correct_Data, iv_color, pv_color); }
                        else
                        { Chart.Chart_Write(ChtMeasureData, PV_Check_Flg, Current_Select_Measure.Wave_Count, Current_Select_Measure.Raw_Data, iv_color, pv_color); }
                    }
                }
                // Incremented outside the inner block so every list entry, drawn or not, takes one
                // color slot.
                Wave_Count = Wave_Count + 1;
            }
        }



        //画面がロードされた時に表示
        private void FrmReport_Load(object sender, EventArgs e)
        {
            //グラフ描画
            Chart_Update();

            // グラフ外枠の装飾
            this.ChtMeasureData.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            // The border is styled after Chart_Update has drawn the waves.
            this.ChtMeasureData.BorderlineColor = Color.Black;

            // The grid is built after the chart. DgvMeasureList_Init also fills the color cells
            // from the same color source the chart used.
            DgvMeasureList_Init(DgvMeasureList);
            this.DgvMeasureList.DefaultCellStyle.Font = new Font("MS UI Gothic", 10, FontStyle.Bold);

            foreach (DataGridViewColumn dgv_column in DgvMeasureList.Columns)
            {
                // With columns sized by FillWeight, a 10-pixel floor keeps narrow columns from
                // collapsing to nothing when the form shrinks.
                dgv_column.MinimumWidth = 10;
            }


            // The header labels show the same three customer values that PDF_Make prints at the
            // top of the report page.
            LblClientName.Text = Global.Current_Select_User;
            LblSiteName.Text = Global.Current_Select_Client.Site;
            LblHistoryName.Text = Global.Current_Select_JobName;

        }


        //データグリッドビューに測定結果を表示
        private void DgvMeasureList_Init(DataGridView dgv)
        {
            // Column offset: 1 when a PV color column occupies index 0, else 0. Every later header
            // and weight index adds it, so with PV on "IV" lands at column 1 and "判定結果" at column
            // 18 (19 columns); with PV off they are 0 and 17 (18 columns).
            int pv_num;
            if (PV_Check_Flg == true)
            {
                pv_num = 1;
                dgv.ColumnCount = 19;
                dgv.Columns[0].HeaderText = "PV";
                dgv.Columns[0].FillWeight = 50;
            }
            else
            {
                pv_num = 0;
                dgv.ColumnCount = 18;
            }
            dgv.Columns[0 + pv_num].HeaderText = "IV";
            dgv.Columns[1 + pv_num].HeaderText = "年月日";
            dgv.Columns[2 + pv_num].HeaderText = "時間";
            dgv.Columns[3 + pv_num].HeaderText = "コード";
            dgv.Columns[4 + pv_num].HeaderText = "測定メモ";
            dgv.Columns[5 + pv_num].HeaderText = "Pm(W)";
            dgv.Columns[6 + pv_num].HeaderText = "Voc(V)";
            dgv.Columns[7 + pv_num].HeaderText = "Isc(A)";
            dgv.Columns[8 + pv_num].HeaderText = "Vpm(V)";
            dgv.Columns[9 + pv_num].HeaderText = "Ipm(A)";
            dgv.Columns[10 + pv_num].HeaderText = "FF";
            dgv.Columns[11 + pv_num].HeaderText = "セル(℃)";
            dgv.Columns[12 + pv_num].HeaderText = "E(W/㎡)";
            dgv.Columns[13 + pv_num].HeaderText = "Ω";
            dgv.Columns[14 + pv_num].HeaderText = "定格(Kw)";
            dgv.Columns[15 + pv_num].HeaderText = "Pm閾値(%)";
            dgv.Columns[16 + pv_num].HeaderText = "FF閾値(%)";
            dgv.Columns[17 + pv_num].HeaderText = "判定結果";

            // Relative widths: color columns are narrow (50), date/time and result medium (150),
            // code and memo widest (200); unlisted columns keep the grid's default weight.
            dgv.Columns[0 + pv_num].FillWeight = 50;
            dgv.Columns[1 + pv_num].FillWeight = 150;
            dgv.Columns[2 + pv_num].FillWeight = 150;
            dgv.Columns[3 + pv_num].FillWeight = 200;
            dgv.Columns[4 + pv_num].FillWeight = 200;
            dgv.Columns[17 + pv_num].FillWeight = 150;

            // The grid is cleared before rows are added because this method runs again on every
            // color-mode change.
            DGV.DataGridView_Clear(dgv);
            DGV.DataGridView_Setting(dgv, true, true, false);

            // One call per selected measurement, in list order, so row index N corresponds to
            // Global.Measure_Select_List[N] and to color slot N.
            foreach (ClassMeasureList Select_Measure in Global.Measure_Select_List)
            {
                DGV.DataGridView_Update(dgv, Select_Measure, Global.MEASURE_RESULT_LIST_REPORT, PV_Check_Flg);
            }

            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (PV_Check_Flg == true)
                {
                    // Column 2 (or column 1 without PV) is the date column after the offset; only
                    // rows with a non-empty date get colored cells.
                    if (dgv[2, row.Index].Value.ToString() != "")
                    {
                        if (Global.Wave_Color_Mode == Global.WAVE_COLOR_MODE_COMMON)
                        {
                            // Shared mode reads the arrays by row index; column 0 holds the PV
                            // color and column 1 the IV color.
                            dgv[0, row.Index].Style.BackColor = Global.Wave_PV_Color[row.Index];
                            dgv[1, row.Index].Style.BackColor = Global.Wave_IV_Color[row.Index];
                        }
                        else
                        {
                            // Separate mode takes the colors stored on the measurement for this
                            // row instead of the shared arrays.
                            dgv[0, row.Index].Style.BackColor = Global.Measure_Select_List[row.Index].Wave_PV_Color;
                            dgv[1, row.Index].Style.BackColor = Global.Measure_Select_List[row.Index].Wave_IV_Color;
                        }
                    }
                }
                else
                {
                    if (dgv[1, row.Index].Value.ToString() != "")
                    {
                        if (Global.Wave_Color_Mode == Global.WAVE_COLOR_MODE_COMMON)
                        {
                            dgv[0, row.Index].Style.BackColor = Global.Wave_IV_Color[row.Index];
                        }
                        else
                        {
                            dgv[0, row.Index].Style.BackColor = Global.Measure_Select_List[row.Index].Wave_IV_Color;
                        }
                    }
                }

                // Setting SelectionBackColor to the same color keeps the color swatch visible when
                // the row is selected instead of showing the default highlight.
                dgv[0, row.Index].Style.SelectionBackColor = dgv[0, row.Index].Style.BackColor;
                if (PV_Check_Flg == true)
                {
                    dgv[1, row.Index].Style.SelectionBackColor = dgv[1, row.Index].Style.BackColor;
                }
            }
        }

        //PDF作成関数（20171125）
        private void PDF_Make()
        {
            // The outer catch covers building the page and the temporary bitmap files; the inner
            // catch further down covers only writing the chosen PDF path. Both report through the
            // same error box.
            try
            {
                using (PdfDocument doc = new PdfDocument())
                {
                    PdfSharp.Pdf.PdfPage page1 = doc.AddPage();
                    page1.Size = PageSize.A4;
                    // A4 portrait in PDF points is about 595 × 842, and every later position is
                    // either an absolute point offset or a percentage of these two values.
                    page1.Orientation = PageOrientation.Portrait;//A4だから縦にしてる
                    //page1の内容
                    XGraphics xg = XGraphics.FromPdfPage(page1);

                    //フォント設定
                    XFont font_title = new XFont("游明朝", 15, XFontStyleEx.Regular);
                    XFont font = new XFont("游明朝", 10, XFontStyleEx.Regular);
                    XStringFormat sf = new XStringFormat();
                    XRect rt;

                    //作画位置
                    sf.Alignment = XStringAlignment.Near;
                    rt = new XRect(0, 0, page1.Width, page1.Height);
                    rt.X = (20);
                    rt.Y = (10);
                    xg.DrawString("太陽光発電能力測定レポート", font_title, XBrushes.Black, rt, sf);

                    sf.Alignment = XStringAlignment.Far;
                    rt = new XRect(0, 0, page1.Width, page1.Height);
                    // With Far (right) alignment across a page-wide rectangle, shifting X by −10
                    // puts the date string about 10 points from the right edge.
                    rt.X = (-10);
                    rt.Y = (15);
                    xg.DrawString("作成日：" + System.DateTime.Now.ToString("yyyy年MM月dd日"), font, XBrushes.Black, rt, sf);

                    sf.Alignment = XStringAlignment.Near;
                    rt = new XRect(0, 0, page1.Width, page1.Height);
                    rt.X = (50);
                    rt.Y = (30);
                    xg.DrawString("顧客名称：" + Global.Current_Select_User, font, XBrushes.Black, rt, sf);

                    rt.X = (50);
                    rt.Y = (45);
                    xg.DrawString("サイト名称：" + Global.Current_Select_Client.Site, font, XBrushes.Black, rt, sf);

                    rt.X = (50);
                    rt.Y = (60);
                    xg.DrawString("工事履歴名称：" + Global.Current_Select_JobName, font, XBrushes.Black, rt, sf);

                    // Taken in points so the image placement below can use percentages of the
                    // page.
                    double pdf_width = page1.Width.Point; //ページの幅を取得
                    double pdf_height = page1.Height.Point; //ページの高さを取得

                    // The chart is undocked and given a fixed 500 × 250 size so the captured image
                    // has the same size whatever the window size is. It is docked again right
                    // after the capture.
                    ChtMeasureData.Dock = DockStyle.None;
                    ChtMeasureData.Width = 500; //500
                    ChtMeasureData.Height = 250; //250
                    using (Bitmap filchar = new Bitmap(ChtMeasureData.Width, ChtMeasureData.Height))
                    {
                        ChtMeasureData.DrawToBitmap(filchar, new Rectangle(Point.Empty, ChtMeasureData.Size));
                        // The bitmap is written as chart.bmp to the process's current directory
                        // and read back below via XImage.FromFile.
                        filchar.Save("chart.bmp");
                    }
                    ChtMeasureData.Dock = DockStyle.Fill;

                    // The selection is cleared so no highlighted cell appears in the captured grid
                    // image.
                    DgvMeasureList.ClearSelection();
                    DgvMeasureList.Dock = DockStyle.None;
                    DgvMeasureList.Width = 1100; //1100
                    // Columns are sized to their content, and the height is set to the header plus
                    // every row plus 2 pixels of border, so the whole table fits in one bitmap
                    // without scrolling. Example: header 23 and three rows of 21 give 23 + 63 + 2
                    // = 88.
                    DgvMeasureList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    int dgvHeight;
                    dgvHeight = 0;
                    dgvHeight = dgvHeight + DgvMeasureList.ColumnHeadersHeight;
                    for (int i = 0; i < DgvMeasureList.Rows.Count; i++)
                    {
                        dgvHeight = dgvHeight + DgvMeasureList.Rows[i].Height;
                    }
                    dgvHeight = dgvHeight + 2;
                    DgvMeasureList.Height = dgvHeight;

                    using (Bitmap filchar1 = new Bitmap(DgvMeasureList.Width, DgvMeasureList.Height))
                    {
                        DgvMeasureList.DrawToBitmap(filchar1, new Rectangle(Point.Empty, DgvMeasureList.Size));
                        filchar1.Save("dgv.bmp");
                    }
                    DgvMeasureList.Dock = DockStyle.Fill;

                    // The chart image goes at 5% from the left and 10% from the top, stretched to
                    // 90% × 35% of the page (about 536 × 295 points on A4), whatever its own 2:1
                    // shape.
                    using (XImage img = XImage.FromFile("chart.bmp"))
                    {
                        xg.DrawImage(img, pdf_width * 5 / 100, pdf_height * 10 / 100, pdf_width * 90 / 100, pdf_height * 35 / 100);
                    }

                    using (XImage img = XImage.FromFile("dgv.bmp"))
                    {
                        // The grid image starts at half page height and fills 90% × 45% of the
                        // page, so a wide 1100-pixel grid is scaled down and a short grid is
                        // stretched up.
                        xg.DrawImage(img, pdf_width * 5 / 100, pdf_height * 50 / 100, pdf_width * 90 / 100, pdf_height * 45 / 100);
                    }
                    // Both temporary bitmaps are deleted before the save dialog opens, once they
                    // have been drawn into the page.
                    File.Delete("chart.bmp");
                    File.Delete("dgv.bmp");

                    //保存場所・ファイル名指定
                    SaveFileDialog save_filedlg = new SaveFileDialog();
                    save_filedlg.FileName = "新しいファイル.pdf";
                    save_filedlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    //ファイルの種類を設定する
                    save_filedlg.Filter = "PDFファイル(*.pdf)|*.pdf|すべてのファイル(*.*)|*.*";
                    save_filedlg.FilterIndex = 1;
                    save_filedlg.Title = "保存先を選択してください";
                    save_filedlg.RestoreDirectory = true;
                    // If the user cancels the dialog, the page built so far is discarded when the
                    // using block disposes doc.
                    save_filedlg.OverwritePrompt = true;
                    save_filedlg.CheckPathExists = true;
                    //ダイアログを表示する
                    if (save_filedlg.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            doc.Save(save_filedlg.FileName);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("PDF保存が正常に完了しませんでした。" + "\r\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("PDF保存が正常に完了しませんでした。" + "\r\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //メニューストリップ
        //ファイル作成
        private void ファイル作成MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //測定報告PDF
            PDF_Make();
        }

        private void 全部共通AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to shared colors, where the user can edit colors by double-clicking the
            // grid. Wave_Color_Update saves the mode and redraws.
            Global.Wave_Color_Mode = Global.WAVE_COLOR_MODE_COMMON;
            Wave_Color_Update();
        }

        private void 顧客データ表示を使用CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to each measurement's own colors. In this mode the grid double-click
            // handler does nothing.
            Global.Wave_Color_Mode = Global.WAVE_COLOR_MODE_SEPARATE;
            Wave_Color_Update();
        }

        private void Wave_Color_Update()
        {
            // The mode is persisted first, then the grid is rebuilt before the chart, the same
            // order as at load.
            Registry.Registry_Save_Wave_Color_Mode_Write(Global.Wave_Color_Mode);
            DgvMeasureList_Init(DgvMeasureList);
            Chart_Update();
        }

        /// <summary>
        /// Only in shared color mode, and only for data rows, double-clicking a color cell opens a
        /// color picker. The chosen color is written to the cell, to its selection color and to the
        /// shared array slot for that row, then the chart is redrawn.
        /// </summary>
        private void DgvMeasureList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //ダブルクリック時にカラーグリッドダイアログを表示する

            if (Global.Wave_Color_Mode == Global.WAVE_COLOR_MODE_COMMON)
            {
                int row_index, col_index;
                row_index = e.RowIndex;
                col_index = e.ColumnIndex;

                DataGridView dgv = (DataGridView)sender;

                if (row_index < 0)
                {
                    // A negative row index means the column header was double-clicked.
                    return;
                }

                // Column 0 is the PV color when PV is on and the IV color when it is off, so with
                // PV on this path stores into Wave_PV_Color and otherwise into Wave_IV_Color.
                if (col_index == 0)
                {
                    //列Index=0なら変更処理
                    ColorDialog c = new ColorDialog();

                    c.Color = dgv[col_index, row_index].Style.BackColor;

                    if (c.ShowDialog() == DialogResult.OK)
                    {
                        dgv[col_index, row_index].Style.BackColor = c.Color;
                        dgv[col_index, row_index].Style.SelectionBackColor = dgv[col_index, row_index].Style.BackColor;

                        if (PV_Check_Flg == true)
                        {
                            if (col_index == 0)
                            {
                                Global.Wave_PV_Color[row_index] = c.Color;
                            }
                            else
                            {
                                Global.Wave_IV_Color[row_index] = c.Color;
                            }
                        }
                        else
                        {
                            Global.Wave_IV_Color[row_index] = c.Color;
                        }

                        Chart_Update();
                    }
                    
                }
                else
                {
                    // Column 1 is a color cell only when the PV column exists; it then holds the
                    // IV color, so this path stores into Wave_IV_Color. Other columns ignore the
                    // double-click.
                    if (PV_Check_Flg == true && col_index == 1)
                    {
                        //Colorの取得
                        ColorDialog c = new ColorDialog();

                        // The dialog opens preset to the cell's current color, so cancelling
                        // leaves both the cell and the array unchanged.
                        c.Color = dgv[col_index, row_index].Style.BackColor;

                        if (c.ShowDialog() == DialogResult.OK)
                        {
                            dgv[col_index, row_index].Style.BackColor = c.Color;
                            dgv[col_index, row_index].Style.SelectionBackColor = dgv[col_index, row_index].Style.BackColor;

                            if (PV_Check_Flg == true)
                            {
                                if (col_index == 0)
                                {
                                    Global.Wave_PV_Color[row_index] = c.Color;
                                }
                                else
                                {
                                    Global.Wave_IV_Color[row_index] = c.Color;
                                }
                            }
                            else
                            {
                                Global.Wave_IV_Color[row_index] = c.Color;
                            }

                            Chart_Update();
                        }
                    }
                }

                
            }
        }

        private void FrmReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Colors edited by double-clicking are held in Global.Wave_PV_Color and
            // Global.Wave_IV_Color; this call runs when the form closes, after all edits are done.
            Registry.Registry_WaveColor_Write();

        }
    }
}
