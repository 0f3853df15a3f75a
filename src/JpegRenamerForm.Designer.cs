namespace JpegRenamer
{
    partial class JpegRenamerForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.inputFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbReverse = new System.Windows.Forms.CheckBox();
            this.rbFileName = new System.Windows.Forms.RadioButton();
            this.rbDateTime = new System.Windows.Forms.RadioButton();
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.tbPrefix = new System.Windows.Forms.TextBox();
            this.cbUserItem1 = new System.Windows.Forms.ComboBox();
            this.bBrowse = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbUserItem4 = new System.Windows.Forms.ComboBox();
            this.cbUserItem3 = new System.Windows.Forms.ComboBox();
            this.cbUserItem2 = new System.Windows.Forms.ComboBox();
            this.bStart = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lMessage = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSeqTop = new System.Windows.Forms.TextBox();
            this.tbSeqStep = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "入力フォルダ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbReverse);
            this.groupBox1.Controls.Add(this.rbFileName);
            this.groupBox1.Controls.Add(this.rbDateTime);
            this.groupBox1.Location = new System.Drawing.Point(5, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 63);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "並び順";
            // 
            // cbReverse
            // 
            this.cbReverse.AutoSize = true;
            this.cbReverse.Location = new System.Drawing.Point(392, 18);
            this.cbReverse.Name = "cbReverse";
            this.cbReverse.Size = new System.Drawing.Size(58, 16);
            this.cbReverse.TabIndex = 5;
            this.cbReverse.Text = "逆並び";
            this.cbReverse.UseVisualStyleBackColor = true;
            // 
            // rbFileName
            // 
            this.rbFileName.AutoSize = true;
            this.rbFileName.Location = new System.Drawing.Point(17, 37);
            this.rbFileName.Name = "rbFileName";
            this.rbFileName.Size = new System.Drawing.Size(81, 16);
            this.rbFileName.TabIndex = 4;
            this.rbFileName.Text = "ファイル名順";
            this.rbFileName.UseVisualStyleBackColor = true;
            // 
            // rbDateTime
            // 
            this.rbDateTime.AutoSize = true;
            this.rbDateTime.Checked = true;
            this.rbDateTime.Location = new System.Drawing.Point(17, 19);
            this.rbDateTime.Name = "rbDateTime";
            this.rbDateTime.Size = new System.Drawing.Size(83, 16);
            this.rbDateTime.TabIndex = 3;
            this.rbDateTime.TabStop = true;
            this.rbDateTime.Text = "撮影日時順";
            this.rbDateTime.UseVisualStyleBackColor = true;
            // 
            // tbFolder
            // 
            this.tbFolder.Location = new System.Drawing.Point(74, 8);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(360, 19);
            this.tbFolder.TabIndex = 1;
            // 
            // tbPrefix
            // 
            this.tbPrefix.Location = new System.Drawing.Point(15, 18);
            this.tbPrefix.Name = "tbPrefix";
            this.tbPrefix.Size = new System.Drawing.Size(76, 19);
            this.tbPrefix.TabIndex = 6;
            this.tbPrefix.Text = "IMG";
            this.tbPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbUserItem1
            // 
            this.cbUserItem1.FormattingEnabled = true;
            this.cbUserItem1.Items.AddRange(new object[] {
            "なし",
            "YY",
            "MM",
            "DD",
            "2桁連番",
            "3桁連番",
            "4桁連番",
            "5桁連番"});
            this.cbUserItem1.Location = new System.Drawing.Point(97, 17);
            this.cbUserItem1.Name = "cbUserItem1";
            this.cbUserItem1.Size = new System.Drawing.Size(74, 20);
            this.cbUserItem1.TabIndex = 7;
            this.cbUserItem1.Text = "なし";
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(440, 8);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(29, 23);
            this.bBrowse.TabIndex = 2;
            this.bBrowse.Text = "...";
            this.bBrowse.UseVisualStyleBackColor = true;
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(417, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = ".jpg";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbSeqStep);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbSeqTop);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbUserItem4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbPrefix);
            this.groupBox2.Controls.Add(this.cbUserItem3);
            this.groupBox2.Controls.Add(this.cbUserItem1);
            this.groupBox2.Controls.Add(this.cbUserItem2);
            this.groupBox2.Location = new System.Drawing.Point(5, 113);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(466, 71);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "出力ファイル名";
            // 
            // cbUserItem4
            // 
            this.cbUserItem4.FormattingEnabled = true;
            this.cbUserItem4.Items.AddRange(new object[] {
            "なし",
            "YY",
            "MM",
            "DD",
            "2桁連番",
            "3桁連番",
            "4桁連番",
            "5桁連番"});
            this.cbUserItem4.Location = new System.Drawing.Point(337, 17);
            this.cbUserItem4.Name = "cbUserItem4";
            this.cbUserItem4.Size = new System.Drawing.Size(74, 20);
            this.cbUserItem4.TabIndex = 10;
            this.cbUserItem4.Text = "なし";
            // 
            // cbUserItem3
            // 
            this.cbUserItem3.FormattingEnabled = true;
            this.cbUserItem3.Items.AddRange(new object[] {
            "なし",
            "YY",
            "MM",
            "DD",
            "2桁連番",
            "3桁連番",
            "4桁連番",
            "5桁連番"});
            this.cbUserItem3.Location = new System.Drawing.Point(257, 17);
            this.cbUserItem3.Name = "cbUserItem3";
            this.cbUserItem3.Size = new System.Drawing.Size(74, 20);
            this.cbUserItem3.TabIndex = 9;
            this.cbUserItem3.Text = "なし";
            // 
            // cbUserItem2
            // 
            this.cbUserItem2.FormattingEnabled = true;
            this.cbUserItem2.Items.AddRange(new object[] {
            "なし",
            "YY",
            "MM",
            "DD",
            "2桁連番",
            "3桁連番",
            "4桁連番",
            "5桁連番"});
            this.cbUserItem2.Location = new System.Drawing.Point(177, 17);
            this.cbUserItem2.Name = "cbUserItem2";
            this.cbUserItem2.Size = new System.Drawing.Size(74, 20);
            this.cbUserItem2.TabIndex = 8;
            this.cbUserItem2.Text = "なし";
            // 
            // bStart
            // 
            this.bStart.Location = new System.Drawing.Point(13, 203);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(75, 23);
            this.bStart.TabIndex = 13;
            this.bStart.Text = "変換開始";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bCancel
            // 
            this.bCancel.Enabled = false;
            this.bCancel.Location = new System.Drawing.Point(388, 203);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 14;
            this.bCancel.Text = "中止";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(104, 215);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(269, 11);
            this.progressBar.TabIndex = 15;
            // 
            // lMessage
            // 
            this.lMessage.Location = new System.Drawing.Point(104, 197);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(269, 15);
            this.lMessage.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "連番開始値：";
            // 
            // tbSeqTop
            // 
            this.tbSeqTop.Location = new System.Drawing.Point(97, 44);
            this.tbSeqTop.Name = "tbSeqTop";
            this.tbSeqTop.Size = new System.Drawing.Size(74, 19);
            this.tbSeqTop.TabIndex = 11;
            this.tbSeqTop.Text = "1";
            this.tbSeqTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbSeqStep
            // 
            this.tbSeqStep.Location = new System.Drawing.Point(226, 44);
            this.tbSeqStep.Name = "tbSeqStep";
            this.tbSeqStep.Size = new System.Drawing.Size(53, 19);
            this.tbSeqStep.TabIndex = 12;
            this.tbSeqStep.Text = "1";
            this.tbSeqStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(186, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "増分：";
            // 
            // JpegRenamerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 235);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bStart);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bBrowse);
            this.Controls.Add(this.tbFolder);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "JpegRenamerForm";
            this.Text = "JPEG File renamer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JpegRenamerForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog inputFolderBrowserDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbReverse;
        private System.Windows.Forms.RadioButton rbFileName;
        private System.Windows.Forms.RadioButton rbDateTime;
        private System.Windows.Forms.TextBox tbFolder;
        private System.Windows.Forms.TextBox tbPrefix;
        private System.Windows.Forms.ComboBox cbUserItem1;
        private System.Windows.Forms.Button bBrowse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbUserItem4;
        private System.Windows.Forms.ComboBox cbUserItem3;
        private System.Windows.Forms.ComboBox cbUserItem2;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lMessage;
        private System.Windows.Forms.TextBox tbSeqTop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbSeqStep;
        private System.Windows.Forms.Label label4;
    }
}
