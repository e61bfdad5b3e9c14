/*
 * Enforces a trial period by keeping RSA-encrypted timestamps in two HKEY_CURRENT_USER subkeys,
 * whose paths are themselves stored encrypted in Key1 and Key2. checkReg is the entry point: on
 * first use it writes a first-use time, a last-use time and a status value. On later calls it
 * decrypts them, rejects inconsistent or future-dated data, and refreshes the last-use time. A
 * failure is recorded through countup as a code in the TimeTemp status value, which later calls
 * then report. Encrypt and Decrypt wrap RSA with Base64 text and serve both the stored values and
 * the subkey paths.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;  //RSA暗号


namespace timeRegCtrl 
{
    //使用期限管理プログラム
    public class CreateReg
    {
        //使用期限TimeLimit値（日）
        private int limitTime = 3;

        //許容誤差時
        private int marginTime = 5;

        //TimeStamp暗号化：RSA公開鍵
        private string publicKey = "<RSAKeyValue>" +
            "<Modulus>vlpwJqUJaz0e54sLH1UOnCv9JGGTgG4D90KH1rADV5mw+JEmq7edbFB4tpdId4bs5UX01sPPJZ5BkFBevoDPCL8gfHp4PZf9Fms+xF+X7dptyNQKZ4Fk5ioGMIAxPZbxlwZ/eyCqYa2i81xHRTE0ME6ZmvKwcaN9wpPfwnPQeI8=</Modulus>" +
            "<Exponent>AQAB</Exponent>" +
            "</RSAKeyValue>";

        //TimeStamp暗号化：RSA秘密鍵
        private string privateKey = "<RSAKeyValue>" +
            "<Modulus>vlpwJqUJaz0e54sLH1UOnCv9JGGTgG4D90KH1rADV5mw+JEmq7edbFB4tpdId4bs5UX01sPPJZ5BkFBevoDPCL8gfHp4PZf9Fms+xF+X7dptyNQKZ4Fk5ioGMIAxPZbxlwZ/eyCqYa2i81xHRTE0ME6ZmvKwcaN9wpPfwnPQeI8=</Modulus>" +
            "<Exponent>AQAB</Exponent>" +
            "<P>6fInNbqkUYtPmyXDER+6HvIpGZRzcWy0PrNCtxgpU2VisnTxgY5RNmFA+5LiYOGK90J3yTffoB9lvxE1aLtXtQ==</P>" +
            "<Q>0ExCGRRxsj2O10apt6VVAUvkJ+8iXxjL9djuhJ49uUfUj/KP0ljK2bN72IJBnNu5pJYMoBjBXkUkdmfoDTaxsw==</Q>" +
            "<DP>P5NxGGbaVNa5EX6XnkWy/MnuZWc0YDScXxW0IbHNOT6qLbkeEIkuhMq1MCjgoFdqvnsvtl0axpcBvYTdsNKIqQ==</DP>" +
            "<DQ>CuhzbazMZ3Eh0dQ5fwyBbxfyUsULH7/ErpM1qmw+/zzrvL4PGgzcUpo7mhL4LKa1ChFxh9DED5O/XRQD6u06UQ==</DQ>" +
            "<InverseQ>aX8BUjfw0tOVKJHJE/eXV4PJWQ/A3Wm6JyFvPtvv8ykC8suP42mUVauAEbbOPb3LXS0zBz+w/HH7ZtbuGoyrfQ==</InverseQ>" +
            "<D>QDFVguLDE2QQSPtN6+oOPEJlYuB5EqWHNto73v2Kkv8kfB7PELeiIgXdP44zBQP+Xa9Cyy5LbB87cwR3fv0HVBGkf9yIde130qxZmuolALF/KV1Xk9126PZohto8Jp+IQVdq0nXoIFDqxZ8WcLXfU8r7bLM1GbKjl6vWJ6vpWEk=</D>" +
            "</RSAKeyValue>";

        //レジストリ名称（固定）
        private string Key2 = "pMTrqhuXKZppdjBBFYGw9SiibQxA2cfDBnIF/GxXI/ZF21TqiHz9AairHRXxStsO7Eon9pKAz3rrB7lXsynNXZrFPT5QxPRTPf/luhz5zrKqgJfKY1UScZhDFa1gYDLxI+NfYiKwtKEJPLo6YoPIHerqNgnRw1OpZU9J7Is3ASk=";
        /// <summary>
        /// Like Key2, this holds the Base64 RSA ciphertext of a subkey path; it is decrypted with
        /// privateKey before each open or create. Key1 holds TimeStamp and TimeTemp, and Key2 holds
        /// StartTime.
        /// </summary>
        private string Key1 = "JvA8oV8D0C1kt5E+aJ1P82p7PVaFK2OPk8cOkWpJ6ne2pXX2KLW4b1TYrGsi9torDb2jSmq6dru1MwFvHqhhQa07eA4LqVpvz1kfrO9bjgd+bfUoVXCrkqF+fToyLl620JvWjB6tbk+XwOuRUolpGgP+hVnPVPMYHmfSQdkr/7o=";

        //コンストラクタ
        public  CreateReg()
        {
        }

        //使用チェック
        public int checkReg()
        {      
            // ret stays 0 unless the catch sets -998; only the first-use branch falls through to
            // the final check, while every other path returns from inside try.
            int ret = 0;
            string strVal;

            try
            {
                DateTime now = System.DateTime.Now;
                RegistryKey regkey1, regkey2;
                string[] temp;

                //HKEY_CURRENT_USER へのアクセス
                regkey1 = Registry.CurrentUser.OpenSubKey(Decrypt(Key1, this.privateKey), false);   //アクセス権false→読み込み専用
                // Both keys are opened read-only, and a null result means the subkey is absent;
                // the branches below choose by which of the two exist.
                regkey2 = Registry.CurrentUser.OpenSubKey(Decrypt(Key2, this.privateKey), false);   //アクセス権false→読み込み専用

                if (regkey1 == null && regkey2 == null)
                {
                    //初回使用時（レジストリにキーは登録されていない）

                    //Key1 初期化
                    regkey1 = Registry.CurrentUser.CreateSubKey(Decrypt(Key1, this.privateKey));                  
                    // Each value is "prefix:date time": prefix 1 marks the first-use TimeStamp, 2
                    // the last-use StartTime, and 0 in TimeTemp means no error is recorded.
                    strVal = Encrypt(
                        "1:" + now.ToShortDateString() + " " + now.ToLongTimeString(),
                        this.publicKey);
                    regkey1.SetValue("TimeStamp", strVal);  //暗号化 (1:時間)
                    regkey1.Close();

                    //Key2 初期化
                    regkey2 = Registry.CurrentUser.CreateSubKey(Decrypt(Key2, this.privateKey));
                    strVal = Encrypt(
                        "2:" + now.ToShortDateString() + " " + now.ToLongTimeString(),
                        this.publicKey);
                    regkey2.SetValue("StartTime", strVal);  //暗号化 (2:時間)
                    regkey2.Close();

                    //Key1にバックアップ情報 初期化
                    regkey1 = Registry.CurrentUser.CreateSubKey(Decrypt(Key1, this.privateKey));                    
                    // Key1 is opened again because it was closed after the TimeStamp write.
                    strVal = Encrypt(
                        "0:" + now.ToShortDateString() + " " + now.ToLongTimeString(),
                        this.publicKey);
                    regkey1.SetValue("TimeTemp", strVal);  //暗号化 (0:時間)
                    regkey1.Close();
                }
                else if (regkey1 != null && regkey2 != null)
                {
                    //値情報の更新など、通常動作時（レジストリにキー値登録）
                    string w1 = (string)regkey1.GetValue("TimeStamp");
                    string w2 = (string)regkey2.GetValue("StartTime");
                    string w3 = (string)regkey1.GetValue("TimeTemp");
                    regkey1.Close();
                    regkey2.Close();

                    // If any of the three values is missing, 301 is recorded and returned negated.
                    if (w1 != null && w2 != null && w3 != null)
                    {
                        //レジストリ情報のロード
                        string s1 = Decrypt(w1, this.privateKey);
                        string s2 = Decrypt(w2, this.privateKey);
                        // Decrypt throws on altered or non-Base64 data, and Substring below throws
                        // on an empty result; the outer catch turns both into -998.
                        string s3 = Decrypt(w3, this.privateKey);

                        //---------------------------------
                        //チェック

                        //backup情報チェック
                        if (s3.Substring(0, 1) != "0")
                        {
                            //異常処理
                            temp = s3.Split(':');                            
                            // A status other than "0" means an earlier call recorded an error
                            // code, which is returned negated: "202:..." splits to "202" and gives
                            // -202, while an unparsable prefix gives -999. Nothing here resets
                            // TimeTemp to "0", so the recorded code keeps being returned.
                            int vL = -999;
                            try
                            {
                                vL = int.Parse(temp[0])*-1;
                            }
                            catch
                            {
                                vL = -999;
                            }
                            return vL;
                        }

                        //s1情報チェック
                        if (s1.Substring(0, 1) != "1")
                        {
                            //異常処理
                            countup("101");
                            return -101;
                        }

                        //s2情報チェック
                        if (s2.Substring(0, 1) != "2")
                        {
                            //異常処理
                            countup("102");
                            return -102;
                        }

                        //--------------
                        //時刻データ

                        //日付時刻
                        DateTime d1 = System.DateTime.Parse(s1.Substring(2));
                        // Substring(2) skips the one-digit prefix and its colon; Parse reads text
                        // written with the current culture's short date and long time formats.
                        DateTime d2 = System.DateTime.Parse(s2.Substring(2));

                        //時刻チェック

                        //開始時刻が、登録されている時刻より遅い
                        if (d1 > d2)
                        {
                            //異常処理
                            countup("201");
                            // d1 is the first use and d2 the last successful check, so a first use
                            // later than the last use is inconsistent.
                            return -201;
                        }
                        //経過時刻が、開始時刻より遅い（許容誤差時以内余裕）
                        if (d1 > now)
                        {
                            // Future timestamps are tolerated up to marginTime (5) hours: d1 three
                            // hours ahead of now passes, while six hours ahead records 202.
                            TimeSpan ts1 = (TimeSpan)(d1 - now);
                            if (ts1.TotalHours > marginTime)
                            {
                                //異常処理
                                countup("202");
                                return -202;
                            }                   
                        }
                        //経過時刻が、最新使用時刻より遅い（許容誤差時以内余裕）
                        if (d2 > now)
                        {
                            // A last-use time more than 5 hours ahead of now indicates the clock
                            // is behind the last successful check.
                            TimeSpan ts2 = (TimeSpan)(d2 - now);
                            if (ts2.TotalHours > marginTime)
                            {
                                //異常処理
                                countup("203");
                                return -203;
                            }
                        }

                        //開始時刻＋使用期限日数以降は、使用過多として終了
                        if (d1.AddDays(limitTime) < now)
                        {
                            // Expiry returns 0 without recording an error or updating StartTime,
                            // so it is recomputed from d1 on each call.
                            return 0;
                        }

                        //--------------------
                        //正常処理

                        //残り稼動日数 = （開始時刻+使用期限日数）- 現在時刻
                        TimeSpan ts = (TimeSpan)(d1.AddDays(limitTime) - now);

                        //レジストリ更新
                        regkey2 = Registry.CurrentUser.CreateSubKey(Decrypt(Key2, this.privateKey));
                        // StartTime advances to now only on success, and this is the value the
                        // -203 check compares against.
                        strVal = Encrypt(
                            "2:" + now.ToShortDateString() + " " + now.ToLongTimeString(),
                            this.publicKey);
                        regkey2.SetValue("StartTime", strVal);  //暗号化 (2:時間)    
                        // The result is the whole days of ts plus one: with limitTime 3 and d1
                        // thirty hours ago, ts is 42 hours, Days is 1, and 2 is returned.
                        regkey2.Close();

                        //戻り値
                        return (ts.Days) + 1;    //切捨てのため+1

                    }
                    else
                    {                       
                        //異常処理
                        countup("301");
                        return -301;
                    }
                }
                else
                {                    
                    //異常処理
                    countup("401");
                    // Only one of the two subkeys exists.
                    return -401;
                }              
            }
            catch 
            {
                //致命的なエラー
                ret = -998;
            }

            // First use reports the full limitTime (3), on the same scale as a normal positive
            // result.
            if (ret == 0)
            {
                //初回使用時は、使用期限を返す
                return this.limitTime;
            }
            else
            {
                return ret;
            }
        }


        /// <summary>
        /// Overwrites TimeTemp in Key1 with "code:now"; CreateSubKey opens Key1 writable or creates
        /// it. Any exception here reaches checkReg's catch and becomes -998.
        /// </summary>
        private void countup(string p)
        {
            DateTime now = System.DateTime.Now;
            RegistryKey regkey1;
            string strVal;

            //Key1にバックアップ情報 更新
            regkey1 = Registry.CurrentUser.CreateSubKey(Decrypt(Key1, this.privateKey));
            strVal = Encrypt(
                p + ":" + now.ToShortDateString() + " " + now.ToLongTimeString(),
                this.publicKey);
            regkey1.SetValue("TimeTemp", strVal);  //暗号化 (エラーコード:時間)
            regkey1.Close();
        }


        //暗号化
        public static string Encrypt(string str, string publicKey)
        {
            // Passing false selects PKCS#1 v1.5 padding, which is randomized, so the same text
            // gives different Base64 on each call; rsa.Encrypt throws if the UTF-8 bytes do not
            // fit one RSA block.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            //公開鍵を指定
            rsa.FromXmlString(publicKey);
            //文字列をバイト型配列に変換
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(str);
            //暗号化する
            byte[] encryptData = rsa.Encrypt(bs, false);
            //Base64で結果を文字列に変換
            return System.Convert.ToBase64String(encryptData);
        }


        //復号化
        public static string Decrypt(string str, string privateKey)
        {
            // Decryption needs the private parameters; bad Base64 raises FormatException and
            // mismatched ciphertext raises CryptographicException, both of which checkReg turns
            // into -998.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            //秘密鍵を指定
            rsa.FromXmlString(privateKey);
            //Base64で文字列をバイト型配列に変換
            byte[] bs = System.Convert.FromBase64String(str);
            //復号化する
            byte[] decryptData = rsa.Decrypt(bs, false);
            //復号化されたデータを文字列に変換    
            return System.Text.Encoding.UTF8.GetString(decryptData);
        }
    }
}
