namespace ALSAFEN
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.GrpClient = new System.Windows.Forms.GroupBox();
            this.CmbClient = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GrpHistory = new System.Windows.Forms.GroupBox();
            this.CmbHistory = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ChkPV = new System.Windows.Forms.CheckBox();
            this.DgvMeasureList = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.GrpCorrect = new System.Windows.Forms.GroupBox();
            this.ChkCorrect = new System.Windows.Forms.CheckBox();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnReport = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtAlpha = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtParallel = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.TxtIsc = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TxtBeta = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TxtSeries = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TxtVoc = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TxtRs = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.TxtK = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TxtPmRt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.TxtPmJdg = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TxtFfJdg = new System.Windows.Forms.TextBox();
            this.IVH2000から転送AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IVH2020から転送BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label11 = new System.Windows.Forms.Label();
            this.BtnForwardImport = new System.Windows.Forms.Button();
            this.DgvForwardList = new System.Windows.Forms.DataGridView();
            this.保存先フォルダ設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtCode = new System.Windows.Forms.TextBox();
            this.TxtName = new System.Windows.Forms.TextBox();
            this.TxtKana = new System.Windows.Forms.TextBox();
            this.TxtSite = new System.Windows.Forms.TextBox();
            this.TxtPostCode = new System.Windows.Forms.TextBox();
            this.TxtAddress = new System.Windows.Forms.TextBox();
            this.TxtTel = new System.Windows.Forms.TextBox();
            this.TxtJobName = new System.Windows.Forms.TextBox();
            this.BtnClientAdd = new System.Windows.Forms.Button();
            this.BtnClientEdit = new System.Windows.Forms.Button();
            this.BtnHistoryAdd = new System.Windows.Forms.Button();
            this.BtnHistoryRename = new System.Windows.Forms.Button();
            this.GrpClient.SuspendLayout();
            this.GrpCorrect.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.GrpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMeasureList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvForwardList)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存先フォルダ設定SToolStripMenuItem,
            this.IVH2000から転送AToolStripMenuItem,
            this.IVH2020から転送BToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 保存先フォルダ設定SToolStripMenuItem
            // 
            this.保存先フォルダ設定SToolStripMenuItem.Name = "保存先フォルダ設定SToolStripMenuItem";
            this.保存先フォルダ設定SToolStripMenuItem.Size = new System.Drawing.Size(131, 20);
            this.保存先フォルダ設定SToolStripMenuItem.Text = "保存先フォルダ設定(&S)";
            this.保存先フォルダ設定SToolStripMenuItem.Click += new System.EventHandler(this.保存先フォルダ設定SToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "管理番号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "名称";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(400, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "フリガナ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "サイト名称";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "郵便番号";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "住所";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(400, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "TEL";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "工事履歴名称";
            // 
            // TxtCode
            // 
            this.TxtCode.Location = new System.Drawing.Point(80, 44);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.Size = new System.Drawing.Size(100, 19);
            this.TxtCode.TabIndex = 2;
            // 
            // TxtName
            // 
            this.TxtName.Location = new System.Drawing.Point(250, 44);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new System.Drawing.Size(140, 19);
            this.TxtName.TabIndex = 3;
            // 
            // TxtKana
            // 
            this.TxtKana.Location = new System.Drawing.Point(460, 44);
            this.TxtKana.Name = "TxtKana";
            this.TxtKana.Size = new System.Drawing.Size(130, 19);
            this.TxtKana.TabIndex = 4;
            // 
            // TxtSite
            // 
            this.TxtSite.Location = new System.Drawing.Point(80, 70);
            this.TxtSite.Name = "TxtSite";
            this.TxtSite.Size = new System.Drawing.Size(200, 19);
            this.TxtSite.TabIndex = 5;
            // 
            // TxtPostCode
            // 
            this.TxtPostCode.Location = new System.Drawing.Point(360, 70);
            this.TxtPostCode.Name = "TxtPostCode";
            this.TxtPostCode.Size = new System.Drawing.Size(100, 19);
            this.TxtPostCode.TabIndex = 6;
            // 
            // TxtAddress
            // 
            this.TxtAddress.Location = new System.Drawing.Point(80, 96);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Size = new System.Drawing.Size(300, 19);
            this.TxtAddress.TabIndex = 7;
            // 
            // TxtTel
            // 
            this.TxtTel.Location = new System.Drawing.Point(440, 96);
            this.TxtTel.Name = "TxtTel";
            this.TxtTel.Size = new System.Drawing.Size(150, 19);
            this.TxtTel.TabIndex = 8;
            // 
            // TxtJobName
            // 
            this.TxtJobName.Location = new System.Drawing.Point(80, 44);
            this.TxtJobName.Name = "TxtJobName";
            this.TxtJobName.Size = new System.Drawing.Size(250, 19);
            this.TxtJobName.TabIndex = 9;
            // 
            // BtnClientAdd
            // 
            this.BtnClientAdd.Location = new System.Drawing.Point(350, 16);
            this.BtnClientAdd.Name = "BtnClientAdd";
            this.BtnClientAdd.Size = new System.Drawing.Size(100, 23);
            this.BtnClientAdd.TabIndex = 10;
            this.BtnClientAdd.Text = "顧客登録";
            this.BtnClientAdd.UseVisualStyleBackColor = true;
            this.BtnClientAdd.Click += new System.EventHandler(this.BtnClientAdd_Click);
            // 
            // BtnClientEdit
            // 
            this.BtnClientEdit.Location = new System.Drawing.Point(460, 16);
            this.BtnClientEdit.Name = "BtnClientEdit";
            this.BtnClientEdit.Size = new System.Drawing.Size(100, 23);
            this.BtnClientEdit.TabIndex = 11;
            this.BtnClientEdit.Text = "顧客変更";
            this.BtnClientEdit.UseVisualStyleBackColor = true;
            this.BtnClientEdit.Click += new System.EventHandler(this.BtnClientEdit_Click);
            // 
            // BtnHistoryAdd
            // 
            this.BtnHistoryAdd.Location = new System.Drawing.Point(340, 16);
            this.BtnHistoryAdd.Name = "BtnHistoryAdd";
            this.BtnHistoryAdd.Size = new System.Drawing.Size(100, 23);
            this.BtnHistoryAdd.TabIndex = 12;
            this.BtnHistoryAdd.Text = "工事履歴追加";
            this.BtnHistoryAdd.UseVisualStyleBackColor = true;
            this.BtnHistoryAdd.Click += new System.EventHandler(this.BtnHistoryAdd_Click);
            // 
            // BtnHistoryRename
            // 
            this.BtnHistoryRename.Location = new System.Drawing.Point(340, 42);
            this.BtnHistoryRename.Name = "BtnHistoryRename";
            this.BtnHistoryRename.Size = new System.Drawing.Size(100, 23);
            this.BtnHistoryRename.TabIndex = 13;
            this.BtnHistoryRename.Text = "工事履歴名変更";
            this.BtnHistoryRename.UseVisualStyleBackColor = true;
            this.BtnHistoryRename.Click += new System.EventHandler(this.BtnHistoryRename_Click);
            // 
            // IVH2000から転送AToolStripMenuItem
            // 
            this.IVH2000から転送AToolStripMenuItem.Name = "IVH2000から転送AToolStripMenuItem";
            this.IVH2000から転送AToolStripMenuItem.Size = new System.Drawing.Size(123, 20);
            this.IVH2000から転送AToolStripMenuItem.Text = "IVH2000から転送(&A)";
            this.IVH2000から転送AToolStripMenuItem.Click += new System.EventHandler(this.IVH2000から転送AToolStripMenuItem_Click);
            // 
            // IVH2020から転送BToolStripMenuItem
            // 
            this.IVH2020から転送BToolStripMenuItem.Name = "IVH2020から転送BToolStripMenuItem";
            this.IVH2020から転送BToolStripMenuItem.Size = new System.Drawing.Size(123, 20);
            this.IVH2020から転送BToolStripMenuItem.Text = "IVH2020から転送(&B)";
            this.IVH2020から転送BToolStripMenuItem.Click += new System.EventHandler(this.IVH2020から転送BToolStripMenuItem_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 532);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "転送リスト";
            // 
            // BtnForwardImport
            // 
            this.BtnForwardImport.Location = new System.Drawing.Point(1072, 526);
            this.BtnForwardImport.Name = "BtnForwardImport";
            this.BtnForwardImport.Size = new System.Drawing.Size(100, 23);
            this.BtnForwardImport.TabIndex = 7;
            this.BtnForwardImport.Text = "履歴へ取込";
            this.BtnForwardImport.UseVisualStyleBackColor = true;
            this.BtnForwardImport.Click += new System.EventHandler(this.BtnForwardImport_Click);
            // 
            // DgvForwardList
            // 
            this.DgvForwardList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvForwardList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvForwardList.Location = new System.Drawing.Point(12, 555);
            this.DgvForwardList.Name = "DgvForwardList";
            this.DgvForwardList.RowTemplate.Height = 21;
            this.DgvForwardList.Size = new System.Drawing.Size(1160, 194);
            this.DgvForwardList.TabIndex = 8;
            this.DgvForwardList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvForwardList_CellValueChanged);
            this.DgvForwardList.CurrentCellDirtyStateChanged += new System.EventHandler(this.DataGridView_CurrentCellDirtyStateChanged);
            // 
            // GrpCorrect
            // 
            this.GrpCorrect.Controls.Add(this.label12);
            this.GrpCorrect.Controls.Add(this.TxtAlpha);
            this.GrpCorrect.Controls.Add(this.label13);
            this.GrpCorrect.Controls.Add(this.TxtParallel);
            this.GrpCorrect.Controls.Add(this.label14);
            this.GrpCorrect.Controls.Add(this.TxtIsc);
            this.GrpCorrect.Controls.Add(this.label15);
            this.GrpCorrect.Controls.Add(this.TxtBeta);
            this.GrpCorrect.Controls.Add(this.label16);
            this.GrpCorrect.Controls.Add(this.TxtSeries);
            this.GrpCorrect.Controls.Add(this.label17);
            this.GrpCorrect.Controls.Add(this.TxtVoc);
            this.GrpCorrect.Controls.Add(this.label18);
            this.GrpCorrect.Controls.Add(this.TxtRs);
            this.GrpCorrect.Controls.Add(this.label19);
            this.GrpCorrect.Controls.Add(this.TxtK);
            this.GrpCorrect.Controls.Add(this.label20);
            this.GrpCorrect.Controls.Add(this.TxtPmRt);
            this.GrpCorrect.Controls.Add(this.label21);
            this.GrpCorrect.Controls.Add(this.TxtPmJdg);
            this.GrpCorrect.Controls.Add(this.label22);
            this.GrpCorrect.Controls.Add(this.TxtFfJdg);
            this.GrpCorrect.Controls.Add(this.ChkCorrect);
            this.GrpCorrect.Location = new System.Drawing.Point(12, 173);
            this.GrpCorrect.Name = "GrpCorrect";
            this.GrpCorrect.Size = new System.Drawing.Size(1160, 70);
            this.GrpCorrect.TabIndex = 2;
            this.GrpCorrect.TabStop = false;
            this.GrpCorrect.Text = "補正";
            // 
            // ChkCorrect
            // 
            this.ChkCorrect.AutoSize = true;
            this.ChkCorrect.Location = new System.Drawing.Point(10, 36);
            this.ChkCorrect.Name = "ChkCorrect";
            this.ChkCorrect.Size = new System.Drawing.Size(48, 16);
            this.ChkCorrect.TabIndex = 22;
            this.ChkCorrect.Text = "補正";
            this.ChkCorrect.UseVisualStyleBackColor = true;
            this.ChkCorrect.CheckedChanged += new System.EventHandler(this.ChkCorrect_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(80, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "α";
            // 
            // TxtAlpha
            // 
            this.TxtAlpha.Location = new System.Drawing.Point(80, 34);
            this.TxtAlpha.Name = "TxtAlpha";
            this.TxtAlpha.Size = new System.Drawing.Size(90, 19);
            this.TxtAlpha.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(178, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "並列数";
            // 
            // TxtParallel
            // 
            this.TxtParallel.Location = new System.Drawing.Point(178, 34);
            this.TxtParallel.Name = "TxtParallel";
            this.TxtParallel.Size = new System.Drawing.Size(90, 19);
            this.TxtParallel.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(276, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "Isc";
            // 
            // TxtIsc
            // 
            this.TxtIsc.Location = new System.Drawing.Point(276, 34);
            this.TxtIsc.Name = "TxtIsc";
            this.TxtIsc.Size = new System.Drawing.Size(90, 19);
            this.TxtIsc.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(374, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "β";
            // 
            // TxtBeta
            // 
            this.TxtBeta.Location = new System.Drawing.Point(374, 34);
            this.TxtBeta.Name = "TxtBeta";
            this.TxtBeta.Size = new System.Drawing.Size(90, 19);
            this.TxtBeta.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(472, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(36, 12);
            this.label16.TabIndex = 8;
            this.label16.Text = "直列数";
            // 
            // TxtSeries
            // 
            this.TxtSeries.Location = new System.Drawing.Point(472, 34);
            this.TxtSeries.Name = "TxtSeries";
            this.TxtSeries.Size = new System.Drawing.Size(90, 19);
            this.TxtSeries.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(570, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 12);
            this.label17.TabIndex = 10;
            this.label17.Text = "Voc";
            // 
            // TxtVoc
            // 
            this.TxtVoc.Location = new System.Drawing.Point(570, 34);
            this.TxtVoc.Name = "TxtVoc";
            this.TxtVoc.Size = new System.Drawing.Size(90, 19);
            this.TxtVoc.TabIndex = 11;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(668, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 12);
            this.label18.TabIndex = 12;
            this.label18.Text = "Rs";
            // 
            // TxtRs
            // 
            this.TxtRs.Location = new System.Drawing.Point(668, 34);
            this.TxtRs.Name = "TxtRs";
            this.TxtRs.Size = new System.Drawing.Size(90, 19);
            this.TxtRs.TabIndex = 13;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(766, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 12);
            this.label19.TabIndex = 14;
            this.label19.Text = "k";
            // 
            // TxtK
            // 
            this.TxtK.Location = new System.Drawing.Point(766, 34);
            this.TxtK.Name = "TxtK";
            this.TxtK.Size = new System.Drawing.Size(90, 19);
            this.TxtK.TabIndex = 15;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(864, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 12);
            this.label20.TabIndex = 16;
            this.label20.Text = "定格容量";
            // 
            // TxtPmRt
            // 
            this.TxtPmRt.Location = new System.Drawing.Point(864, 34);
            this.TxtPmRt.Name = "TxtPmRt";
            this.TxtPmRt.Size = new System.Drawing.Size(90, 19);
            this.TxtPmRt.TabIndex = 17;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(962, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 12);
            this.label21.TabIndex = 18;
            this.label21.Text = "Pm閾値";
            // 
            // TxtPmJdg
            // 
            this.TxtPmJdg.Location = new System.Drawing.Point(962, 34);
            this.TxtPmJdg.Name = "TxtPmJdg";
            this.TxtPmJdg.Size = new System.Drawing.Size(90, 19);
            this.TxtPmJdg.TabIndex = 19;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1060, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 12);
            this.label22.TabIndex = 20;
            this.label22.Text = "FF閾値";
            // 
            // TxtFfJdg
            // 
            this.TxtFfJdg.Location = new System.Drawing.Point(1060, 34);
            this.TxtFfJdg.Name = "TxtFfJdg";
            this.TxtFfJdg.Size = new System.Drawing.Size(90, 19);
            this.TxtFfJdg.TabIndex = 21;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(960, 251);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(100, 23);
            this.BtnDelete.TabIndex = 9;
            this.BtnDelete.Text = "削除";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnReport
            // 
            this.BtnReport.Location = new System.Drawing.Point(1072, 251);
            this.BtnReport.Name = "BtnReport";
            this.BtnReport.Size = new System.Drawing.Size(100, 23);
            this.BtnReport.TabIndex = 10;
            this.BtnReport.Text = "レポート表示";
            this.BtnReport.UseVisualStyleBackColor = true;
            this.BtnReport.Click += new System.EventHandler(this.BtnReport_Click);
            // 
            // GrpClient
            // 
            this.GrpClient.Controls.Add(this.CmbClient);
            this.GrpClient.Controls.Add(this.label3);
            this.GrpClient.Controls.Add(this.label4);
            this.GrpClient.Controls.Add(this.label5);
            this.GrpClient.Controls.Add(this.label6);
            this.GrpClient.Controls.Add(this.label7);
            this.GrpClient.Controls.Add(this.label8);
            this.GrpClient.Controls.Add(this.label9);
            this.GrpClient.Controls.Add(this.TxtCode);
            this.GrpClient.Controls.Add(this.TxtName);
            this.GrpClient.Controls.Add(this.TxtKana);
            this.GrpClient.Controls.Add(this.TxtSite);
            this.GrpClient.Controls.Add(this.TxtPostCode);
            this.GrpClient.Controls.Add(this.TxtAddress);
            this.GrpClient.Controls.Add(this.TxtTel);
            this.GrpClient.Controls.Add(this.BtnClientAdd);
            this.GrpClient.Controls.Add(this.BtnClientEdit);
            this.GrpClient.Controls.Add(this.label1);
            this.GrpClient.Location = new System.Drawing.Point(12, 27);
            this.GrpClient.Name = "GrpClient";
            this.GrpClient.Size = new System.Drawing.Size(600, 140);
            this.GrpClient.TabIndex = 0;
            this.GrpClient.TabStop = false;
            this.GrpClient.Text = "顧客情報";
            // 
            // CmbClient
            // 
            this.CmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbClient.Location = new System.Drawing.Point(80, 18);
            this.CmbClient.Name = "CmbClient";
            this.CmbClient.Size = new System.Drawing.Size(250, 20);
            this.CmbClient.TabIndex = 1;
            this.CmbClient.SelectedIndexChanged += new System.EventHandler(this.CmbClient_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "顧客";
            // 
            // GrpHistory
            // 
            this.GrpHistory.Controls.Add(this.CmbHistory);
            this.GrpHistory.Controls.Add(this.label10);
            this.GrpHistory.Controls.Add(this.TxtJobName);
            this.GrpHistory.Controls.Add(this.BtnHistoryAdd);
            this.GrpHistory.Controls.Add(this.BtnHistoryRename);
            this.GrpHistory.Controls.Add(this.label2);
            this.GrpHistory.Location = new System.Drawing.Point(620, 27);
            this.GrpHistory.Name = "GrpHistory";
            this.GrpHistory.Size = new System.Drawing.Size(552, 140);
            this.GrpHistory.TabIndex = 1;
            this.GrpHistory.TabStop = false;
            this.GrpHistory.Text = "工事履歴";
            // 
            // CmbHistory
            // 
            this.CmbHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbHistory.Location = new System.Drawing.Point(80, 18);
            this.CmbHistory.Name = "CmbHistory";
            this.CmbHistory.Size = new System.Drawing.Size(250, 20);
            this.CmbHistory.TabIndex = 1;
            this.CmbHistory.SelectedIndexChanged += new System.EventHandler(this.CmbHistory_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "工事履歴";
            // 
            // ChkPV
            // 
            this.ChkPV.AutoSize = true;
            this.ChkPV.Location = new System.Drawing.Point(12, 256);
            this.ChkPV.Name = "ChkPV";
            this.ChkPV.Size = new System.Drawing.Size(61, 16);
            this.ChkPV.TabIndex = 3;
            this.ChkPV.Text = "PV表示";
            this.ChkPV.UseVisualStyleBackColor = true;
            this.ChkPV.CheckedChanged += new System.EventHandler(this.ChkPV_CheckedChanged);
            // 
            // DgvMeasureList
            // 
            this.DgvMeasureList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvMeasureList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvMeasureList.Location = new System.Drawing.Point(12, 280);
            this.DgvMeasureList.Name = "DgvMeasureList";
            this.DgvMeasureList.RowTemplate.Height = 21;
            this.DgvMeasureList.Size = new System.Drawing.Size(1160, 240);
            this.DgvMeasureList.TabIndex = 4;
            this.DgvMeasureList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMeasureList_CellDoubleClick);
            this.DgvMeasureList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMeasureList_CellEndEdit);
            this.DgvMeasureList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMeasureList_CellValueChanged);
            this.DgvMeasureList.CurrentCellDirtyStateChanged += new System.EventHandler(this.DataGridView_CurrentCellDirtyStateChanged);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.DgvForwardList);
            this.Controls.Add(this.BtnForwardImport);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.DgvMeasureList);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.BtnReport);
            this.Controls.Add(this.GrpCorrect);
            this.Controls.Add(this.ChkPV);
            this.Controls.Add(this.GrpHistory);
            this.Controls.Add(this.GrpClient);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.Text = "太陽光発電能力測定";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.GrpCorrect.ResumeLayout(false);
            this.GrpCorrect.PerformLayout();
            this.GrpClient.ResumeLayout(false);
            this.GrpClient.PerformLayout();
            this.GrpHistory.ResumeLayout(false);
            this.GrpHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMeasureList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvForwardList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox GrpClient;
        private System.Windows.Forms.ComboBox CmbClient;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox GrpHistory;
        private System.Windows.Forms.ComboBox CmbHistory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ChkPV;
        private System.Windows.Forms.DataGridView DgvMeasureList;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 保存先フォルダ設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem IVH2000から転送AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem IVH2020から転送BToolStripMenuItem;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button BtnForwardImport;
        private System.Windows.Forms.DataGridView DgvForwardList;
        private System.Windows.Forms.GroupBox GrpCorrect;
        private System.Windows.Forms.CheckBox ChkCorrect;
        private System.Windows.Forms.Button BtnDelete;
        private System.Windows.Forms.Button BtnReport;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtAlpha;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TxtParallel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TxtIsc;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TxtBeta;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TxtSeries;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TxtVoc;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TxtRs;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox TxtK;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox TxtPmRt;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TxtPmJdg;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox TxtFfJdg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TxtCode;
        private System.Windows.Forms.TextBox TxtName;
        private System.Windows.Forms.TextBox TxtKana;
        private System.Windows.Forms.TextBox TxtSite;
        private System.Windows.Forms.TextBox TxtPostCode;
        private System.Windows.Forms.TextBox TxtAddress;
        private System.Windows.Forms.TextBox TxtTel;
        private System.Windows.Forms.TextBox TxtJobName;
        private System.Windows.Forms.Button BtnClientAdd;
        private System.Windows.Forms.Button BtnClientEdit;
        private System.Windows.Forms.Button BtnHistoryAdd;
        private System.Windows.Forms.Button BtnHistoryRename;
    }
}
