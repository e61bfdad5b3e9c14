/*
 * Keeps each machine's and each form's window size and position, setting rows and named variables
 * in one XML file under the user data folder. GetInstance builds a store and loads the file into
 * it. GetData finds a record by IP and form name, or adds one seeded from the open form.
 * UpdVariable replaces a record's variables and rewrites the whole file. All records live in
 * _FormDatas, so a write saves every record loaded or created so far, including ones that were
 * only looked up.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace YouTubeブログ投稿
{
    /// <summary>
    /// フォーム設定（端末IP・フォーム名ごとの位置、登録内容、変数）を conf\FormSetting.xml に保持する
    /// </summary>
    public class FormSetting
    {
        /// <summary>
        /// Only the path is formed here. read treats a missing file as having no records.
        /// </summary>
        private string xmlFile = ComFunc.baseUserDir() + "\\conf\\FormSetting.xml";

        private List<FormData> _FormDatas = new List<FormData>();

        /// <summary>
        /// 設定ファイルを読み込んだインスタンスを返す
        /// </summary>
        public static FormSetting GetInstance()
        {
            FormSetting oSetting = new FormSetting();
            // Without this load the store would start empty, and the next write would replace the
            // file with only the records created since.
            oSetting.read();
            return oSetting;
        }

        /// <summary>
        /// フォームの設定を返す。未登録なら開いているフォームの現在の大きさと位置で作る
        /// </summary>
        public FormData GetData(string ip, string formName)
        {
            foreach (FormData data in _FormDatas)
            {
                // IP and form name must both match exactly. The first match wins, so a duplicate
                // pair in the file hides the later one.
                if (data.Ip == ip && data.FormName == formName) return data;
            }
            FormData newData = new FormData();
            newData.Ip = ip;
            newData.FormName = formName;
            // This finds the form by its Name. When the form is not open, the size stays 0x0 and
            // the position stays 0,0.
            Form form = Application.OpenForms[formName];
            if (form != null)
            {
                newData.Info.FormSize = form.Size;
                newData.Info.FormRect.left = form.Left;
                newData.Info.FormRect.top = form.Top;
            }
            // A record added here is saved by the next write even if nothing in it changes.
            _FormDatas.Add(newData);
            return newData;
        }

        /// <summary>
        /// フォームの変数一覧を返す
        /// </summary>
        public VariableSetList GetVariable(string ip, string formName)
        {
            // A pair that is not found is created as a side effect, and callers get the live list
            // and can edit it in place.
            return GetData(ip, formName).Variables;
        }

        /// <summary>
        /// フォームの変数一覧を登録内容と共に保存する
        /// </summary>
        public void UpdVariable(string ip, string formName, VariableSetList list)
        {
            // This swaps the record's list object, then saves every record, not only this one.
            GetData(ip, formName).Variables = list;
            write();
        }

        /// <summary>
        /// 設定ファイルを読み込む（無い・壊れている場合は何もしない）
        /// </summary>
        private void read()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // A missing file, bad XML or a number that fails to parse is swallowed. Forms read
            // before the failure stay, while the failing form and all later forms are dropped.
            try
            {
                doc.Load(xmlFile);
                foreach (XmlElement formNode in doc.SelectNodes("/root/form"))
                {
                    FormData data = new FormData();
                    data.Ip = formNode.GetAttribute("ip");
                    data.FormName = formNode.GetAttribute("name");
                    // Each child is cast to XmlElement, so a comment or text node inside a form
                    // throws and ends the load in the catch.
                    foreach (XmlElement node in formNode.ChildNodes)
                    {
                        if (node.Name == "Info")
                        {
                            // A missing attribute gives "", and int.Parse throws on it. For
                            // example, width="800" and height="600" give an 800x600 size.
                            data.Info.FormSize = new Size(int.Parse(node.GetAttribute("width")), int.Parse(node.GetAttribute("height")));
                            data.Info.FormRect.left = int.Parse(node.GetAttribute("left"));
                            data.Info.FormRect.top = int.Parse(node.GetAttribute("top"));
                        }
                        if (node.Name == "Setting")
                        {
                            data.GetSettings().Add(new Setting(node.GetAttribute("iDo"), node.GetAttribute("sName"),
                                                               node.GetAttribute("sType"), node.GetAttribute("sMemo")));
                        }
                        if (node.Name == "Variable")
                        {
                            // Set is used instead of Add, so a repeated name keeps the last value
                            // and memo read.
                            data.Variables.Set(node.GetAttribute("name"), node.GetAttribute("value"), node.GetAttribute("memo"));
                        }
                    }
                    _FormDatas.Add(data);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 設定ファイルに書き込む
        /// </summary>
        private void write()
        {
            // FileMode.Create empties an existing file first. Nothing here catches errors, so they
            // reach the caller of UpdVariable.
            FileStream fs = new FileStream(xmlFile, FileMode.Create, FileAccess.Write);
            XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument(true);
            writer.WriteStartElement("root");
            foreach (FormData data in _FormDatas)
            {
                writer.WriteStartElement("form");
                // A null value is written as an empty attribute, so read returns "" instead of
                // null.
                writer.WriteAttributeString("ip", data.Ip);
                writer.WriteAttributeString("name", data.FormName);

                writer.WriteStartElement("Info");
                writer.WriteAttributeString("width", data.Info.FormSize.Width.ToString());
                writer.WriteAttributeString("height", data.Info.FormSize.Height.ToString());
                writer.WriteAttributeString("left", data.Info.FormRect.left.ToString());
                writer.WriteAttributeString("top", data.Info.FormRect.top.ToString());
                writer.WriteEndElement();

                foreach (Setting set in data.GetSettings())
                {
                    writer.WriteStartElement("Setting");
                    writer.WriteAttributeString("iDo", set.iDo);
                    writer.WriteAttributeString("sName", set.sName);
                    writer.WriteAttributeString("sType", set.sType);
                    writer.WriteAttributeString("sMemo", set.sMemo);
                    writer.WriteEndElement();
                }
                foreach (Variable oVar in data.Variables)
                {
                    writer.WriteStartElement("Variable");
                    writer.WriteAttributeString("name", oVar.Name);
                    writer.WriteAttributeString("value", oVar.Value);
                    writer.WriteAttributeString("memo", oVar.Memo);
                    writer.WriteEndElement();
                }
                // This closes form. Info, every Setting and every Variable were each closed inside
                // it.
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
            fs.Close();
        }
    }

    /// <summary>
    /// フォーム1件分の設定
    /// </summary>
    public class FormData
    {
        public string Ip;
        public string FormName;
        /// <summary>
        /// Info and Variables start non-null, so read and GetData assign into them directly.
        /// </summary>
        public FormInfo Info = new FormInfo();
        public VariableSetList Variables = new VariableSetList();
        /// <summary>
        /// GetSettings returns this same list, so anything callers add is saved by the next write.
        /// </summary>
        private List<Setting> _Settings = new List<Setting>();

        /// <summary>
        /// 登録内容の一覧（追加した内容は保存時に書き込まれる）
        /// </summary>
        public List<Setting> GetSettings()
        {
            return _Settings;
        }
    }

    /// <summary>
    /// フォームの大きさと位置
    /// </summary>
    public class FormInfo
    {
        public Size FormSize;
        public FormRect FormRect = new FormRect();
    }

    /// <summary>
    /// Only the top-left corner is kept here; the size is in FormInfo.FormSize.
    /// </summary>
    public class FormRect
    {
        public int left;
        public int top;
    }

    /// <summary>
    /// 登録内容1件（区分、名前、種類、メモ）
    /// </summary>
    public class Setting
    {
        public string iDo;
        public string sName;
        public string sType;
        public string sMemo;

        public Setting()
        {
        }

        public Setting(string iDo, string sName, string sType, string sMemo)
        {
            this.iDo = iDo;
            this.sName = sName;
            this.sType = sType;
            this.sMemo = sMemo;
        }
    }

    /// <summary>
    /// 変数1件（名前、値、メモ）
    /// </summary>
    public class Variable
    {
        public string Name;
        public string Value;
        public string Memo;
    }

    /// <summary>
    /// フォームの変数一覧
    /// </summary>
    public class VariableSetList : List<Variable>
    {
        /// <summary>
        /// 同じ名前があれば値を置き換え、無ければ追加する
        /// </summary>
        public void Set(string name, string value, string memo)
        {
            // Names are compared exactly and case-sensitively. The first match is updated, and the
            // search stops there.
            foreach (Variable oVar in this)
            {
                if (oVar.Name == name)
                {
                    oVar.Value = value;
                    oVar.Memo = memo;
                    return;
                }
            }
            Variable newVar = new Variable();
            newVar.Name = name;
            newVar.Value = value;
            newVar.Memo = memo;
            // New names go at the end, so they are written in the order they were added.
            Add(newVar);
        }
    }
}
