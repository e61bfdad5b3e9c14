namespace YouTubeブログ投稿
{
    partial class YoutubeAttest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtYoutubeUrl = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtImgX = new System.Windows.Forms.TextBox();
            this.txtImgY = new System.Windows.Forms.TextBox();
            this.lblField = new System.Windows.Forms.Label();
            this.txtField = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUrl
            // 
            this.lblUrl.Location = new System.Drawing.Point(12, 15);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(80, 19);
            this.lblUrl.Text = "動画URL";
            // 
            // txtYoutubeUrl
            // 
            this.txtYoutubeUrl.Location = new System.Drawing.Point(98, 12);
            this.txtYoutubeUrl.Name = "txtYoutubeUrl";
            this.txtYoutubeUrl.Size = new System.Drawing.Size(320, 19);
            this.txtYoutubeUrl.TabIndex = 0;
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(12, 44);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(80, 19);
            this.lblSize.Text = "幅×高さ";
            // 
            // txtImgX
            // 
            this.txtImgX.Location = new System.Drawing.Point(98, 41);
            this.txtImgX.Name = "txtImgX";
            this.txtImgX.Size = new System.Drawing.Size(60, 19);
            this.txtImgX.TabIndex = 1;
            this.txtImgX.Text = "425";
            // 
            // txtImgY
            // 
            this.txtImgY.Location = new System.Drawing.Point(168, 41);
            this.txtImgY.Name = "txtImgY";
            this.txtImgY.Size = new System.Drawing.Size(60, 19);
            this.txtImgY.TabIndex = 2;
            this.txtImgY.Text = "344";
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(12, 73);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(80, 19);
            this.lblField.Text = "文字";
            // 
            // txtField
            // 
            this.txtField.Location = new System.Drawing.Point(98, 70);
            this.txtField.Multiline = true;
            this.txtField.Name = "txtField";
            this.txtField.Size = new System.Drawing.Size(320, 60);
            this.txtField.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(262, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 29);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(343, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 29);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // YoutubeAttest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 181);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtYoutubeUrl);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.txtImgX);
            this.Controls.Add(this.txtImgY);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.txtField);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YoutubeAttest";
            this.Text = "YouTube動画の貼り付け";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtYoutubeUrl;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtImgX;
        private System.Windows.Forms.TextBox txtImgY;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.TextBox txtField;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
