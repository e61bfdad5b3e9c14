/*
 * Collects static helpers used across the forms: the per-user data folder path, fixed colour
 * levels, text cleanup for HTML fragments, URL launching, message boxes paired with a debug log,
 * and today's date as a number. The instance members wrap a form held in a protected field, with
 * empty virtual hooks that a derived class fills in per form. The static helpers share no state
 * with the instance members.
 */
using System;
using System.Windows.Forms;

using System.Drawing.Imaging;
using System.Runtime.InteropServices;       // Dllimport属性

	using System.Text.RegularExpressions;
using System.Data.OleDb;

using System.Web;

namespace YouTubeブログ投稿
{
	public class ComFunc
	{
// 環境設定用
		public static string scientificName;

		// YouTubeサムネイルの保存先（プログラムのフォルダ\YouTube\thumbnail\<ID>.jpg）
		public const string YouTubeDirectry = "YouTube";
		public const string YouTubeThumbnailDir = "thumbnail";
		public const string YouTubeThumbnailExt = ".jpg";

		// 対象フォーム
		protected Form _oForm;
		public Form Form { get { return _oForm; } }

		// 別プロセス起動中フラグ
		public bool AnotherProcess;

		// フォーム設定
		protected FormSetting _oFormSetting;
		protected FormData _FormSetting;
		protected VariableSetList _variableSetList;

		// フォームの初期化（フォーム毎に実装）
		public virtual void InitForm()
		{
		}

		// 別プロセスの終了（フォーム毎に実装）
		public virtual void ExitAnotherProsess()
		{
		}

		// この端末のIPv4アドレス
		public string RsIPAddress
		{
			get
			{
				// Resolves this machine's host name through DNS on every read and returns the
				// first IPv4 address in DNS order. IPv6 entries are skipped, and the loopback text
				// comes back only when no address is IPv4.
				foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()))
				{
					if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) return ip.ToString();
				}
				return "127.0.0.1";
			}
		}

		// フォーム名
		public string RsFormName
		{
			get { return _oForm.Name; }
		}

		// フォームをアクティブにする
		public void ActiveWindow()
		{
			_oForm.Activate();
		}

		//ユーザーのデータ保存フォルダ	
		public static string baseUserDir()
		{
			// Returns the app folder under the user's local application data with no trailing
			// separator, so callers append paths that start with a backslash, as BTsiteList does.
			return (System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\ブログルメーカー");
		}


		//*******************************************************************************
		// 機能　｜カラーセット
		// 引数　｜なし
		// 戻り値｜なし
		//			
		//*******************************************************************************
		public static void grSetColor()
		{
			cIni clsIni = new cIni(baseUserDir() + @"\color.ini");

			// These levels are constants set on every call: forms get 240, buttons 208 and labels
			// 224, each in three slots.
			cConst.BACKCOLOR_FORM1 = 240;
			cConst.BACKCOLOR_FORM2 = 240;
			cConst.BACKCOLOR_FORM3 = 240;

			cConst.BACKCOLOR_BTN1 = 208;
			cConst.BACKCOLOR_BTN2 = 208;
			cConst.BACKCOLOR_BTN3 = 208;

			cConst.BACKCOLOR_LBL1 = 224;
			cConst.BACKCOLOR_LBL2 = 224;
			cConst.BACKCOLOR_LBL3 = 224;

		}


		//*******************************************************************************
		// 機能　｜改行削除
		// 引数　｜asStr - 改行を削除したい文字列
		// 戻り値｜改行（\r\n, \r, \n, \t)を削除した文字列を返す
		//*******************************************************************************
		//
		public static String gsDelEnter(String asStr)
		{
			String lsRtn;

			// Removes "\r\n" first, then any lone "\r" or "\n", so every line-break style goes;
			// for example, "a\r\nb\tc" becomes "abc". Spaces are kept, words on separate lines run
			// together, and a null input throws.
			lsRtn = asStr.Replace("\r\n", "");  // 改行を削除(.NET仕様)
			lsRtn = lsRtn.Replace("\r", "");    // 改行を削除(.NET仕様)
			lsRtn = lsRtn.Replace("\n", "");    // 改行を削除(.NET仕様)
			lsRtn = lsRtn.Replace("\t", "");    // タブを削除(.NET仕様)
			return lsRtn;

		}// 改行削除 End




		//*******************************************************************************
		// 機能　｜HTMLタグ(強調)削除
		// 引数　｜asStr - HTMLタグ(強調)を削除したい文字列
		// 戻り値｜タグ削除した文字列を返す
		//	  　　｜
		//*******************************************************************************

		public static String gsDelHtml(String asStr)
		{
			String	lcStr;
			String	lsRtn;

			// Replacements are case-sensitive, so only all-lower or all-upper spellings go. "<Em>"
			// or "<b class=...>" stay. &nbsp; is removed outright, not turned into a space.
			lsRtn = asStr;
			// For example, "<b>Hi</b>&nbsp;there" becomes "Hithere".
			lcStr = "</em>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "</EM>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "<em>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "<EM>";
			lsRtn = lsRtn.Replace(lcStr, "");

			
			lcStr = "</b>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "</B>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "<b>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "<B>";
			lsRtn = lsRtn.Replace(lcStr, "");


			lcStr = "</strong>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "</STRONG>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "<STRONG>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "<strong>";
			lsRtn = lsRtn.Replace(lcStr, "");

			lcStr = "&nbsp;";
			lsRtn = lsRtn.Replace(lcStr, "");


			return lsRtn;
		}// End of gsDelHtml

		//*******************************************************************************
		// 機能　｜HTML文字列復元(ピンバック用)
		// 引数　｜asStr - 復元したい文字列
		// 戻り値｜復元した文字列を返す
		//	  　　｜
		//*******************************************************************************
		//
		public static String gsHtmlPutbackSpecchar
			(String asStr		/* HTML復元対象 */
			)
		{
			String lsRtn;

			// &amp; is decoded last so each entity is decoded only once: "&amp;lt;" becomes
			// "&lt;", not "<". Only these five named entities are handled, and numeric entities
			// stay as they are.
			lsRtn = asStr.Replace("&nbsp;", " ");
			lsRtn = lsRtn.Replace("&quot;", "\"");
			lsRtn = lsRtn.Replace("&lt;", "<");
			lsRtn = lsRtn.Replace("&gt;", ">");
			lsRtn = lsRtn.Replace("&amp;", "&");
			return lsRtn;
		}//End of gsHtmlPutbackSpecchar


		//*******************************************************************************
		// 機能　｜HTMLコメント削除
		// 引数　｜asStr - HTMLコメントを削除したい文字列
		// 戻り値｜タグ削除した文字列を返す
		//	  　　｜
		//*******************************************************************************
		//
		public static String gsDelHtmlcoment(String asStr)
		{
			//コメントの変換
			string pattern = @"<!--(?<comment>.*?)-->";
			System.Text.RegularExpressions.Regex reg;
			reg = new System.Text.RegularExpressions.Regex
						(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase |
				  System.Text.RegularExpressions.RegexOptions.Singleline);

			System.Text.RegularExpressions.Match m;
			// The lazy group with Singleline makes each match run from "<!--" to the first
			// following "-->", even across lines.
			m = reg.Match(asStr);

			while (m.Success)
			{
				// Replace removes every identical copy of the comment at once, so
				// "a<!--x-->b<!--x-->" becomes "ab" on the first pass. NextMatch still walks the
				// original input, so the second Replace does nothing.
				asStr = asStr.Replace("<!--" + m.Groups["comment"].Value + "-->" , "");
				m = m.NextMatch();
			};

			return asStr;
		}// End of gsDelHtmlcoment



		//*******************************************************************************
		// 機能　｜指定した文字間を削除
		// 引数　｜asStr - 対象
		// 　　　　asStartStr - 開始文字列
		//　　　　 asStartEnd - 終了文字列
		// 戻り値｜タグ削除した文字列を返す
		//	  　　｜
		//*******************************************************************************
		public static String gsDelHtmlTag
			(String asStr			/* 抜き出し対象 */
			,String asStartStr		/* 開始要素 */
			,String asStartEnd		/* 終了要素 */
			,String asOpt			/* 単独の文字 */
			)
		{
			// Both delimiters go into the pattern unescaped, so characters such as "(" or "." in
			// them act as regex syntax. The lazy Singleline group matches the shortest span
			// between the delimiters, across lines.
			string pattern = asStartStr + @"(?<s>.*?)" + asStartEnd ;
			System.Text.RegularExpressions.Regex reg;
			reg = new System.Text.RegularExpressions.Regex
						(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase |
				  System.Text.RegularExpressions.RegexOptions.Singleline);

			System.Text.RegularExpressions.Match m;
			m = reg.Match(asStr);

			while (m.Success)
			{
				// Each match is removed with a literal Replace of start, captured text and end,
				// which removes every identical copy at once. NextMatch keeps walking the original
				// input, so a match that is already gone only makes its Replace a no-op.
				asStr = asStr.Replace(asStartStr + m.Groups["s"].Value + asStartEnd , "");
                m = m.NextMatch();
            };

			//単独の文字削除
			if (asOpt != "")
			{
				// After the paired spans are gone, every occurrence of asOpt is removed, for
				// example a lone leftover tag; an empty asOpt skips this step.
				asStr = asStr.Replace( asOpt, "");
			}
			

			return asStr;
		}






		//*******************************************************************************
		// 機能　｜ブラウザ起動
		// 引数　｜url - 起動対象URL
		// 戻り値｜なし
		//	  　　｜
		//*******************************************************************************
		public static void grWebStart
			(string url			/* ブラウザ起動URL */
			)
		{
			// The URL is passed as the process file name, so the system decides what opens it. Any
			// failure to start is reported in a fixed message box and is not rethrown.
			System.Diagnostics.Process ps = new System.Diagnostics.Process();
			ps.StartInfo.FileName = url;
			try
			{
				ps.Start();
			}
			catch (Exception)
			{
				MessageBox.Show("ウェブ起動ができません.");
				return;
			}
			return;
		}// End of grWebStart


		// ●●●●●●●●●●メッセージ表示（実行用）データログ書出し対応●●●●●●●●●●
		//
		public static void ShowMsg(string msg)
		{
			// The dialog blocks, so the message is logged only after the user closes it.
			MessageBox.Show(msg, "");

			Log(msg);
		}


		//
		// ▲▲▲▲▲▲▲▲▲▲メッセージ表示（実行用）データログ書出し対応▲▲▲▲▲▲▲▲▲▲
		//

		// ★★★★★★★★★★エラー表示（実行用）★★★★★★★★★
		//
		public static void ShowError(string msg)
		{
			MessageBox.Show(msg, " エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

			Log(msg);
		}

		//
		// ☆☆☆☆☆☆☆☆☆☆エラー表示（実行用）☆☆☆☆☆☆☆☆☆



		//////////////////////////////////////////////////
		// ログ出力メソッド
		//////////////////////////////////////////////////
		public static void Log(string msg)
		{
			// Debug.WriteLine is compiled only into builds with DEBUG defined, so release builds
			// log nothing. The timestamp uses the current culture's format.
			System.Diagnostics.Debug.WriteLine(System.DateTime.Now + " : " + msg);
		}



		///////////////////////////////////////////////////////////////////////////////
		//機　能　今日の日付を数値にして返す
		//引　数　なし
		//戻り値　変換したｙｙｙｙｍｍｄｄ形式の数値
		///////////////////////////////////////////////////////////////////////////////

		public static long glGetToday()
		{
			DateTime Today = DateTime.Now;
			Int64 iRetDate = 0;

			// Multiplying by 100 twice gives the month and the day two digits each, so the number
			// reads year, month, day and sorts in date order; month 3 and day 7 contribute 307.
			iRetDate = Today.Year;
			iRetDate = iRetDate * 100 + Today.Month;
			iRetDate = iRetDate * 100 + Today.Day;

			return iRetDate;

		}


		public static bool gbInfoCartcsv()
		{
			// Always returns false, whatever the state.
			return false;
		}



	}
}
