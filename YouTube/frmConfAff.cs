/*
 * Loads the saved affiliate settings from AffiliConf into radio buttons and text boxes when the
 * form loads. Their CheckedChanged handlers then show or hide the ID fields and shop choices. On
 * 登録, the selections are validated and the whole set is written back through AffiliConf; キャンセル
 * closes without writing. The radio states are the shared state: each handler reads the other
 * group's selection, and Load must restore the service before the shop.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
	/// <summary>
	/// Dialog choosing an affiliate service (radValue or radA8), its tracking IDs and a shopping
	/// site, stored through AffiliConf.
	/// </summary>
	public class frmConfAff : System.Windows.Forms.Form
	{
		
      System.Windows.Forms.GroupBox grpAffSevice;
      System.Windows.Forms.RadioButton radValue;
      System.Windows.Forms.RadioButton radA8;
      /// <summary>
      /// Holds the shop radios, radRakuten and radYahoo, with the PID field. Because they share
      /// this container, checking one unchecks the other, and both CheckedChanged handlers fire.
      /// </summary>
      System.Windows.Forms.GroupBox groupBox1;
      System.Windows.Forms.RadioButton radYahoo;
      System.Windows.Forms.RadioButton radRakuten;
      internal System.Windows.Forms.Button btnCancel;
      internal System.Windows.Forms.Button btnReg;
        public System.Windows.Forms.Label lblRakuten_AfriId;
        public System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.TextBox txtValueSid;
        public System.Windows.Forms.Label lblA8mat;
        private System.Windows.Forms.TextBox txtA8mat;
        public System.Windows.Forms.Label lblPY;
        /// <summary>
        /// Holds the PID, saved as YahooValuePid.
        /// </summary>
        private System.Windows.Forms.TextBox txtValuePDY;




		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls; the stored values are filled in by frmConfAff_Load.
		/// </summary>
		public frmConfAff()
		{
			InitializeComponent();
		}
        #region ボタンイベント
        /// <summary>
        /// Closes without calling AffiliConf.write, so the stored settings stay as they were read.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }


        private void btnReg_Click(object sender, System.EventArgs e)
        {
            // Checks run in this order and stop at the first failure, moving focus to the
            // offending text box where there is one.
            if ((radValue.Checked == false) && (radA8.Checked == false))
            {
                MessageBox.Show("アフィリエイトサービス提供会社を選択してください", "エラー");
                return;
            }
            if (radValue.Checked == true)
            {
                if (txtValueSid.Text == "")
                {
                    MessageBox.Show("SIDを入力してください","エラー");
                    txtValueSid.Select();
                    return;
                }
                // PID is required only for the radValue and Yahoo pair, the same pair for which
                // radYahoo_CheckedChanged shows the PID field.
                if (radYahoo.Checked == true)
                {
                    if (txtValuePDY.Text == "")
                    {
                        MessageBox.Show("PIDを入力してください", "エラー");
                        txtValuePDY.Select();
                        return;
                    }
                }
            }

            if (radA8.Checked == true)
            {
                if (txtA8mat.Text == "")
                {
                    MessageBox.Show("A8Matを入力してください", "エラー");
                    txtA8mat.Select();
                    return;
                }
            }
            // The shop check comes after the ID checks. For example, radA8 with an empty a8mat box
            // reports A8Mat first, even when no shop is selected.
            if ((radRakuten.Checked == false) && (radYahoo.Checked == false))
            {
                MessageBox.Show("ショッピングサイトを選択してください", "エラー");
                return;
            }
            // radA8 is accepted only together with Rakuten, matching radA8_CheckedChanged, which
            // forces Rakuten on.
            if ((radA8.Checked == true) && (radRakuten.Checked == false))
            {
                MessageBox.Show("楽天ショッピングサイトを選択してください", "エラー");
                return;
            }
            // Reached only after every check passes. All seven properties set below are assigned
            // before write, so each one stored is replaced.
            AffiliConf ac = new AffiliConf();
            // Each selection is saved as the string "1" or "0". Load tests only for "1", so any
            // other stored value reads as unselected.
            if (radValue.Checked == true)
            {
                ac.ValueSel = "1";
            }
            else
            {
                ac.ValueSel = "0";
            }
            // The ID text boxes are saved whichever service is chosen, so an ID kept in a hidden
            // box survives a switch of service.
            ac.ValueSid = txtValueSid.Text;
            if (radA8.Checked == true)
            {
                ac.A8Sel = "1";
            }
            else
            {
                ac.A8Sel = "0";
            }
            ac.A8Mat = txtA8mat.Text;
            if (radRakuten.Checked == true)
            {
                ac.RakutenSel = "1";
            }
            else
            {
                ac.RakutenSel = "0";
            }
            if (radYahoo.Checked == true)
            {
                ac.YahooSel = "1";
            }
            else
            {
                ac.YahooSel = "0";
            }
            ac.YahooValuePid = txtValuePDY.Text;
            // The confirmation and Close run only after write returns.
            ac.write();
            MessageBox.Show("登録しました", "");
            Close();

        }
        #endregion
        #region 初期処理
        /// <summary>
        /// Runs once, before the form is first shown.
        /// </summary>
        private void frmConfAff_Load(object sender, System.EventArgs e)
        {
            // The form stays hidden while the loaded values fire the CheckedChanged handlers, so
            // only the final layout is shown.
            this.Visible = false;
            AffiliConf aconf = new AffiliConf();
            aconf.read();
            // The service is restored before the shopping site. Checking radValue forces radYahoo
            // on, so the saved shop flags must be applied afterwards to take effect.
            if (aconf.ValueSel == "1")
            {
                radValue.Checked = true;
            }
            else
            {

            }
            // The IDs are restored whichever service was saved, matching btnReg_Click, which saves
            // them unconditionally.
            txtValueSid.Text = aconf.ValueSid;
            txtValuePDY.Text = aconf.YahooValuePid;

            // radValue and radA8 share grpAffSevice, so Windows Forms keeps at most one of them
            // checked.
            if (aconf.A8Sel == "1")
            {
                radA8.Checked = true;
            }
            else
            {
                // Setting false does nothing in radA8_CheckedChanged, which acts only on a check.
                // If both ValueSel and A8Sel were stored as "1", radA8 is checked last and wins:
                // radValue is unchecked, SID is hidden and Rakuten is forced on.
                radA8.Checked = false;
            }
            txtA8mat.Text = aconf.A8Mat;

            if (aconf.RakutenSel == "1")
            {
                radRakuten.Checked = true;
            }
            else
            {
                radRakuten.Checked = false;
            }
            // Yahoo is applied after Rakuten, so if both were stored as "1", Yahoo ends checked.
            if (aconf.YahooSel == "1")
            {
                radYahoo.Checked = true;
            }
            else
            {
                radYahoo.Checked = false;
            }
            // Puts the focus in the service group once all values are in place.
            grpAffSevice.Select();
            this.Visible = true; //ここで表示

        }
        #endregion 

        /// <summary>
        /// Acts only when radValue becomes checked. Checking radYahoo here fires
        /// radYahoo_CheckedChanged, which shows the PID field even if Yahoo was not checked before.
        /// </summary>
        private void radValue_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radValue.Checked == true)
            {
                txtValueSid.Visible = true;
                radRakuten.Visible = false;
                if (radYahoo.Checked == true)
                {
                    txtValuePDY.Visible = true;
                    lblPY.Visible = true;
                }
                lblValue1.Visible = true;
                radYahoo.Visible = true;
                radYahoo.Checked = true;
                txtA8mat.Visible = false;
                lblA8mat.Visible = false;

            }
        }

        /// <summary>
        /// PID belongs only to Yahoo, so selecting Rakuten hides it whichever service is chosen.
        /// </summary>
        private void radRakuten_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radRakuten.Checked == true)
            {
                if (radValue.Checked == true)
                {

                    txtValuePDY.Visible = false;
                    lblPY.Visible = false;
                }
                else
                {
                    txtValuePDY.Visible = false;
                    lblPY.Visible = false;
                }
            }
        }

        /// <summary>
        /// Acts only when radA8 becomes checked. It hides the SID and Yahoo controls and forces
        /// Rakuten, the only shop accepted with radA8 on register.
        /// </summary>
        private void radA8_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler does nothing on uncheck; hiding the other service's fields is left to
            // that service's own handler.
            if (radA8.Checked == true)
            {
                txtA8mat.Visible = true;
                lblA8mat.Visible = true;
                txtValueSid.Visible = false;
                lblValue1.Visible = false;
                radYahoo.Visible = false;

                // The PID is hidden here directly because radRakuten_CheckedChanged fires only if
                // Rakuten was not already checked.
                txtValuePDY.Visible = false;
                lblPY.Visible = false;
                radRakuten.Visible = true;
                radRakuten.Checked = true;
            }
        }

        /// <summary>
        /// Wired to txtValuePDY.TextChanged; the body is empty, so typing a PID triggers nothing.
        /// </summary>
        private void textBox2_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The PID field is shown only when radValue is checked, the one case in which it is
        /// required.
        /// </summary>
        private void radYahoo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radYahoo.Checked == true)
            {
                if (radValue.Checked == true)
                {
                    txtValuePDY.Visible = true;
                    lblPY.Visible = true;
                }
                else
                {
                    // With radA8 chosen, the PID stays hidden even though Yahoo is checked.
                    txtValuePDY.Visible = false;
                    lblPY.Visible = false;
                }
            }
        }





		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container only on an explicit Dispose, not from the finalizer
			// path.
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
            this.grpAffSevice = new System.Windows.Forms.GroupBox();
            this.lblA8mat = new System.Windows.Forms.Label();
            this.txtA8mat = new System.Windows.Forms.TextBox();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.txtValueSid = new System.Windows.Forms.TextBox();
            this.radA8 = new System.Windows.Forms.RadioButton();
            this.radValue = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPY = new System.Windows.Forms.Label();
            this.txtValuePDY = new System.Windows.Forms.TextBox();
            this.lblRakuten_AfriId = new System.Windows.Forms.Label();
            this.radYahoo = new System.Windows.Forms.RadioButton();
            this.radRakuten = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.grpAffSevice.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAffSevice
            // 
            this.grpAffSevice.Controls.Add(this.lblA8mat);
            this.grpAffSevice.Controls.Add(this.txtA8mat);
            this.grpAffSevice.Controls.Add(this.lblValue1);
            this.grpAffSevice.Controls.Add(this.txtValueSid);
            this.grpAffSevice.Controls.Add(this.radA8);
            this.grpAffSevice.Controls.Add(this.radValue);
            this.grpAffSevice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpAffSevice.Location = new System.Drawing.Point(12, 22);
            this.grpAffSevice.Name = "grpAffSevice";
            this.grpAffSevice.Size = new System.Drawing.Size(494, 91);
            this.grpAffSevice.TabIndex = 2;
            this.grpAffSevice.TabStop = false;
            this.grpAffSevice.Text = "アフィリエイトサービス提供会社";
            // 
            // lblA8mat
            // 
            this.lblA8mat.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblA8mat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblA8mat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA8mat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblA8mat.Location = new System.Drawing.Point(154, 57);
            this.lblA8mat.Name = "lblA8mat";
            this.lblA8mat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblA8mat.Size = new System.Drawing.Size(43, 20);
            this.lblA8mat.TabIndex = 89;
            this.lblA8mat.Text = "a8mat";
            this.lblA8mat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblA8mat.Visible = false;
            // 
            // txtA8mat
            // 
            this.txtA8mat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtA8mat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtA8mat.Location = new System.Drawing.Point(204, 57);
            this.txtA8mat.Name = "txtA8mat";
            this.txtA8mat.Size = new System.Drawing.Size(257, 21);
            this.txtA8mat.TabIndex = 88;
            this.txtA8mat.Visible = false;
            // 
            // lblValue1
            // 
            this.lblValue1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblValue1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblValue1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblValue1.Location = new System.Drawing.Point(155, 28);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblValue1.Size = new System.Drawing.Size(31, 20);
            this.lblValue1.TabIndex = 82;
            this.lblValue1.Text = "SID";
            this.lblValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValue1.Visible = false;
            // 
            // txtValueSid
            // 
            this.txtValueSid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueSid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtValueSid.Location = new System.Drawing.Point(195, 26);
            this.txtValueSid.Name = "txtValueSid";
            this.txtValueSid.Size = new System.Drawing.Size(107, 21);
            this.txtValueSid.TabIndex = 81;
            this.txtValueSid.Visible = false;
            // 
            // radA8
            // 
            this.radA8.AutoSize = true;
            this.radA8.Location = new System.Drawing.Point(19, 60);
            this.radA8.Name = "radA8";
            this.radA8.Size = new System.Drawing.Size(55, 16);
            this.radA8.TabIndex = 77;
            this.radA8.TabStop = true;
            this.radA8.Text = "A8.net";
            this.radA8.UseVisualStyleBackColor = true;
            this.radA8.CheckedChanged += new System.EventHandler(this.radA8_CheckedChanged);
            // 
            // radValue
            // 
            this.radValue.AutoSize = true;
            this.radValue.Location = new System.Drawing.Point(19, 28);
            this.radValue.Name = "radValue";
            this.radValue.Size = new System.Drawing.Size(94, 16);
            this.radValue.TabIndex = 76;
            this.radValue.TabStop = true;
            this.radValue.Text = "バリューコマース";
            this.radValue.UseVisualStyleBackColor = true;
            this.radValue.CheckedChanged += new System.EventHandler(this.radValue_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPY);
            this.groupBox1.Controls.Add(this.txtValuePDY);
            this.groupBox1.Controls.Add(this.lblRakuten_AfriId);
            this.groupBox1.Controls.Add(this.radYahoo);
            this.groupBox1.Controls.Add(this.radRakuten);
            this.groupBox1.Location = new System.Drawing.Point(12, 131);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(494, 91);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ショッピングサイト";
            // 
            // lblPY
            // 
            this.lblPY.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lblPY.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPY.Location = new System.Drawing.Point(153, 59);
            this.lblPY.Name = "lblPY";
            this.lblPY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPY.Size = new System.Drawing.Size(27, 20);
            this.lblPY.TabIndex = 90;
            this.lblPY.Text = "PID";
            this.lblPY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPY.Visible = false;
            // 
            // txtValuePDY
            // 
            this.txtValuePDY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValuePDY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtValuePDY.Location = new System.Drawing.Point(186, 57);
            this.txtValuePDY.Name = "txtValuePDY";
            this.txtValuePDY.Size = new System.Drawing.Size(107, 21);
            this.txtValuePDY.TabIndex = 89;
            this.txtValuePDY.Visible = false;
            this.txtValuePDY.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // lblRakuten_AfriId
            // 
            this.lblRakuten_AfriId.BackColor = System.Drawing.SystemColors.Control;
            this.lblRakuten_AfriId.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRakuten_AfriId.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRakuten_AfriId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRakuten_AfriId.Location = new System.Drawing.Point(-68, 35);
            this.lblRakuten_AfriId.Name = "lblRakuten_AfriId";
            this.lblRakuten_AfriId.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRakuten_AfriId.Size = new System.Drawing.Size(10, 20);
            this.lblRakuten_AfriId.TabIndex = 79;
            this.lblRakuten_AfriId.Text = "アフィリエイトID";
            this.lblRakuten_AfriId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radYahoo
            // 
            this.radYahoo.AutoSize = true;
            this.radYahoo.Location = new System.Drawing.Point(19, 60);
            this.radYahoo.Name = "radYahoo";
            this.radYahoo.Size = new System.Drawing.Size(107, 16);
            this.radYahoo.TabIndex = 77;
            this.radYahoo.TabStop = true;
            this.radYahoo.Text = "Yahoo!ショッピング";
            this.radYahoo.UseVisualStyleBackColor = true;
            this.radYahoo.CheckedChanged += new System.EventHandler(this.radYahoo_CheckedChanged);
            // 
            // radRakuten
            // 
            this.radRakuten.AutoSize = true;
            this.radRakuten.Location = new System.Drawing.Point(19, 28);
            this.radRakuten.Name = "radRakuten";
            this.radRakuten.Size = new System.Drawing.Size(71, 16);
            this.radRakuten.TabIndex = 76;
            this.radRakuten.TabStop = true;
            this.radRakuten.Text = "楽天市場";
            this.radRakuten.UseVisualStyleBackColor = true;
            this.radRakuten.CheckedChanged += new System.EventHandler(this.radRakuten_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(270, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(156, 244);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(82, 30);
            this.btnReg.TabIndex = 53;
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // frmConfAff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(518, 290);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpAffSevice);
            this.Name = "frmConfAff";
            this.Text = "アフィリエイト設定";
            this.Load += new System.EventHandler(this.frmConfAff_Load);
            this.grpAffSevice.ResumeLayout(false);
            this.grpAffSevice.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
