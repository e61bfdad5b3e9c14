/*
 * Lets the user set the auto-post interval in minutes. On load, it reads the stored value through
 * AutoConf into the numeric box and falls back to 3 when nothing is stored. Register writes the
 * box text back through AutoConf and closes the form, while Cancel closes it without saving.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// 自動投稿設定
    /// </summary>
    public partial class frmConfContribution : Form
    {
        public frmConfContribution()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
			AutoConf deta = new AutoConf();
            deta.Time = txtTime.Text;
            deta.write();
			MessageBox.Show("登録しました", "");
			Close();
        }

		private void frmConfContribution_Load(object sender, EventArgs e)
		{
			this.Visible = false;

			AutoConf deta = new AutoConf();
			deta.read();

            txtTime.Text = deta.Time;
            // The designer limits the box to 1 through 60 with 7 as its initial value, which the
            // stored or default text replaces here.
            if (txtTime.Text == "")
                txtTime.Text = "3";			// デフォルト値

			txtTime.Select();

			this.Visible = true;

		}

	}
}
