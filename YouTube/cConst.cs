namespace YouTubeブログ投稿
{
    /// <summary>
    /// 画面の配色（ComFunc.grSetColor で設定）
    /// </summary>
    class cConst
    {
        public static int BACKCOLOR_FORM1;
        public static int BACKCOLOR_FORM2;
        public static int BACKCOLOR_FORM3;

        public static int BACKCOLOR_BTN1;
        public static int BACKCOLOR_BTN2;
        public static int BACKCOLOR_BTN3;

        public static int BACKCOLOR_LBL1;
        public static int BACKCOLOR_LBL2;
        public static int BACKCOLOR_LBL3;
    }
}
