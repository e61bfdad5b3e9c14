/*
 * Dialog that shows the stored record for the site id in frmBsiteList.giSiteId and lets the user
 * change only its memo. On load it applies the cConst colors, then fills the read-only labels and
 * the memo box from BTsiteList.get. The service name comes from BSsite. The update button writes
 * the memo back with BTsiteList.MemoUp and closes the form.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

namespace YouTubeブログ投稿
{
    public partial class frmUpMemo : Form
    {
        public frmUpMemo()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            BTsiteList btslObj = new BTsiteList();
            // The id is read again from the static frmBsiteList.giSiteId, not kept from load time,
            // so it must still name the same site that was shown. The confirmation appears once
            // MemoUp returns.
            btslObj.MemoUp(frmBsiteList.giSiteId, txtMemo.Text);
            MessageBox.Show("更新しました", "");

            this.Close();
        }

        private void frmUpMemo_Load(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_FORM1, cConst.BACKCOLOR_FORM2, cConst.BACKCOLOR_FORM3);
            btnUpdate.BackColor = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_BTN1, cConst.BACKCOLOR_BTN2, cConst.BACKCOLOR_BTN3);
            btnCancel.BackColor = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_BTN1, cConst.BACKCOLOR_BTN2, cConst.BACKCOLOR_BTN3);
            lblb01.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);
            lblb02.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);
            lblb03.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);
            lblb04.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);
            lblb05.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);
            lblb06.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);
            lblb07.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);
            lblb08.BackColor    = System.Drawing.Color.FromArgb(cConst.BACKCOLOR_LBL1, cConst.BACKCOLOR_LBL2, cConst.BACKCOLOR_LBL3);


            BTsiteList btObj = new BTsiteList();
            BTsite wkBtObj;

            wkBtObj = btObj.get(frmBsiteList.giSiteId);
            // When no record matches the id, the method returns here. The value labels keep their
            // designer placeholder text (lblTitle shows "lblTitle"), and the memo box stays empty.
            if (wkBtObj == null) { return ; }

            this.txtMemo.Text = wkBtObj.memo;
            this.lblTitle.Text = wkBtObj.title;
            this.lblbsiteUrl.Text = wkBtObj.endpoint;
            this.lblBid.Text = wkBtObj.blog_id;
            this.lblUsers.Text = wkBtObj.user;
            this.lblPasss.Text = wkBtObj.pass;
            this.lblBUrl.Text = wkBtObj.url;

            BSsite wkBsObj = new BSsite();
            wkBsObj.getList();
            // getList runs on the same BSsite object before get. If get returns null for the
            // record's bsite_id, lblbsiteNm keeps its placeholder text.
            BSsite wkBsSite = wkBsObj.get(wkBtObj.bsite_id);
            if (wkBsSite != null)
            {
                this.lblbsiteNm.Text = wkBsSite.nm;
            }
            else
            {
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {
            
        }
    }
}
