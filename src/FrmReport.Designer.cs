namespace ALSAFEN
{
    partial class FrmReport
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReport));
            this.ChtMeasureData = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ファイル作成MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.波形色モード切替WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部共通AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顧客データ表示を使用CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.LblHistoryName = new System.Windows.Forms.Label();
            this.LblClientName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LblSiteName = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DgvMeasureList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ChtMeasureData)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMeasureList)).BeginInit();
            this.SuspendLayout();
            // 
            // ChtMeasureData
            // 
            chartArea1.Name = "ChartArea1";
            this.ChtMeasureData.ChartAreas.Add(chartArea1);
            this.ChtMeasureData.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.ChtMeasureData.Legends.Add(legend1);
            this.ChtMeasureData.Location = new System.Drawing.Point(0, 0);
            this.ChtMeasureData.Name = "ChtMeasureData";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.ChtMeasureData.Series.Add(series1);
            this.ChtMeasureData.Size = new System.Drawing.Size(907, 201);
            this.ChtMeasureData.TabIndex = 6;
            this.ChtMeasureData.Text = "chart1";
            // 
            // ファイル作成MToolStripMenuItem
            // 
            this.ファイル作成MToolStripMenuItem.Name = "ファイル作成MToolStripMenuItem";
            this.ファイル作成MToolStripMenuItem.Size = new System.Drawing.Size(152, 20);
            this.ファイル作成MToolStripMenuItem.Text = "レポートPDFファイル作成(&M)";
            this.ファイル作成MToolStripMenuItem.Click += new System.EventHandler(this.ファイル作成MToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル作成MToolStripMenuItem,
            this.波形色モード切替WToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(911, 24);
            this.menuStrip1.TabIndex = 29;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 波形色モード切替WToolStripMenuItem
            // 
            this.波形色モード切替WToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全部共通AToolStripMenuItem,
            this.顧客データ表示を使用CToolStripMenuItem});
            this.波形色モード切替WToolStripMenuItem.Name = "波形色モード切替WToolStripMenuItem";
            this.波形色モード切替WToolStripMenuItem.Size = new System.Drawing.Size(123, 20);
            this.波形色モード切替WToolStripMenuItem.Text = "波形色モード切替(&W)";
            // 
            // 全部共通AToolStripMenuItem
            // 
            this.全部共通AToolStripMenuItem.Name = "全部共通AToolStripMenuItem";
            this.全部共通AToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.全部共通AToolStripMenuItem.Text = "全てのレポートで共通(&A)";
            this.全部共通AToolStripMenuItem.Click += new System.EventHandler(this.全部共通AToolStripMenuItem_Click);
            // 
            // 顧客データ表示を使用CToolStripMenuItem
            // 
            this.顧客データ表示を使用CToolStripMenuItem.Name = "顧客データ表示を使用CToolStripMenuItem";
            this.顧客データ表示を使用CToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.顧客データ表示を使用CToolStripMenuItem.Text = "顧客データ表示を使用(&C)";
            this.顧客データ表示を使用CToolStripMenuItem.Click += new System.EventHandler(this.顧客データ表示を使用CToolStripMenuItem_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(766, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(145, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 30;
            this.pictureBox2.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DgvMeasureList);
            this.splitContainer1.Size = new System.Drawing.Size(911, 426);
            this.splitContainer1.SplitterDistance = 257;
            this.splitContainer1.TabIndex = 31;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox8);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ChtMeasureData);
            this.splitContainer2.Size = new System.Drawing.Size(907, 253);
            this.splitContainer2.SplitterDistance = 48;
            this.splitContainer2.TabIndex = 7;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.LblHistoryName);
            this.groupBox8.Controls.Add(this.LblClientName);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.LblSiteName);
            this.groupBox8.Controls.Add(this.label16);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(907, 48);
            this.groupBox8.TabIndex = 33;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "顧客、工事情報";
            // 
            // LblHistoryName
            // 
            this.LblHistoryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblHistoryName.Location = new System.Drawing.Point(627, 17);
            this.LblHistoryName.Name = "LblHistoryName";
            this.LblHistoryName.Size = new System.Drawing.Size(180, 20);
            this.LblHistoryName.TabIndex = 32;
            this.LblHistoryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblClientName
            // 
            this.LblClientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblClientName.Location = new System.Drawing.Point(52, 17);
            this.LblClientName.Name = "LblClientName";
            this.LblClientName.Size = new System.Drawing.Size(180, 20);
            this.LblClientName.TabIndex = 31;
            this.LblClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(5, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "顧客名";
            // 
            // LblSiteName
            // 
            this.LblSiteName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSiteName.Location = new System.Drawing.Point(331, 17);
            this.LblSiteName.Name = "LblSiteName";
            this.LblSiteName.Size = new System.Drawing.Size(180, 20);
            this.LblSiteName.TabIndex = 30;
            this.LblSiteName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.Location = new System.Drawing.Point(269, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 12);
            this.label16.TabIndex = 27;
            this.label16.Text = "サイト名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(544, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "工事履歴名称";
            // 
            // DgvMeasureList
            // 
            this.DgvMeasureList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvMeasureList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvMeasureList.Location = new System.Drawing.Point(0, 0);
            this.DgvMeasureList.Name = "DgvMeasureList";
            this.DgvMeasureList.RowTemplate.Height = 21;
            this.DgvMeasureList.Size = new System.Drawing.Size(907, 161);
            this.DgvMeasureList.TabIndex = 26;
            this.DgvMeasureList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMeasureList_CellDoubleClick);
            // 
            // FrmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 450);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmReport";
            this.Text = "測定結果レポート";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmReport_FormClosed);
            this.Load += new System.EventHandler(this.FrmReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChtMeasureData)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMeasureList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart ChtMeasureData;
        private System.Windows.Forms.ToolStripMenuItem ファイル作成MToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView DgvMeasureList;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label LblHistoryName;
        private System.Windows.Forms.Label LblClientName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LblSiteName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem 波形色モード切替WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部共通AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顧客データ表示を使用CToolStripMenuItem;
    }
}
