namespace AutoBin
{
    partial class frmMain
    {
        /// <summary>
        ///     必要なデザイナ変数です。 </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     使用中のリソースをすべてクリーンアップします。 </summary>
        /// <param name="disposing">
        ///     マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.btnGrab = new System.Windows.Forms.Button();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelParm5 = new System.Windows.Forms.Label();
            this.labelParm4 = new System.Windows.Forms.Label();
            this.labelParm3 = new System.Windows.Forms.Label();
            this.labelParm2 = new System.Windows.Forms.Label();
            this.labelParm1 = new System.Windows.Forms.Label();
            this.txtParam5 = new System.Windows.Forms.TextBox();
            this.txtParam4 = new System.Windows.Forms.TextBox();
            this.txtParam3 = new System.Windows.Forms.TextBox();
            this.txtParam2 = new System.Windows.Forms.TextBox();
            this.txtParam1 = new System.Windows.Forms.TextBox();
            this.cmbAutoBin = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExeRegion = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.axZenlanoFileAccess1 = new AxFVXCOMFILEACCESSLib.AxZenlanoFileAccess();
            this.axZenlanoROI1 = new AxFVXCOMROILib.AxZenlanoROI();
            this.axZenlanoChangeImage1 = new AxAlviBex.AxZenlanoChangeImage();
            this.axZenlanoPerformanceCounter1 = new AxFVXCOMPERFORMANCECOUNTERLib.AxZenlanoPerformanceCounter();
            this.axZenlanoVideo1 = new AxFVXCOMVIDEOLib.AxZenlanoVideo();
            this.axZenlanoImage2 = new AxFVXCOMIMAGELib.AxZenlanoImage();
            this.axZenlanoImage1 = new AxFVXCOMIMAGELib.AxZenlanoImage();
            this.axZenlanoDisplayEx1 = new AxFVXCOMDISPLAYEXLib.AxZenlanoDisplayEx();
            this.txtExecuteTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoFileAccess1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoROI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoChangeImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoPerformanceCounter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoVideo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoDisplayEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(11, 12);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(95, 43);
            this.btnLoadImage.TabIndex = 0;
            this.btnLoadImage.Text = "画像ファイル読込";
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // btnGrab
            // 
            this.btnGrab.Location = new System.Drawing.Point(112, 12);
            this.btnGrab.Name = "btnGrab";
            this.btnGrab.Size = new System.Drawing.Size(95, 43);
            this.btnGrab.TabIndex = 1;
            this.btnGrab.Text = "Grab";
            this.btnGrab.UseVisualStyleBackColor = true;
            this.btnGrab.Click += new System.EventHandler(this.btnGrab_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Location = new System.Drawing.Point(11, 61);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(95, 43);
            this.btnSaveImage.TabIndex = 3;
            this.btnSaveImage.Text = "画像ファイル保存\r\n";
            this.btnSaveImage.UseVisualStyleBackColor = true;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelParm5);
            this.groupBox1.Controls.Add(this.labelParm4);
            this.groupBox1.Controls.Add(this.labelParm3);
            this.groupBox1.Controls.Add(this.labelParm2);
            this.groupBox1.Controls.Add(this.labelParm1);
            this.groupBox1.Controls.Add(this.txtParam5);
            this.groupBox1.Controls.Add(this.txtParam4);
            this.groupBox1.Controls.Add(this.txtParam3);
            this.groupBox1.Controls.Add(this.txtParam2);
            this.groupBox1.Controls.Add(this.txtParam1);
            this.groupBox1.Controls.Add(this.cmbAutoBin);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 118);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(195, 221);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自動２値化";
            // 
            // labelParm5
            // 
            this.labelParm5.AutoSize = true;
            this.labelParm5.Location = new System.Drawing.Point(13, 187);
            this.labelParm5.Name = "labelParm5";
            this.labelParm5.Size = new System.Drawing.Size(37, 12);
            this.labelParm5.TabIndex = 11;
            this.labelParm5.Text = "Parm5";
            // 
            // labelParm4
            // 
            this.labelParm4.AutoSize = true;
            this.labelParm4.Location = new System.Drawing.Point(13, 162);
            this.labelParm4.Name = "labelParm4";
            this.labelParm4.Size = new System.Drawing.Size(37, 12);
            this.labelParm4.TabIndex = 10;
            this.labelParm4.Text = "Parm4";
            // 
            // labelParm3
            // 
            this.labelParm3.AutoSize = true;
            this.labelParm3.Location = new System.Drawing.Point(13, 137);
            this.labelParm3.Name = "labelParm3";
            this.labelParm3.Size = new System.Drawing.Size(37, 12);
            this.labelParm3.TabIndex = 9;
            this.labelParm3.Text = "Parm3";
            // 
            // labelParm2
            // 
            this.labelParm2.AutoSize = true;
            this.labelParm2.Location = new System.Drawing.Point(13, 112);
            this.labelParm2.Name = "labelParm2";
            this.labelParm2.Size = new System.Drawing.Size(37, 12);
            this.labelParm2.TabIndex = 8;
            this.labelParm2.Text = "Parm2";
            // 
            // labelParm1
            // 
            this.labelParm1.AutoSize = true;
            this.labelParm1.Location = new System.Drawing.Point(13, 88);
            this.labelParm1.Name = "labelParm1";
            this.labelParm1.Size = new System.Drawing.Size(37, 12);
            this.labelParm1.TabIndex = 7;
            this.labelParm1.Text = "Parm1";
            // 
            // txtParam5
            // 
            this.txtParam5.Location = new System.Drawing.Point(107, 184);
            this.txtParam5.Name = "txtParam5";
            this.txtParam5.Size = new System.Drawing.Size(63, 19);
            this.txtParam5.TabIndex = 6;
            this.txtParam5.Text = "0";
            this.txtParam5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtParam5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParam5_KeyPress);
            // 
            // txtParam4
            // 
            this.txtParam4.Location = new System.Drawing.Point(107, 159);
            this.txtParam4.Name = "txtParam4";
            this.txtParam4.Size = new System.Drawing.Size(63, 19);
            this.txtParam4.TabIndex = 5;
            this.txtParam4.Text = "0";
            this.txtParam4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtParam4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParam4_KeyPress);
            // 
            // txtParam3
            // 
            this.txtParam3.Location = new System.Drawing.Point(107, 134);
            this.txtParam3.Name = "txtParam3";
            this.txtParam3.Size = new System.Drawing.Size(63, 19);
            this.txtParam3.TabIndex = 4;
            this.txtParam3.Text = "0";
            this.txtParam3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtParam3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParam3_KeyPress);
            // 
            // txtParam2
            // 
            this.txtParam2.Location = new System.Drawing.Point(107, 110);
            this.txtParam2.Name = "txtParam2";
            this.txtParam2.Size = new System.Drawing.Size(63, 19);
            this.txtParam2.TabIndex = 3;
            this.txtParam2.Text = "0";
            this.txtParam2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtParam2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParam2_KeyPress);
            // 
            // txtParam1
            // 
            this.txtParam1.Location = new System.Drawing.Point(107, 85);
            this.txtParam1.Name = "txtParam1";
            this.txtParam1.Size = new System.Drawing.Size(63, 19);
            this.txtParam1.TabIndex = 2;
            this.txtParam1.Text = "0";
            this.txtParam1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtParam1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParam1_KeyPress);
            // 
            // cmbAutoBin
            // 
            this.cmbAutoBin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoBin.FormattingEnabled = true;
            this.cmbAutoBin.Location = new System.Drawing.Point(12, 49);
            this.cmbAutoBin.Name = "cmbAutoBin";
            this.cmbAutoBin.Size = new System.Drawing.Size(170, 20);
            this.cmbAutoBin.TabIndex = 1;
            this.cmbAutoBin.SelectedIndexChanged += new System.EventHandler(this.cmbAutoBin_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "２値化手法";
            // 
            // btnExeRegion
            // 
            this.btnExeRegion.Location = new System.Drawing.Point(11, 354);
            this.btnExeRegion.Name = "btnExeRegion";
            this.btnExeRegion.Size = new System.Drawing.Size(95, 43);
            this.btnExeRegion.TabIndex = 5;
            this.btnExeRegion.Text = "処理範囲設定";
            this.btnExeRegion.UseVisualStyleBackColor = true;
            this.btnExeRegion.Click += new System.EventHandler(this.btnExeRegion_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(112, 354);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(95, 43);
            this.btnExecute.TabIndex = 6;
            this.btnExecute.Text = "実行";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(112, 403);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(95, 43);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // axZenlanoFileAccess1
            // 
            this.axZenlanoFileAccess1.Enabled = true;
            this.axZenlanoFileAccess1.Location = new System.Drawing.Point(560, 569);
            this.axZenlanoFileAccess1.Name = "axZenlanoFileAccess1";
            this.axZenlanoFileAccess1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoFileAccess1.OcxState")));
            this.axZenlanoFileAccess1.Size = new System.Drawing.Size(32, 32);
            this.axZenlanoFileAccess1.TabIndex = 14;
            // 
            // axZenlanoROI1
            // 
            this.axZenlanoROI1.Enabled = true;
            this.axZenlanoROI1.Location = new System.Drawing.Point(788, 569);
            this.axZenlanoROI1.Name = "axZenlanoROI1";
            this.axZenlanoROI1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoROI1.OcxState")));
            this.axZenlanoROI1.Size = new System.Drawing.Size(32, 32);
            this.axZenlanoROI1.TabIndex = 13;
            // 
            // axZenlanoChangeImage1
            // 
            this.axZenlanoChangeImage1.Enabled = true;
            this.axZenlanoChangeImage1.Location = new System.Drawing.Point(750, 569);
            this.axZenlanoChangeImage1.Name = "axZenlanoChangeImage1";
            this.axZenlanoChangeImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoChangeImage1.OcxState")));
            this.axZenlanoChangeImage1.Size = new System.Drawing.Size(32, 32);
            this.axZenlanoChangeImage1.TabIndex = 12;
            // 
            // axZenlanoPerformanceCounter1
            // 
            this.axZenlanoPerformanceCounter1.Enabled = true;
            this.axZenlanoPerformanceCounter1.Location = new System.Drawing.Point(712, 569);
            this.axZenlanoPerformanceCounter1.Name = "axZenlanoPerformanceCounter1";
            this.axZenlanoPerformanceCounter1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoPerformanceCounter1.OcxState")));
            this.axZenlanoPerformanceCounter1.Size = new System.Drawing.Size(32, 32);
            this.axZenlanoPerformanceCounter1.TabIndex = 11;
            // 
            // axZenlanoVideo1
            // 
            this.axZenlanoVideo1.Enabled = true;
            this.axZenlanoVideo1.Location = new System.Drawing.Point(674, 569);
            this.axZenlanoVideo1.Name = "axZenlanoVideo1";
            this.axZenlanoVideo1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoVideo1.OcxState")));
            this.axZenlanoVideo1.Size = new System.Drawing.Size(32, 32);
            this.axZenlanoVideo1.TabIndex = 10;
            // 
            // axZenlanoImage2
            // 
            this.axZenlanoImage2.Enabled = true;
            this.axZenlanoImage2.Location = new System.Drawing.Point(636, 569);
            this.axZenlanoImage2.Name = "axZenlanoImage2";
            this.axZenlanoImage2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoImage2.OcxState")));
            this.axZenlanoImage2.Size = new System.Drawing.Size(32, 32);
            this.axZenlanoImage2.TabIndex = 9;
            // 
            // axZenlanoImage1
            // 
            this.axZenlanoImage1.Enabled = true;
            this.axZenlanoImage1.Location = new System.Drawing.Point(598, 569);
            this.axZenlanoImage1.Name = "axZenlanoImage1";
            this.axZenlanoImage1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoImage1.OcxState")));
            this.axZenlanoImage1.Size = new System.Drawing.Size(32, 32);
            this.axZenlanoImage1.TabIndex = 8;
            // 
            // axZenlanoDisplayEx1
            // 
            this.axZenlanoDisplayEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.axZenlanoDisplayEx1.Enabled = true;
            this.axZenlanoDisplayEx1.Location = new System.Drawing.Point(219, 12);
            this.axZenlanoDisplayEx1.Name = "axZenlanoDisplayEx1";
            this.axZenlanoDisplayEx1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axZenlanoDisplayEx1.OcxState")));
            this.axZenlanoDisplayEx1.Size = new System.Drawing.Size(641, 549);
            this.axZenlanoDisplayEx1.TabIndex = 2;
            // 
            // txtExecuteTime
            // 
            this.txtExecuteTime.Location = new System.Drawing.Point(99, 497);
            this.txtExecuteTime.Name = "txtExecuteTime";
            this.txtExecuteTime.Size = new System.Drawing.Size(70, 19);
            this.txtExecuteTime.TabIndex = 15;
            this.txtExecuteTime.Text = "0";
            this.txtExecuteTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 500);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "処理時間";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 601);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtExecuteTime);
            this.Controls.Add(this.axZenlanoFileAccess1);
            this.Controls.Add(this.axZenlanoROI1);
            this.Controls.Add(this.axZenlanoChangeImage1);
            this.Controls.Add(this.axZenlanoPerformanceCounter1);
            this.Controls.Add(this.axZenlanoVideo1);
            this.Controls.Add(this.axZenlanoImage2);
            this.Controls.Add(this.axZenlanoImage1);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnExeRegion);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSaveImage);
            this.Controls.Add(this.axZenlanoDisplayEx1);
            this.Controls.Add(this.btnGrab);
            this.Controls.Add(this.btnLoadImage);
            this.Name = "frmMain";
            this.Text = "ZenlanoSample - 自動2値化";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoFileAccess1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoROI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoChangeImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoPerformanceCounter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoVideo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axZenlanoDisplayEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.Button btnGrab;
        private AxFVXCOMDISPLAYEXLib.AxZenlanoDisplayEx axZenlanoDisplayEx1;
        private System.Windows.Forms.Button btnSaveImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelParm1;
        private System.Windows.Forms.Label labelParm2;
        private System.Windows.Forms.Label labelParm3;
        private System.Windows.Forms.Label labelParm4;
        private System.Windows.Forms.Label labelParm5;
        private System.Windows.Forms.TextBox txtParam5;
        private System.Windows.Forms.TextBox txtParam4;
        private System.Windows.Forms.TextBox txtParam3;
        private System.Windows.Forms.TextBox txtParam2;
        private System.Windows.Forms.TextBox txtParam1;
        private System.Windows.Forms.ComboBox cmbAutoBin;
        private System.Windows.Forms.Button btnExeRegion;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnClear;
        private AxFVXCOMIMAGELib.AxZenlanoImage axZenlanoImage1;
        private AxFVXCOMIMAGELib.AxZenlanoImage axZenlanoImage2;
        private AxFVXCOMVIDEOLib.AxZenlanoVideo axZenlanoVideo1;
        private AxFVXCOMPERFORMANCECOUNTERLib.AxZenlanoPerformanceCounter axZenlanoPerformanceCounter1;
        private AxAlviBex.AxZenlanoChangeImage axZenlanoChangeImage1;
        private AxFVXCOMROILib.AxZenlanoROI axZenlanoROI1;
        private AxFVXCOMFILEACCESSLib.AxZenlanoFileAccess axZenlanoFileAccess1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox txtExecuteTime;
        private System.Windows.Forms.Label label2;
    }
}
