namespace AutoBin
{
    partial class frmLicense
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
            this.txtLicense = new System.Windows.Forms.TextBox();
            this.btnAgree = new System.Windows.Forms.Button();
            this.btnDisagree = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtLicense
            // 
            this.txtLicense.Location = new System.Drawing.Point(12, 12);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.ReadOnly = true;
            this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLicense.Size = new System.Drawing.Size(400, 160);
            this.txtLicense.TabIndex = 2;
            this.txtLicense.Text = "使用許諾\r\n\r\n"
                + "本プログラムは Zenlano 画像処理コントロールのサンプル（自動2値化）です。\r\n"
                + "本プログラムは使用例を示すためのもので、動作や結果について一切の保証はありません。\r\n"
                + "本プログラムの使用により生じたいかなる損害についても責任を負いません。\r\n"
                + "以上に同意する場合は [同意する] を、同意しない場合は [同意しない] を押して下さい。";
            // 
            // btnAgree
            // 
            this.btnAgree.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAgree.Location = new System.Drawing.Point(236, 182);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(85, 28);
            this.btnAgree.TabIndex = 0;
            this.btnAgree.Text = "同意する";
            this.btnAgree.UseVisualStyleBackColor = true;
            // 
            // btnDisagree
            // 
            this.btnDisagree.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDisagree.Location = new System.Drawing.Point(327, 182);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new System.Drawing.Size(85, 28);
            this.btnDisagree.TabIndex = 1;
            this.btnDisagree.Text = "同意しない";
            this.btnDisagree.UseVisualStyleBackColor = true;
            // 
            // frmLicense
            // 
            this.AcceptButton = this.btnAgree;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnDisagree;
            this.ClientSize = new System.Drawing.Size(424, 222);
            this.Controls.Add(this.btnDisagree);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.txtLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用許諾";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtLicense;
        private System.Windows.Forms.Button btnAgree;
        private System.Windows.Forms.Button btnDisagree;
    }
}
