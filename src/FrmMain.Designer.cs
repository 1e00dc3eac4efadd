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
            this.GrpClient.SuspendLayout();
            this.GrpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMeasureList)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpClient
            // 
            this.GrpClient.Controls.Add(this.CmbClient);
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
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.DgvMeasureList);
            this.Controls.Add(this.ChkPV);
            this.Controls.Add(this.GrpHistory);
            this.Controls.Add(this.GrpClient);
            this.Name = "FrmMain";
            this.Text = "太陽光発電能力測定";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.GrpClient.ResumeLayout(false);
            this.GrpClient.PerformLayout();
            this.GrpHistory.ResumeLayout(false);
            this.GrpHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMeasureList)).EndInit();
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
    }
}
