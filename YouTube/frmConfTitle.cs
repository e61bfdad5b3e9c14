/*
 * Reads the three saved title patterns through TitleConf into text boxes when the form loads. On
 * 登録, it checks that at least one pattern is non-empty, then writes all three back through
 * TitleConf and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
	/// <summary>
	/// Dialog for editing up to three title patterns. Nothing is stored until 登録 is pressed; キャンセル
	/// closes without saving.
	/// </summary>
	public class frmConfTitle : System.Windows.Forms.Form
	{
        /// <summary>
        /// Groups the three pattern boxes and their labels.
        /// </summary>
        System.Windows.Forms.GroupBox grpTitle;

		
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTitle1;
        private System.Windows.Forms.TextBox txtTitle3;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTitle2;
        public System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnReg;
        /// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmConfTitle()
		{
			InitializeComponent();
		}
        #region ボタンイベント
        /// <summary>
        /// Closes without calling TitleConf.write.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        private void btnReg_Click(object sender, System.EventArgs e)
        {
            // Only the combined length is tested, so one non-empty pattern is enough and the
            // others may stay blank. With all three empty, nothing is written.
            string MojiJudge = txtTitle1.Text + txtTitle2.Text + txtTitle3.Text;

            // Any character counts, including spaces. For example, "" + " " + "" has length 1 and
            // passes, so a pattern of only a space is saved.
            if (MojiJudge.Length <= 0)
            {
                MessageBox.Show("タイトルを入力してください", "エラー");
                txtTitle1.Select();
                return;
                
            }

            TitleConf tc = new TitleConf();
            // Empty boxes are saved as empty strings, replacing whatever pattern was stored
            // before.
            tc.Title1 = txtTitle1.Text;
            tc.Title2 = txtTitle2.Text;
            tc.Title3 = txtTitle3.Text;
            tc.write();
            MessageBox.Show("登録しました", "");
            Close();
        }
        #endregion
        #region 初期処理
        private void frmConfTitle_Load(object sender, System.EventArgs e)
        {
            // The form stays hidden while the saved patterns are read and filled in, and is shown
            // once at the end.
            this.Visible = false;
            TitleConf tconf = new TitleConf();
            tconf.read();
            txtTitle1.Text = tconf.Title1;
            txtTitle2.Text = tconf.Title2;
            txtTitle3.Text = tconf.Title3;
            // Puts the cursor in the first pattern before the form becomes visible.
            txtTitle1.Select();
            this.Visible = true; //ここで表示
        }
        #endregion


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナ で生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.txtTitle3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitle2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTitle1 = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.grpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.txtTitle3);
            this.grpTitle.Controls.Add(this.label2);
            this.grpTitle.Controls.Add(this.txtTitle2);
            this.grpTitle.Controls.Add(this.label1);
            this.grpTitle.Controls.Add(this.label3);
            this.grpTitle.Controls.Add(this.txtTitle1);
            this.grpTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpTitle.Location = new System.Drawing.Point(12, 12);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Size = new System.Drawing.Size(459, 128);
            this.grpTitle.TabIndex = 3;
            this.grpTitle.TabStop = false;
            this.grpTitle.Text = "タイトル";
            // 
            // txtTitle3
            // 
            this.txtTitle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTitle3.Location = new System.Drawing.Point(93, 90);
            this.txtTitle3.Name = "txtTitle3";
            this.txtTitle3.Size = new System.Drawing.Size(337, 21);
            this.txtTitle3.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(24, 90);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(63, 20);
            this.label2.TabIndex = 85;
            this.label2.Text = "パターン3";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTitle2
            // 
            this.txtTitle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTitle2.Location = new System.Drawing.Point(93, 60);
            this.txtTitle2.Name = "txtTitle2";
            this.txtTitle2.Size = new System.Drawing.Size(337, 21);
            this.txtTitle2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(24, 60);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(63, 20);
            this.label1.TabIndex = 83;
            this.label1.Text = "パターン2";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(24, 28);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(63, 20);
            this.label3.TabIndex = 82;
            this.label3.Text = "パターン１";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTitle1
            // 
            this.txtTitle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtTitle1.Location = new System.Drawing.Point(93, 28);
            this.txtTitle1.Name = "txtTitle1";
            this.txtTitle1.Size = new System.Drawing.Size(337, 21);
            this.txtTitle1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(262, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 58;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(148, 153);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(82, 30);
            this.btnReg.TabIndex = 57;
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // frmConfTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(484, 192);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.grpTitle);
            this.Name = "frmConfTitle";
            this.Text = "タイトル設定";
            this.Load += new System.EventHandler(this.frmConfTitle_Load);
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
