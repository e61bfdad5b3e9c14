/*
 * Holds an editor for three free-text blocks, each in a multiline text box on its own tab, loaded
 * from and saved to a FreeConf object. On load the three boxes are gathered into the txtMsg array
 * and wired to shared click and drag-and-drop handlers. Every toolbar button, context-menu item
 * and the link panel then acts on txtMsg[miSelectMsgTextIndex]. That index changes only when a box
 * is clicked or receives a file drop, so commands go to the last box touched, not necessarily the
 * visible tab. Formatting replaces the selected text with the same text wrapped in an opening and
 * closing HTML tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// Text moves through FreeConf at two points only: it is read once in Load to fill the boxes
    /// and written once in btnReg_Click. Every command between those points changes only the boxes'
    /// Text and selection.
    /// </summary>
    public class frmConfFree : Form
    {
        private TabControl tabControl1;
        private TabPage tab1;
        private TabPage tab2;
        private TabPage tab3;
        /// <summary>
        /// txtMsg1 to txtMsg3 are reached as txtMsg[0] to txtMsg[2] by every editing handler, while
        /// Load and btnReg_Click use these fields by name.
        /// </summary>
        internal TextBox txtMsg1;
        internal TextBox txtMsg2;
        internal TextBox txtMsg3;
        internal Button btnCancel;
        internal Button btnReg;
        private ToolStrip toolStrip1;
        private ToolStripButton 切り取りUToolStripButton;
        private ToolStripButton コピーCToolStripButton;
        private ToolStripButton 貼り付けPToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton 中央寄せtoolStripButton1;
        private ToolStripButton 左寄せtoolStripButton1;
        private ToolStripButton 右寄せtoolStripButton1;
        private ToolStripButton 色toolStripButton1;
        private ToolStripButton リンクtoolStripButton1;
        private ToolStripButton 強調toolStripButton1;
        private ToolStripButton 斜体toolStripButton1;
        /// <summary>
        /// Built on the components container, so it is disposed with the form. The designer and
        /// Load both attach this one menu to all three boxes, and its items act on whichever box
        /// miSelectMsgTextIndex names.
        /// </summary>
        internal ContextMenuStrip ContextMenuStrip1;
        internal ToolStripMenuItem コピーToolStripMenuItem;
        internal ToolStripMenuItem 貼り付けToolStripMenuItem;
        internal ToolStripMenuItem すべて選択ToolStripMenuItem;
        private ToolStripMenuItem 削除ToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator2;
        internal ToolStripMenuItem 強調strongToolStripMenuItem;
        internal ToolStripMenuItem 下線uToolStripMenuItem;
        internal ToolStripMenuItem 斜体emToolStripMenuItem;
        internal ToolStripMenuItem 取り消し線sToolStripMenuItem;
        private ToolStripMenuItem 見出し１h3ToolStripMenuItem;
        internal ToolStripMenuItem 見出しh4ToolStripMenuItem;
        internal ToolStripMenuItem 見出しh5ToolStripMenuItem;
        internal ToolStripMenuItem 見出しh6ToolStripMenuItem;
        internal ToolStripMenuItem リンク挿入ToolStripMenuItem;
        /// <summary>
        /// One dialog instance is reused, and 色toolStripButton1_Click resets its options and custom
        /// colours before every showing.
        /// </summary>
        private ColorDialog colorDialog1;
        /// <summary>
        /// The panel is an ordinary child control, not a modal dialog. While it is showing, the
        /// user can still click another box and so change which box OK writes into.
        /// </summary>
        private Panel pnlLink;
        /// <summary>
        /// No item is selected at start and the default style allows typing, so the text begins
        /// empty and only the exact text _blank adds a target attribute.
        /// </summary>
        internal ComboBox cmbTarget;
        internal Label label38;
        internal Button btnLinkCancel;
        internal Button btnOK;
        internal Label label39;
        /// <summary>
        /// ImeMode.Disable keeps the input method off while a URL is typed, while txtText keeps it
        /// on.
        /// </summary>
        internal TextBox txtUrl;
        internal Label label40;
        internal TextBox txtText;
        /// <summary>
        /// Index into txtMsg of the box that editing commands act on. It starts at 0 (txtMsg1) and
        /// is rewritten only by selecttxtMsg.
        /// </summary>
        private int miSelectMsgTextIndex;

        /// <summary>
        /// Stays null until InitializeComponent assigns it, which is why Dispose checks for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filled in frmConfFree_Load in tab order, so every handler that indexes it depends on the
        /// form having loaded first.
        /// </summary>
        TextBox[] txtMsg = null;

        /// <summary>
        /// The designer container owns the context menu, because it was constructed with
        /// components, so disposing the container releases the menu too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, that is, on an explicit
            // Dispose rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form's own child controls, including the tabs, boxes and
            // link panel.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The context menu is shared by all three boxes, the link panel starts hidden, and
        /// ControlBox is off, so the title bar shows no close or minimise buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfFree));
            this.tabControl1 = new TabControl();
            this.tab1 = new TabPage();
            this.txtMsg1 = new TextBox();
            this.ContextMenuStrip1 = new ContextMenuStrip(this.components);
            this.コピーToolStripMenuItem = new ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new ToolStripMenuItem();
            this.すべて選択ToolStripMenuItem = new ToolStripMenuItem();
            this.削除ToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripSeparator2 = new ToolStripSeparator();
            this.強調strongToolStripMenuItem = new ToolStripMenuItem();
            this.下線uToolStripMenuItem = new ToolStripMenuItem();
            this.斜体emToolStripMenuItem = new ToolStripMenuItem();
            this.取り消し線sToolStripMenuItem = new ToolStripMenuItem();
            this.見出し１h3ToolStripMenuItem = new ToolStripMenuItem();
            this.見出しh4ToolStripMenuItem = new ToolStripMenuItem();
            this.見出しh5ToolStripMenuItem = new ToolStripMenuItem();
            this.見出しh6ToolStripMenuItem = new ToolStripMenuItem();
            this.リンク挿入ToolStripMenuItem = new ToolStripMenuItem();
            this.tab2 = new TabPage();
            this.txtMsg2 = new TextBox();
            this.tab3 = new TabPage();
            this.txtMsg3 = new TextBox();
            this.btnCancel = new Button();
            this.btnReg = new Button();
            this.toolStrip1 = new ToolStrip();
            this.コピーCToolStripButton = new ToolStripButton();
            this.切り取りUToolStripButton = new ToolStripButton();
            this.貼り付けPToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.中央寄せtoolStripButton1 = new ToolStripButton();
            this.左寄せtoolStripButton1 = new ToolStripButton();
            this.右寄せtoolStripButton1 = new ToolStripButton();
            this.色toolStripButton1 = new ToolStripButton();
            this.リンクtoolStripButton1 = new ToolStripButton();
            this.強調toolStripButton1 = new ToolStripButton();
            this.斜体toolStripButton1 = new ToolStripButton();
            this.colorDialog1 = new ColorDialog();
            this.pnlLink = new Panel();
            this.cmbTarget = new ComboBox();
            this.label38 = new Label();
            this.btnLinkCancel = new Button();
            this.btnOK = new Button();
            this.label39 = new Label();
            this.txtUrl = new TextBox();
            this.label40 = new Label();
            this.txtText = new TextBox();
            this.tabControl1.SuspendLayout();
            this.tab1.SuspendLayout();
            this.ContextMenuStrip1.SuspendLayout();
            this.tab2.SuspendLayout();
            this.tab3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlLink.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tab1);
            this.tabControl1.Controls.Add(this.tab2);
            this.tabControl1.Controls.Add(this.tab3);
            this.tabControl1.Location = new Point(13, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(533, 418);
            this.tabControl1.TabIndex = 0;
            //
            // tab1
            //
            this.tab1.Controls.Add(this.txtMsg1);
            this.tab1.Location = new Point(4, 22);
            this.tab1.Name = "tab1";
            this.tab1.Padding = new Padding(3);
            this.tab1.Size = new Size(525, 392);
            this.tab1.TabIndex = 0;
            this.tab1.Text = "自由文１";
            this.tab1.UseVisualStyleBackColor = true;
            //
            // txtMsg1
            //
            this.txtMsg1.AllowDrop = true;
            this.txtMsg1.ContextMenuStrip = this.ContextMenuStrip1;
            this.txtMsg1.ImeMode = ImeMode.On;
            this.txtMsg1.Location = new Point(6, 4);
            this.txtMsg1.Multiline = true;
            this.txtMsg1.Name = "txtMsg1";
            this.txtMsg1.ScrollBars = ScrollBars.Both;
            this.txtMsg1.Size = new Size(501, 382);
            this.txtMsg1.TabIndex = 27;
            this.txtMsg1.Click += new EventHandler(this.txtMsg_Click);
            //
            // ContextMenuStrip1
            //
            this.ContextMenuStrip1.ImeMode = ImeMode.On;
            this.ContextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.コピーToolStripMenuItem,
                this.貼り付けToolStripMenuItem,
                this.すべて選択ToolStripMenuItem,
                this.削除ToolStripMenuItem,
                this.ToolStripSeparator2,
                this.強調strongToolStripMenuItem,
                this.下線uToolStripMenuItem,
                this.斜体emToolStripMenuItem,
                this.取り消し線sToolStripMenuItem,
                this.見出し１h3ToolStripMenuItem,
                this.見出しh4ToolStripMenuItem,
                this.見出しh5ToolStripMenuItem,
                this.見出しh6ToolStripMenuItem,
                this.リンク挿入ToolStripMenuItem});
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new Size(164, 296);
            //
            // コピーToolStripMenuItem
            //
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Size = new Size(163, 22);
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new EventHandler(this.コピーToolStripMenuItem_Click);
            //
            // 貼り付けToolStripMenuItem
            //
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            this.貼り付けToolStripMenuItem.Size = new Size(163, 22);
            this.貼り付けToolStripMenuItem.Text = "貼り付け";
            this.貼り付けToolStripMenuItem.Click += new EventHandler(this.貼り付けToolStripMenuItem_Click);
            //
            // すべて選択ToolStripMenuItem
            //
            this.すべて選択ToolStripMenuItem.Name = "すべて選択ToolStripMenuItem";
            this.すべて選択ToolStripMenuItem.Size = new Size(163, 22);
            this.すべて選択ToolStripMenuItem.Text = "すべて選択";
            this.すべて選択ToolStripMenuItem.Click += new EventHandler(this.すべて選択ToolStripMenuItem_Click);
            //
            // 削除ToolStripMenuItem
            //
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new Size(163, 22);
            this.削除ToolStripMenuItem.Text = "削除";
            this.削除ToolStripMenuItem.Click += new EventHandler(this.削除ToolStripMenuItem_Click);
            //
            // ToolStripSeparator2
            //
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new Size(160, 6);
            //
            // 強調strongToolStripMenuItem
            //
            this.強調strongToolStripMenuItem.Name = "強調strongToolStripMenuItem";
            this.強調strongToolStripMenuItem.Size = new Size(163, 22);
            this.強調strongToolStripMenuItem.Text = "強調<strong>";
            this.強調strongToolStripMenuItem.Click += new EventHandler(this.強調strongToolStripMenuItem_Click);
            //
            // 下線uToolStripMenuItem
            //
            this.下線uToolStripMenuItem.Name = "下線uToolStripMenuItem";
            this.下線uToolStripMenuItem.Size = new Size(163, 22);
            this.下線uToolStripMenuItem.Text = "下線<u>";
            this.下線uToolStripMenuItem.Click += new EventHandler(this.下線uToolStripMenuItem_Click);
            //
            // 斜体emToolStripMenuItem
            //
            this.斜体emToolStripMenuItem.Name = "斜体emToolStripMenuItem";
            this.斜体emToolStripMenuItem.Size = new Size(163, 22);
            this.斜体emToolStripMenuItem.Text = "斜体<em>";
            this.斜体emToolStripMenuItem.Click += new EventHandler(this.斜体emToolStripMenuItem_Click);
            //
            // 取り消し線sToolStripMenuItem
            //
            this.取り消し線sToolStripMenuItem.Name = "取り消し線sToolStripMenuItem";
            this.取り消し線sToolStripMenuItem.Size = new Size(163, 22);
            this.取り消し線sToolStripMenuItem.Text = "取り消し線<s>";
            this.取り消し線sToolStripMenuItem.Click += new EventHandler(this.取り消し線sToolStripMenuItem_Click);
            //
            // 見出し１h3ToolStripMenuItem
            //
            this.見出し１h3ToolStripMenuItem.Name = "見出し１h3ToolStripMenuItem";
            this.見出し１h3ToolStripMenuItem.Size = new Size(163, 22);
            this.見出し１h3ToolStripMenuItem.Text = "見出し1<h3>";
            this.見出し１h3ToolStripMenuItem.Click += new EventHandler(this.見出し１h3ToolStripMenuItem_Click);
            //
            // 見出しh4ToolStripMenuItem
            //
            this.見出しh4ToolStripMenuItem.Name = "見出しh4ToolStripMenuItem";
            this.見出しh4ToolStripMenuItem.Size = new Size(163, 22);
            this.見出しh4ToolStripMenuItem.Text = "見出し2<h4>";
            this.見出しh4ToolStripMenuItem.Click += new EventHandler(this.見出しh4ToolStripMenuItem_Click);
            //
            // 見出しh5ToolStripMenuItem
            //
            this.見出しh5ToolStripMenuItem.Name = "見出しh5ToolStripMenuItem";
            this.見出しh5ToolStripMenuItem.Size = new Size(163, 22);
            this.見出しh5ToolStripMenuItem.Text = "見出し3<h5>";
            this.見出しh5ToolStripMenuItem.Click += new EventHandler(this.見出しh5ToolStripMenuItem_Click);
            //
            // 見出しh6ToolStripMenuItem
            //
            this.見出しh6ToolStripMenuItem.Name = "見出しh6ToolStripMenuItem";
            this.見出しh6ToolStripMenuItem.Size = new Size(163, 22);
            this.見出しh6ToolStripMenuItem.Text = "見出し4<h6>";
            this.見出しh6ToolStripMenuItem.Click += new EventHandler(this.見出しh6ToolStripMenuItem_Click);
            //
            // リンク挿入ToolStripMenuItem
            //
            this.リンク挿入ToolStripMenuItem.Name = "リンク挿入ToolStripMenuItem";
            this.リンク挿入ToolStripMenuItem.Size = new Size(163, 22);
            this.リンク挿入ToolStripMenuItem.Text = "リンク挿入<a>";
            this.リンク挿入ToolStripMenuItem.Click += new EventHandler(this.リンク挿入ToolStripMenuItem_Click);
            //
            // tab2
            //
            this.tab2.Controls.Add(this.txtMsg2);
            this.tab2.Location = new Point(4, 22);
            this.tab2.Name = "tab2";
            this.tab2.Padding = new Padding(3);
            this.tab2.Size = new Size(525, 392);
            this.tab2.TabIndex = 1;
            this.tab2.Text = "自由文２";
            this.tab2.UseVisualStyleBackColor = true;
            //
            // txtMsg2
            //
            this.txtMsg2.AllowDrop = true;
            this.txtMsg2.ContextMenuStrip = this.ContextMenuStrip1;
            this.txtMsg2.ImeMode = ImeMode.On;
            this.txtMsg2.Location = new Point(6, 5);
            this.txtMsg2.Multiline = true;
            this.txtMsg2.Name = "txtMsg2";
            this.txtMsg2.ScrollBars = ScrollBars.Both;
            this.txtMsg2.Size = new Size(501, 382);
            this.txtMsg2.TabIndex = 28;
            //
            // tab3
            //
            this.tab3.Controls.Add(this.txtMsg3);
            this.tab3.Location = new Point(4, 22);
            this.tab3.Name = "tab3";
            this.tab3.Padding = new Padding(3);
            this.tab3.Size = new Size(525, 392);
            this.tab3.TabIndex = 2;
            this.tab3.Text = "自由文３";
            this.tab3.UseVisualStyleBackColor = true;
            //
            // txtMsg3
            //
            this.txtMsg3.AllowDrop = true;
            this.txtMsg3.ContextMenuStrip = this.ContextMenuStrip1;
            this.txtMsg3.ImeMode = ImeMode.On;
            this.txtMsg3.Location = new Point(6, 5);
            this.txtMsg3.Multiline = true;
            this.txtMsg3.Name = "txtMsg3";
            this.txtMsg3.ScrollBars = ScrollBars.Both;
            this.txtMsg3.Size = new Size(501, 382);
            this.txtMsg3.TabIndex = 28;
            //
            // btnCancel
            //
            this.btnCancel.Location = new Point(286, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 30);
            this.btnCancel.TabIndex = 60;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnReg
            //
            this.btnReg.Location = new Point(172, 464);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new Size(82, 30);
            this.btnReg.TabIndex = 59;
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new EventHandler(this.btnReg_Click);
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.コピーCToolStripButton,
                this.切り取りUToolStripButton,
                this.貼り付けPToolStripButton,
                this.toolStripSeparator1,
                this.中央寄せtoolStripButton1,
                this.左寄せtoolStripButton1,
                this.右寄せtoolStripButton1,
                this.色toolStripButton1,
                this.リンクtoolStripButton1,
                this.強調toolStripButton1,
                this.斜体toolStripButton1});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(558, 25);
            this.toolStrip1.TabIndex = 61;
            this.toolStrip1.Text = "toolStrip1";
            //
            // コピーCToolStripButton
            //
            this.コピーCToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.コピーCToolStripButton.Image = ((Image)(resources.GetObject("コピーCToolStripButton.Image")));
            this.コピーCToolStripButton.ImageTransparentColor = Color.Magenta;
            this.コピーCToolStripButton.Name = "コピーCToolStripButton";
            this.コピーCToolStripButton.Size = new Size(23, 22);
            this.コピーCToolStripButton.Text = "コピー(&C)";
            this.コピーCToolStripButton.ToolTipText = "コピー";
            this.コピーCToolStripButton.Click += new EventHandler(this.コピーCToolStripButton_Click);
            //
            // 切り取りUToolStripButton
            //
            this.切り取りUToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.切り取りUToolStripButton.Image = ((Image)(resources.GetObject("切り取りUToolStripButton.Image")));
            this.切り取りUToolStripButton.ImageTransparentColor = Color.Magenta;
            this.切り取りUToolStripButton.Name = "切り取りUToolStripButton";
            this.切り取りUToolStripButton.Size = new Size(23, 22);
            this.切り取りUToolStripButton.Text = "切り取り(&U)";
            this.切り取りUToolStripButton.ToolTipText = "切り取り";
            this.切り取りUToolStripButton.Click += new EventHandler(this.切り取りUToolStripButton_Click);
            //
            // 貼り付けPToolStripButton
            //
            this.貼り付けPToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.貼り付けPToolStripButton.Image = ((Image)(resources.GetObject("貼り付けPToolStripButton.Image")));
            this.貼り付けPToolStripButton.ImageTransparentColor = Color.Magenta;
            this.貼り付けPToolStripButton.Name = "貼り付けPToolStripButton";
            this.貼り付けPToolStripButton.Size = new Size(23, 22);
            this.貼り付けPToolStripButton.Text = "貼り付け(&P)";
            this.貼り付けPToolStripButton.ToolTipText = "貼り付け";
            this.貼り付けPToolStripButton.Click += new EventHandler(this.貼り付けPToolStripButton_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            //
            // 中央寄せtoolStripButton1
            //
            this.中央寄せtoolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.中央寄せtoolStripButton1.Image = ((Image)(resources.GetObject("中央寄せtoolStripButton1.Image")));
            this.中央寄せtoolStripButton1.ImageTransparentColor = Color.Magenta;
            this.中央寄せtoolStripButton1.Name = "中央寄せtoolStripButton1";
            this.中央寄せtoolStripButton1.Size = new Size(23, 22);
            this.中央寄せtoolStripButton1.Text = "中央寄せ";
            this.中央寄せtoolStripButton1.Click += new EventHandler(this.中央寄せtoolStripButton1_Click);
            //
            // 左寄せtoolStripButton1
            //
            this.左寄せtoolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.左寄せtoolStripButton1.Image = ((Image)(resources.GetObject("左寄せtoolStripButton1.Image")));
            this.左寄せtoolStripButton1.ImageTransparentColor = Color.Magenta;
            this.左寄せtoolStripButton1.Name = "左寄せtoolStripButton1";
            this.左寄せtoolStripButton1.Size = new Size(23, 22);
            this.左寄せtoolStripButton1.Text = "左寄せ";
            this.左寄せtoolStripButton1.ToolTipText = "左寄せ";
            this.左寄せtoolStripButton1.Click += new EventHandler(this.左寄せtoolStripButton1_Click);
            //
            // 右寄せtoolStripButton1
            //
            this.右寄せtoolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.右寄せtoolStripButton1.Image = ((Image)(resources.GetObject("右寄せtoolStripButton1.Image")));
            this.右寄せtoolStripButton1.ImageTransparentColor = Color.Magenta;
            this.右寄せtoolStripButton1.Name = "右寄せtoolStripButton1";
            this.右寄せtoolStripButton1.Size = new Size(23, 22);
            this.右寄せtoolStripButton1.Text = "右寄せ";
            this.右寄せtoolStripButton1.Click += new EventHandler(this.右寄せtoolStripButton1_Click);
            //
            // 色toolStripButton1
            //
            this.色toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.色toolStripButton1.Image = ((Image)(resources.GetObject("色toolStripButton1.Image")));
            this.色toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.色toolStripButton1.Name = "色toolStripButton1";
            this.色toolStripButton1.Size = new Size(23, 22);
            this.色toolStripButton1.Text = "色";
            this.色toolStripButton1.Click += new EventHandler(this.色toolStripButton1_Click);
            //
            // リンクtoolStripButton1
            //
            this.リンクtoolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.リンクtoolStripButton1.Image = ((Image)(resources.GetObject("リンクtoolStripButton1.Image")));
            this.リンクtoolStripButton1.ImageTransparentColor = Color.Magenta;
            this.リンクtoolStripButton1.Name = "リンクtoolStripButton1";
            this.リンクtoolStripButton1.Size = new Size(23, 22);
            this.リンクtoolStripButton1.Text = "リンク設定";
            this.リンクtoolStripButton1.Click += new EventHandler(this.リンクtoolStripButton1_Click);
            //
            // 強調toolStripButton1
            //
            this.強調toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.強調toolStripButton1.Image = ((Image)(resources.GetObject("強調toolStripButton1.Image")));
            this.強調toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.強調toolStripButton1.Name = "強調toolStripButton1";
            this.強調toolStripButton1.Size = new Size(23, 22);
            this.強調toolStripButton1.Text = "強調";
            this.強調toolStripButton1.Click += new EventHandler(this.強調toolStripButton1_Click);
            //
            // 斜体toolStripButton1
            //
            this.斜体toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.斜体toolStripButton1.Image = ((Image)(resources.GetObject("斜体toolStripButton1.Image")));
            this.斜体toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.斜体toolStripButton1.Name = "斜体toolStripButton1";
            this.斜体toolStripButton1.Size = new Size(23, 22);
            this.斜体toolStripButton1.Text = "斜体";
            this.斜体toolStripButton1.Click += new EventHandler(this.斜体toolStripButton1_Click);
            //
            // pnlLink
            //
            this.pnlLink.BackColor = Color.Wheat;
            this.pnlLink.Controls.Add(this.cmbTarget);
            this.pnlLink.Controls.Add(this.label38);
            this.pnlLink.Controls.Add(this.btnLinkCancel);
            this.pnlLink.Controls.Add(this.btnOK);
            this.pnlLink.Controls.Add(this.label39);
            this.pnlLink.Controls.Add(this.txtUrl);
            this.pnlLink.Controls.Add(this.label40);
            this.pnlLink.Controls.Add(this.txtText);
            this.pnlLink.Location = new Point(103, 169);
            this.pnlLink.Name = "pnlLink";
            this.pnlLink.Size = new Size(353, 166);
            this.pnlLink.TabIndex = 145;
            this.pnlLink.Visible = false;
            //
            // cmbTarget
            //
            this.cmbTarget.FormattingEnabled = true;
            this.cmbTarget.Items.AddRange(new object[] {
                "指定なし",
                "_blank"});
            this.cmbTarget.Location = new Point(203, 99);
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.Size = new Size(121, 20);
            this.cmbTarget.TabIndex = 33;
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label38.Location = new Point(131, 102);
            this.label38.Name = "label38";
            this.label38.Size = new Size(53, 12);
            this.label38.TabIndex = 34;
            this.label38.Text = "ターゲット";
            //
            // btnLinkCancel
            //
            this.btnLinkCancel.Location = new Point(191, 130);
            this.btnLinkCancel.Name = "btnLinkCancel";
            this.btnLinkCancel.Size = new Size(71, 26);
            this.btnLinkCancel.TabIndex = 32;
            this.btnLinkCancel.Text = "キャンセル";
            this.btnLinkCancel.UseVisualStyleBackColor = true;
            this.btnLinkCancel.Click += new EventHandler(this.btnLinkCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(98, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(68, 26);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label39.Location = new Point(17, 67);
            this.label39.Name = "label39";
            this.label39.Size = new Size(57, 12);
            this.label39.TabIndex = 30;
            this.label39.Text = "リンクURL";
            //
            // txtUrl
            //
            this.txtUrl.ImeMode = ImeMode.Disable;
            this.txtUrl.Location = new Point(74, 64);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new Size(251, 19);
            this.txtUrl.TabIndex = 29;
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label40.Location = new Point(27, 30);
            this.label40.Name = "label40";
            this.label40.Size = new Size(45, 12);
            this.label40.TabIndex = 28;
            this.label40.Text = "テキスト";
            //
            // txtText
            //
            this.txtText.ImeMode = ImeMode.On;
            this.txtText.Location = new Point(74, 27);
            this.txtText.Name = "txtText";
            this.txtText.Size = new Size(251, 19);
            this.txtText.TabIndex = 27;
            //
            // frmConfFree
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleGoldenrod;
            this.ClientSize = new Size(558, 504);
            this.ControlBox = false;
            this.Controls.Add(this.pnlLink);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmConfFree";
            this.Text = "自由文設定";
            this.Load += new EventHandler(this.frmConfFree_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.tab2.ResumeLayout(false);
            this.tab2.PerformLayout();
            this.tab3.ResumeLayout(false);
            this.tab3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlLink.ResumeLayout(false);
            this.pnlLink.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmConfFree()
        {
            // Only the controls are built here. txtMsg stays null, and the drag, key and extra
            // click handlers are attached later in frmConfFree_Load.
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to FreeConf, so every edit made since the form loaded is dropped.
            this.Close();
        }

        /// <summary>
        /// A fresh FreeConf gets all three blocks before write, so each save stores the full set,
        /// including tabs the user did not change.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {

            FreeConf d = new FreeConf();
            d.Free1 = txtMsg1.Text;
            d.Free2 = txtMsg2.Text;
            d.Free3 = txtMsg3.Text;
            d.write();
            // This message and the Close after it run only if write returned without throwing;
            // otherwise the form stays open with its text intact.
            MessageBox.Show("登録しました", "");
            this.Close();
        }

        /// <summary>
        /// The form stays hidden while the boxes are wired and filled, and is shown only at the
        /// end. Setting ScrollBars to vertical here replaces the designer's setting of both.
        /// </summary>
        private void frmConfFree_Load(object sender, EventArgs e)
        {
            this.Visible = false;
            // Positions 0, 1 and 2 match txtMsg1 to txtMsg3 and tabs 1 to 3, and selecttxtMsg
            // returns these same positions.
            txtMsg = new TextBox[3];
            txtMsg[0] = txtMsg1;
            txtMsg[1] = txtMsg2;
            txtMsg[2] = txtMsg3;
            // txtMsg1 already has a Click handler from InitializeComponent, so a click on it runs
            // selecttxtMsg twice, and both calls set the same index.
            for (int i = 0; i <= (txtMsg.Length - 1); i++)
            {
                // AllowDrop and the context menu repeat the designer's settings, so every box in
                // the array takes drops and shares the one menu.
                txtMsg[i].AllowDrop = true;
                txtMsg[i].ScrollBars = ScrollBars.Vertical;
                txtMsg[i].ContextMenuStrip = ContextMenuStrip1;
                // DragEnter sets the drop effect. Without it the effect would stay None and
                // DragDrop would never fire for the box.
                txtMsg[i].DragEnter += new DragEventHandler(txtMsg_DragEnter);
                txtMsg[i].DragDrop += new DragEventHandler(txtMsg_DragDrop);
                txtMsg[i].Click += new EventHandler(txtMsg_Click);
                txtMsg[i].KeyDown += new KeyEventHandler(txtMsg_KeyDown);
            }
            FreeConf d = new FreeConf();
            // read fills Free1 to Free3, which are copied into the boxes in tab order.
            d.read();
            // Free1 to Free3 are shown as read, and assigning null to Text leaves a box empty.
            txtMsg1.Text = d.Free1;
            txtMsg2.Text = d.Free2;
            txtMsg3.Text = d.Free3;
            // Puts the caret in the first box, matching the starting index of 0.
            txtMsg1.Select();
            // Showing the form only now means the user never sees the boxes empty before the
            // stored text arrives.
            this.Visible = true;
        }

        /// <summary>
        /// Bound to a KeyEventHandler in Load. C# delegate contravariance lets a method whose
        /// parameter is EventArgs accept KeyEventArgs.
        /// </summary>
        private void txtMsg_KeyDown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the drop target's text with the contents of every dropped file, each followed
        /// by a newline. Two files holding A and B give A, newline, B, newline.
        /// </summary>
        private void txtMsg_DragDrop(object sender, DragEventArgs e)
        {
            // Receives the full paths from the dropped data, in the order the drop source lists
            // them.
            string[] aFileSrtArray;
            // Selecting the target first also makes it the box that later commands act on.
            selecttxtMsg(sender);
            // DragEnter lets only FileDrop data through, so the data here can be cast to the array
            // of dropped paths.
            aFileSrtArray = (string[])e.Data.GetData(DataFormats.FileDrop);
            txtMsg[miSelectMsgTextIndex].Clear();
            // With two files, i takes 0 and 1. An empty array leaves the box cleared and adds
            // nothing.
            for (int i = 0; i <= (aFileSrtArray.Length - 1); i++)
            {
                // Each file is decoded with code page 932, whatever its actual encoding.
                StreamReader aStreamReader = new StreamReader(aFileSrtArray[i], System.Text.Encoding.GetEncoding(932));
                // ReadToEnd returns the whole file as one string, including its own line breaks.
                string aString = aStreamReader.ReadToEnd();
                aStreamReader.Close();
                // AppendText adds at the end of the current text, so the files follow one another
                // in array order.
                txtMsg[miSelectMsgTextIndex].AppendText(aString + Environment.NewLine);
            }
        }

        private void txtMsg_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Other dragged data shows the no-drop cursor, so
            // DragDrop does not fire for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.All;
            else e.Effect = DragDropEffects.None;
        }

        private void txtMsg_Click(object sender, EventArgs e)
        {
            selecttxtMsg(sender);
        }

        //テキストボックス選択時
        private void selecttxtMsg(object sender)
        {
            // Matches the sender by reference against the three boxes. A sender that is none of
            // them leaves the index at -1.
            miSelectMsgTextIndex = -1;
            for (int i = 0; i <= (txtMsg.Length - 1); i++)
            {
                if (txtMsg[i].Equals(sender))
                {
                    miSelectMsgTextIndex = i;
                    // The three boxes are distinct objects, so at most one matches and the search
                    // stops there.
                    return;
                }
            }
        }

        //強調にする
        private void grDecorationStr(string sTag1, string sTag2)
        {

            // An empty selection leaves the text as it is. Otherwise assigning SelectedText
            // replaces the selection, so abc wrapped with em tags becomes <em>abc</em>.
            if (txtMsg[miSelectMsgTextIndex].SelectedText != "")
            {
                // After the assignment the selection is empty and the caret sits after the closing
                // tag, so repeating a command tags nothing until text is selected again.
                txtMsg[miSelectMsgTextIndex].SelectedText = sTag1 + txtMsg[miSelectMsgTextIndex].SelectedText + sTag2;
            }
        }

        //強調
        private void 強調toolStripButton1_Click(object sender, EventArgs e)
        {
            // The toolbar's bold and italic buttons emit the same tags as the context menu's
            // strong and em items.
            grDecorationStr("<strong>", "</strong>");
        }

        //斜体
        private void 斜体toolStripButton1_Click(object sender, EventArgs e)
        {
            grDecorationStr("<em>", "</em>");
        }

        //リンク
        private void リンクtoolStripButton1_Click(object sender, EventArgs e)
        {
            // Opens the link panel with the current selection as its text. The selection itself is
            // replaced later, in btnOK_Click.
            pnlLink.Visible = true;
            // The URL and target fields are left as clearLink last set them, which is empty on
            // first use and after any OK or cancel.
            txtText.Text = txtMsg[miSelectMsgTextIndex].SelectedText;
        }

        //色
        private void 色toolStripButton1_Click(object sender, EventArgs e)
        {
            // AnyColor makes the dialog show all available colours in its basic set.
            colorDialog1.AnyColor = true;
            DialogResult aDialogResult;

            // Preset values for the dialog's custom colour slots.
            int[] aColorArr = new int[5];

            aColorArr[0] = 51235;
            aColorArr[1] = 8375647;
            aColorArr[2] = 12541741;
            aColorArr[3] = 14647175;
            aColorArr[4] = 2565295;

            // The five preset values are assigned on every click, so custom colours the user
            // defined in an earlier opening are replaced.
            colorDialog1.CustomColors = aColorArr;
            colorDialog1.ShowHelp = true;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.SolidColorOnly = false;

            // ShowDialog blocks until the dialog closes, and any result other than OK leaves the
            // text unchanged.
            aDialogResult = colorDialog1.ShowDialog();
            if (aDialogResult == DialogResult.OK)
            {
                // Only the red, green and blue channels are used, so the alpha channel plays no
                // part in the tag.
                Color aColor = colorDialog1.Color;
                // Convert.ToString with base 16 gives lowercase hex with no padding, so each
                // channel is padded to two digits. For R=10, G=255, B=0 the parts a, ff and 0
                // become #0aff00.
                string aR = Convert.ToString(aColor.R, 16);
                string aG = Convert.ToString(aColor.G, 16);
                string aB = Convert.ToString(aColor.B, 16);
                if (aR.Length == 1)
                {
                    aR = "0" + aR;
                }
                if (aG.Length == 1)
                {
                    aG = "0" + aG;
                }
                if (aB.Length == 1)
                {
                    aB = "0" + aB;
                }

                // The tag goes through grDecorationStr, so with nothing selected the chosen colour
                // is discarded and the text stays the same.
                grDecorationStr("<font color=\"#" + aR + aG + aB + "\">", "</font>");
            }
        }

        //右寄せ
        private void 右寄せtoolStripButton1_Click(object sender, EventArgs e)
        {
            // The three alignment buttons differ only in the align value of the div that wraps the
            // selection.
            grDecorationStr("<div align=\"right\">", "</div>");
        }

        //左寄せ
        private void 左寄せtoolStripButton1_Click(object sender, EventArgs e)
        {
            grDecorationStr("<div align=\"left\">", "</div>");
        }

        //中央寄せ
        private void 中央寄せtoolStripButton1_Click(object sender, EventArgs e)
        {
            grDecorationStr("<div align=\"center\">", "</div>");
        }

        //貼り付け
        private void 貼り付けPToolStripButton_Click(object sender, EventArgs e)
        {
            // The clipboard is read as a data object so that its format can be checked before
            // anything is inserted.
            IDataObject aIDataObject = Clipboard.GetDataObject();

            // Only text-format clipboard data is used; it replaces the selection, or goes in at
            // the caret when nothing is selected. Other formats are ignored.
            if (aIDataObject.GetDataPresent(DataFormats.Text))
            {
                txtMsg[miSelectMsgTextIndex].SelectedText = (string)aIDataObject.GetData(DataFormats.Text);
            }
        }

        //切り取り
        private void 切り取りUToolStripButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, the caret position is saved, a message is shown, and the
            // caret is put back with an empty selection. Otherwise Cut moves the selection to the
            // clipboard.
            if (txtMsg[miSelectMsgTextIndex].SelectionLength == 0)
            {
                int aSelStart = txtMsg[miSelectMsgTextIndex].SelectionStart;
                MessageBox.Show("切り取る文字列がありません。", "TextEditor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMsg[miSelectMsgTextIndex].SelectionStart = aSelStart;
                txtMsg[miSelectMsgTextIndex].SelectionLength = 0;
            }
            else
                txtMsg[miSelectMsgTextIndex].Cut();
        }

        /// <summary>
        /// Example: RGB(1, 2, 3) gives 3 &lt;&lt; 16 | 2 &lt;&lt; 8 | 1 = 197121.
        /// </summary>
        int RGB(byte red, byte green, byte blue)
        {
            // COLORREF構造体: [00000000][Blue][Green][Red]の順に格納される
            return ((int)blue << 16) | ((int)green << 8) | (int)red;
        }

        //コピー
        private void コピーCToolStripButton_Click(object sender, EventArgs e)
        {
            // Handles an empty selection the same way as the cut button, but copies without
            // removing any text.
            if (txtMsg[miSelectMsgTextIndex].SelectionLength == 0)
            {
                int aSelStart = txtMsg[miSelectMsgTextIndex].SelectionStart;
                MessageBox.Show("コピーする文字列がありません。", "TextEditor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMsg[miSelectMsgTextIndex].SelectionStart = aSelStart;
                txtMsg[miSelectMsgTextIndex].SelectionLength = 0;
            }
            else
                txtMsg[miSelectMsgTextIndex].Copy();
        }


        //コピー(右クリック)
        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context-menu twin of the copy button, with the same empty-selection handling.
            if (txtMsg[miSelectMsgTextIndex].SelectionLength == 0)
            {
                int aSelStart = txtMsg[miSelectMsgTextIndex].SelectionStart;
                MessageBox.Show("コピーする文字列がありません。", "TextEditor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMsg[miSelectMsgTextIndex].SelectionStart = aSelStart;
                txtMsg[miSelectMsgTextIndex].SelectionLength = 0;
            }
            else
                txtMsg[miSelectMsgTextIndex].Copy();
        }

        //貼り付け(右クリック)
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Context-menu twin of the paste button.
            IDataObject aIDataObject = Clipboard.GetDataObject();

            if (aIDataObject.GetDataPresent(DataFormats.Text))
            {
                txtMsg[miSelectMsgTextIndex].SelectedText = (string)aIDataObject.GetData(DataFormats.Text);
            }
        }

        //すべて選択
        private void すべて選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtMsg[miSelectMsgTextIndex].SelectAll();
            // These two lines select the same range SelectAll already chose. For text of 12
            // characters the selection is start 0, length 12 either way.
            txtMsg[miSelectMsgTextIndex].SelectionStart = 0;
            txtMsg[miSelectMsgTextIndex].SelectionLength = txtMsg[miSelectMsgTextIndex].Text.Length;
            // Focus returns the keyboard to the box after the menu closes, so the whole-text
            // selection is active there.
            txtMsg[miSelectMsgTextIndex].Focus();
        }

        //削除
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty box is skipped. Otherwise the selected text is removed, which changes
            // nothing when the selection is empty.
            if (txtMsg[miSelectMsgTextIndex].Text == "")
            {
            }
            else
                txtMsg[miSelectMsgTextIndex].SelectedText = "";
        }

        //強調<strong>(右クリック)
        private void 強調strongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grDecorationStr("<strong>", "</strong>");
        }
        //下線<u>(右クリック)
        private void 下線uToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Underline and strike-through exist only in this menu, and the toolbar has no buttons
            // for them.
            grDecorationStr("<u>", "</u>");
        }

        //斜体<em>(右クリック)
        private void 斜体emToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grDecorationStr("<em>", "</em>");
        }

        //取り消し線<s>(右クリック)
        private void 取り消し線sToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grDecorationStr("<s>", "</s>");
        }

        //見出し1<h3>(右クリック)
        private void 見出し１h3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu headings 1 to 4 map to tags h3 to h6.
            grDecorationStr("<h3>", "</h3>");
        }

        //見出し2<h4>(右クリック)
        private void 見出しh4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Heading 2 maps to h4, one step below the h3 used for heading 1.
            grDecorationStr("<h4>", "</h4>");
        }

        //見出し3<h5>(右クリック)
        private void 見出しh5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grDecorationStr("<h5>", "</h5>");
        }

        //見出し4<h6>(右クリック)
        private void 見出しh6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grDecorationStr("<h6>", "</h6>");
        }

        //リンク設定(右クリック)
        private void リンク挿入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does the same as リンクtoolStripButton1_Click. Both only open the panel, and the box is
            // not changed until OK.
            pnlLink.Visible = true;
            txtText.Text = txtMsg[miSelectMsgTextIndex].SelectedText;
        }

        /* <リンクパネル>*/

        //OK(リンク)
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Built in four steps: the opening tag with href, the optional target, the closing
            // bracket, then the link text and end tag.
            string sLinkSource;
            // Builds an anchor from the panel fields. URL u, text t and target _blank give <a
            // href="u" target="_blank">t</a>. The target attribute is added only when the combo
            // text is exactly _blank, so 指定なし or a blank combo adds none.
            sLinkSource = "<a href=\"" + txtUrl.Text + "\"";

            if (cmbTarget.Text == "_blank")
            {
                sLinkSource = sLinkSource + " target=\"_blank\"";
            }
            sLinkSource = sLinkSource + ">";
            sLinkSource = sLinkSource + txtText.Text + "</a>";
            // The anchor replaces the selection in the active box, or is inserted at the caret
            // when nothing is selected.
            txtMsg[miSelectMsgTextIndex].SelectedText = sLinkSource;
            // Both OK and cancel end through clearLink and hiding the panel, so no field value
            // carries over from one link to the next.
            clearLink();
            pnlLink.Visible = false;
        }

        //キャンセル(リンク)
        private void btnLinkCancel_Click(object sender, EventArgs e)
        {
            // Cancelling also clears the fields, so the next opening starts with an empty URL and
            // target, and only the text is refilled from the selection.
            clearLink();
            pnlLink.Visible = false;
        }

        //クリア(リンク)
        private void clearLink()
        {
            // Resets all three panel fields, and is called from both OK and cancel.
            txtUrl.Text = "";
            txtText.Text = "";
            // Clearing the combo text means no target attribute until the user picks _blank again.
            cmbTarget.Text = "";
        }

    }
}
