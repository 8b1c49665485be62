/*
 * Reads one language-specific XML resource file and applies the layout, font and colour values
 * stored in it to WinForms controls. The constructor picks and loads the file once, and every
 * later lookup queries `/resources/<form>/component[@name='<component>']` in that loaded document.
 * The comProperty methods go through xmlRead, which refills the shared dic_ver dictionary, and
 * then parse its strings into sizes, points, fonts and colours. Each of them must therefore finish
 * reading dic_ver before another xmlRead call on the same instance replaces its contents. GetFont
 * with two arguments, GetColor, GetPoint and GetWidthHeight call xmlReadSub directly and return
 * values without touching dic_ver or any control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ZalviTra.WinForm.Ucontrol;
using System.Drawing;


namespace ZalviTra.WinForm
{
    public class xmlHandle
    {
        /// <summary>
        /// Loaded once by the constructor and only read afterwards, by xmlReadSub.
        /// </summary>
        XmlDocument doc;
        /// <summary>
        /// Full path of the chosen resource file, built from the caller's folder prefix and a fixed
        /// file name.
        /// </summary>
        string xmlPath = string.Empty;
        /// <summary>
        /// Holds the nine attribute strings of the component last read by xmlRead. Every key is
        /// present after that call, with "" for an absent attribute.
        /// </summary>
        Dictionary<string, string> dic_ver = new Dictionary<string, string>();
        /// <summary>
        /// Normalised language code, always one of "zh-cn", "en", "ja" or "zh-tw" once the
        /// constructor has run; GetFont() picks the fallback family from it.
        /// </summary>
        string strLan = "zh-cn";

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="language"></param>
        /// <param name="spath"></param>
        public xmlHandle(string language, string spath)
        {
            // Overwritten by the switch below, so the stored code is the normalised one rather
            // than the raw argument.
            strLan = language;
            doc = new XmlDocument();
            // Matching is case-insensitive, so "EN" and "en" both select English.xml. A null
            // language throws here, before any file is read.
            switch (language.ToLower())
            {
                case "zh-cn":
                    strLan = "zh-cn";
                    // spath is joined by plain concatenation, so it must already end with a path
                    // separator: "lang/" gives "lang/ChineseSimplified.xml".
                    xmlPath = spath + "ChineseSimplified.xml";
                    break;
                case "en":
                    strLan = "en";
                    xmlPath = spath + "English.xml";
                    break;
                case "ja":
                    strLan = "ja";
                    xmlPath = spath + "Japanese.xml";
                    break;
                case "zh-tw":
                    strLan = "zh-tw";
                    xmlPath = spath + "ChineseTraditional.xml";
                    break;
                // Any unrecognised code, such as "fr", falls back to the Simplified Chinese file
                // and the zh-cn font.
                default:
                    strLan = "zh-cn";
                    xmlPath = spath + "ChineseSimplified.xml";
                    break;
            }
            // Loading happens in the constructor, so a missing or malformed file makes
            // construction throw, and no instance exists without a parsed document.
            doc.Load(xmlPath);
        }

        #region 设定窗体属性
        /// <summary>
        /// 设定窗体属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="objForm"></param>
        public void comPropertyForm(string formName, Form objForm)
        {
            // Form settings are keyed by the form's own Name under the formName section.
            xmlRead(formName, objForm.Name);
            // Only the size is applied from the entry. An empty Size_Width or Size_Height, which
            // is also the case when the component node is absent, makes int.Parse throw
            // FormatException.
            objForm.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), (int.Parse(dic_ver["Size_Height"])));
        }
        #endregion


        #region 检查本机字体
        /// <summary>
        /// 获取字体
        /// </summary>
        /// <returns></returns>
        public FontFamily GetFont()
        {
            FontFamily fontFamily;

            // Fallback family for when the family named in the XML cannot be built. A new
            // FontFamily object is returned on each call.
            if (strLan == "zh-cn")
            {
                fontFamily = new FontFamily("SimSun");//宋体
            }
            else if (strLan == "zh-tw")
            {
                fontFamily = new FontFamily("MingLiU");//新细明体
            }
            else if (strLan =="ja")
            {
                // Japanese shares Arial with English and with the final branch.
                fontFamily = new FontFamily("Arial");
            }
            else if (strLan == "en")
            {
                fontFamily = new FontFamily("Arial");
            }
            else
            {
                fontFamily = new FontFamily("Arial");
            }

            return fontFamily;
        }
        #endregion

        #region 设定Button属性
        /// <summary>
        /// 设定Button属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyButton(string formName, Button obj)
        {
            xmlRead(formName, obj.Name);

            FontFamily fontFamily;
            // new FontFamily throws ArgumentException for an empty or uninstalled family name, so
            // an absent Font_Name ends up as the language default from GetFont(). With strLan
            // "zh-tw", for example, that default is MingLiU.
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            // Font_Size goes through float.Parse with the current culture and has no default here,
            // so it must be present. Font_Bold is compared case-insensitively, and anything but
            // "true", including "", gives Regular.
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular);
            // ForeColor is read as an HTML colour string, such as "#333333" or a colour name.
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
            obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            // For a Button, "auto" switches AutoSize on and leaves Size_Height unread. Any other
            // value must be a number, and a fixed size turns AutoSize off before the explicit size
            // is set.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

        }
        #endregion

        #region 设定ucPicNavigationBar属性
        /// <summary>
        /// 设定ucPicNavigationBar属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyucPicNavigationBar(string formName, ucPicNavigationBar[] obj)
        {
            // Every navigation bar shares the fixed component entry "oneNav" rather than one entry
            // per control Name.
            xmlRead(formName, "oneNav");
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch{ fontFamily = GetFont(); }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            // Each bar gets its own Font instance, built from the same family, size and style.
            foreach (ucPicNavigationBar objto in obj)
            {
                objto.menuFont = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
            }
        }
        #endregion

        #region 设定TLabel属性
        /// <summary>
        /// 设定TLabel属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyTmenu(string formName, Label[] obj)
        {
            // All labels in the array take their font from the fixed entry "twoNav"; position,
            // size and colour are not touched.
            xmlRead(formName, "twoNav");
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;

            foreach (Label objto in obj)
            {
                objto.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
            }
        }
        #endregion

        #region 设定ListView属性
        /// <summary>
        /// 设定ListView属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyListView(string formName, ucListViewPlus obj)
        {
            // The list view's own Name selects the entry.
            xmlRead(formName, obj.Name);
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
            // ItemFont gets a separate Font object with the same values as Font.
            obj.ItemFont = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
        }
        #endregion

        #region 设定RadioButton属性
        /// <summary>
        /// 设定RadioButton属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyRadioButton(string formName, RadioButton obj)
        {
            xmlRead(formName, obj.Name);
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            // Each coordinate is applied only when present. X "10" with Y empty moves a control at
            // (5, 20) to (10, 20); with both empty, the location is assigned its current value.
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
            }
            else if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
            }

            // Unlike comPropertyButton, "auto" here keeps the current size and leaves AutoSize as
            // it was.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            // xmlRead always adds the Padding key, so in practice only the empty check decides.
            if (dic_ver.ContainsKey("Padding") && !string.IsNullOrEmpty(dic_ver["Padding"]))
            {
                int[] p = new int[4];
                string[] temp = dic_ver["Padding"].Split(',');
                for (int iMax = 0; iMax < temp.Length; iMax++)
                {
                    // Values are taken in the order left, top, right, bottom, and missing trailing
                    // values stay 0, so "5,3" gives Padding(5, 3, 0, 0). More than four parts
                    // throws IndexOutOfRangeException, and a blank part, as in "5,,3", fails
                    // int.Parse.
                    p[iMax] = int.Parse(temp[iMax]);
                }
                obj.Padding = new System.Windows.Forms.Padding(p[0], p[1], p[2], p[3]);

            }

            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);


        }
        #endregion

        #region 设定comPropertyTextBox属性
        public void comPropertyTextBox(string formName, TextBox obj)
        {
            xmlRead(formName, obj.Name);
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            // TextBox location follows the same per-coordinate rule as comPropertyRadioButton.
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
            }
            else if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
            }
            // "auto" keeps the current size; a numeric width needs a numeric height as well.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);
        }
        #endregion

        #region 设定TLabel属性
        /// <summary>
        /// 设定TLabel属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyCLabel(string formName, Label obj)
        {
            // Whatever label is passed, its settings come from the fixed entry "qqtelwebsite".
            // Only size and font are applied, not location or colour.
            xmlRead(formName, "qqtelwebsite");
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
        }

        #endregion

        #region 设定TLabel右属性
        /// <summary>
        /// 设定TLabel属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyCLabelR(string formName, Label obj)
        {
            // Same steps as comPropertyCLabel, but reading the fixed entry "qqtelright".
            xmlRead(formName, "qqtelright");
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }


            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
        }

        #endregion

        #region 设定LinkLabel属性
        /// <summary>
        /// 设定LinkLabel属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyCLinkLabel(string formName, LinkLabel obj)
        {
            // The link label reads the fixed entry "qqwebsitelink" and, like the labels above,
            // gets only size and font.
            xmlRead(formName, "qqwebsitelink");
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);

        }

        #endregion

        #region 设定MenuStrip属性
        /// <summary>
        /// 设定MenuStrip属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyMenuStrip(string formName, ContextMenuStrip obj)
        {
            // Every context menu reads the single entry named "ContextMenuStrip", whatever its own
            // Name.
            xmlRead(formName, "ContextMenuStrip");
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);

            // Only the strip's direct Items are set, and each item receives its own Font instance.
            foreach (ToolStripItem obtj in obj.Items)
            {
                obtj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
            }
        }

        #endregion

        #region 设定ucTextBoxListView属性
        /// <summary>
        /// 设定ucTextBoxListView属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyUcTextBoxListView(string formName, ucTextBoxListView obj)
        {
            // Font and colour are applied before position and size.
            xmlRead(formName, obj.Name);
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);

            // Both coordinates are set together when both exist. Otherwise each present one is
            // applied on its own, which gives the same result as the else-if chain in
            // comPropertyPanel.
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                {
                    obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                }
            }

            // Here "auto" turns AutoSize on, as it does for Button.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.AutoSize = true;
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }
            // Padding parsing matches comPropertyRadioButton: left, top, right, bottom,
            // zero-filled, at most four parts.
            if (dic_ver.ContainsKey("Padding") && !string.IsNullOrEmpty(dic_ver["Padding"]))
            {
                int[] p = new int[4];
                string[] temp = dic_ver["Padding"].Split(',');
                for (int iMax = 0; iMax < temp.Length; iMax++)
                {
                    p[iMax] = int.Parse(temp[iMax]);
                }
                obj.Padding = new System.Windows.Forms.Padding(p[0], p[1], p[2], p[3]);

            }
        }

        #endregion

        #region 设定Panel属性
        /// <summary>
        /// 设定Panel属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyPanel(string formName, Panel obj)
        {
            // Panels take only size and location from the entry; font, colour and padding are not
            // read.
            xmlRead(formName, obj.Name);


            // Size is applied before location, the opposite order from the other methods.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }

            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
            }
            else if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                obj.Location = new System.Drawing.Point(obj.Location.X, obj.Location.Y);
            }
        }
        #endregion

        /// <summary>
        /// 获取字号/字体
        /// </summary>
        /// <param name="formname"></param>
        /// <param name="controlname"></param>
        /// <returns></returns>
        public Font GetFont(string formname, string controlname)
        {
            // Requests three attributes. When the node is absent, xmlReadSub still returns nine
            // empty strings, so indexing s[0] to s[2] stays in range.
            string[] s = xmlReadSub(formname, controlname, new string[] { "Font_Name", "Font_Size", "Font_Bold" });
            Font font;
            // An empty Font_Size defaults to 12 points, so a missing entry yields a 12 pt Regular
            // font. If the first construction throws, the language default family from GetFont()
            // is used with the same size and style. A non-numeric size fails in both attempts, and
            // that exception escapes.
            try { font = new Font(s[0], float.Parse(string.IsNullOrEmpty(s[1]) ? "12" : s[1]), s[2].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular); }
            catch { font = new Font(GetFont(), float.Parse(string.IsNullOrEmpty(s[1]) ? "12" : s[1]), s[2].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular); }





            return font;
        }
        /// <summary>
        /// 获取颜色
        /// </summary>
        /// <param name="formname"></param>
        /// <param name="controlname"></param>
        /// <returns></returns>
        public Color GetColor(string formname, string controlname)
        {
            string[] s = xmlReadSub(formname, controlname, new string[] { "ForeColor" });
            // Falls back to "#333333" when the entry has no ForeColor.
            return ColorTranslator.FromHtml(string.IsNullOrEmpty(s[0])?"#333333":s[0]);
        }

        /// <summary>
        /// 获取显示坐标
        /// </summary>
        /// <param name="formname"></param>
        /// <param name="controlname"></param>
        /// <returns></returns>
        public PointF GetPoint(string formname, string controlname)
        {
            string[] s = xmlReadSub(formname, controlname, new string[] { "Location_X", "Location_Y" });
            PointF poi;
            // A point is returned only when both coordinates exist, so X "15" with Y empty yields
            // (0, 0), not (15, 0). Values are parsed as floats, so fractional coordinates are
            // accepted.
            if (!string.IsNullOrEmpty(s[0]) && !string.IsNullOrEmpty(s[1]))
            {
                poi = new PointF(float.Parse(s[0]), float.Parse(s[1]));
                
            }
            else
            {
                poi = new PointF(0, 0);
            }
            return poi;
        }

        /// <summary>
        /// 获取控件大小
        /// </summary>
        /// <param name="formname"></param>
        /// <param name="controlname"></param>
        /// <param name="intW"></param>
        /// <param name="intH"></param>
        public void GetWidthHeight(string formname, string controlname, out int intW, out int intH)
        {
            // Width and height are read independently, and each absent one is reported as 0
            // instead of throwing.
            string[] s = xmlReadSub(formname, controlname, new string[] { "Size_Width", "Size_Height" });
            intW = 0;
            intH = 0;
            // For example, Size_Width "120" with Size_Height missing gives intW 120 and intH 0.
            if (!string.IsNullOrEmpty(s[0]))
            {
                intW = int.Parse(s[0]);
            }
            if (!string.IsNullOrEmpty(s[1]))
            {
                intH = int.Parse(s[1]);
            }
        }
        #region 设定TLabel属性
        /// <summary>
        /// 设定TLabel属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyLabel(string formName, Label obj)
        {
            // Uses the label's own Name, unlike comPropertyCLabel and comPropertyTmenu, which use
            // fixed entries.
            xmlRead(formName, obj.Name);
            FontFamily fontFamily;
            try { fontFamily = new FontFamily(dic_ver["Font_Name"]); }
            catch { fontFamily = GetFont(); }

            FontStyle fontstype = dic_ver["Font_Bold"].ToLower() == "true" ? FontStyle.Bold : FontStyle.Regular;
            obj.Font = new Font(fontFamily, float.Parse(dic_ver["Font_Size"]), fontstype);
            obj.ForeColor = System.Drawing.ColorTranslator.FromHtml(dic_ver["ForeColor"]);

            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                {
                    obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                }
            }

            // "auto" leaves both the size and AutoSize unchanged.
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }


            // The Padding key always exists after xmlRead, so only emptiness is checked. Parsing
            // follows the same left, top, right, bottom rule as the other padding blocks.
            if (!string.IsNullOrEmpty(dic_ver["Padding"]))
            {
                int[] p = new int[4];
                string[] temp = dic_ver["Padding"].Split(',');
                for (int iMax = 0; iMax < temp.Length; iMax++)
                {
                    p[iMax] = int.Parse(temp[iMax]);
                }
                obj.Padding = new System.Windows.Forms.Padding(p[0], p[1], p[2], p[3]);

            }

        }
        #endregion

        #region 设定PictureBox属性
        /// <summary>
        /// 设定PictureBox属性
        /// </summary>
        /// <param name="formName"></param>
        /// <param name="obj"></param>
        public void comPropertyPictureBox(string formName, PictureBox obj)
        {
            // Picture boxes take only location and size; image, font and colour are not set here.
            xmlRead(formName, obj.Name);
            if (!string.IsNullOrEmpty(dic_ver["Location_X"]) && !string.IsNullOrEmpty(dic_ver["Location_Y"]))
            {
                obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), int.Parse(dic_ver["Location_Y"]));
            }
            else
            {
                if (!string.IsNullOrEmpty(dic_ver["Location_X"]))
                {
                    obj.Location = new System.Drawing.Point(int.Parse(dic_ver["Location_X"]), obj.Location.Y);
                }
                if (!string.IsNullOrEmpty(dic_ver["Location_Y"]))
                {
                    obj.Location = new System.Drawing.Point(obj.Location.X, int.Parse(dic_ver["Location_Y"]));
                }
            }
            if (dic_ver["Size_Width"].ToLower() == "auto")
            {
                obj.Size = new System.Drawing.Size(obj.Size.Width, obj.Size.Height);
            }
            else
            {
                obj.AutoSize = false;
                obj.Size = new System.Drawing.Size(int.Parse(dic_ver["Size_Width"]), int.Parse(dic_ver["Size_Height"]));
            }



        }
        #endregion

        #region 读取xml 标签属性
        /// <summary>
        /// 读取xml 标签属性
        /// </summary>
        /// <param name="positionName"></param>
        private void xmlRead(string positionName, string componentName)
        {
            // Clearing first lets the Add calls below succeed. Add throws on an existing key, so
            // without this line the second xmlRead on an instance would throw.
            dic_ver.Clear();
            // The order of these nine names fixes the indexes used below: strArray[0] is
            // Location_X, and so on through strArray[8] for Padding.
            string[] strArray = xmlReadSub(positionName, componentName, new string[] { "Location_X", "Location_Y", "Size_Width", "Size_Height", "Font_Name", "Font_Size", "Font_Bold", "ForeColor", "Padding" });

            dic_ver.Add("Location_X", strArray[0]);
            dic_ver.Add("Location_Y", strArray[1]);
            dic_ver.Add("Size_Width", strArray[2]);
            dic_ver.Add("Size_Height", strArray[3]);
            dic_ver.Add("Font_Name", strArray[4]);
            dic_ver.Add("Font_Size", strArray[5]);
            dic_ver.Add("Font_Bold", strArray[6]);
            dic_ver.Add("ForeColor", strArray[7]);
            dic_ver.Add("Padding", strArray[8]);
        }
        #endregion
        #region 读取xml 标签属性
        /// <summary>
        /// 读取xml 标签属性
        /// </summary>
        /// <param name="positionName"></param>
        private string[] xmlReadSub(string positionName, string componentName, string[] nodeName)
        {
            // Both names are pasted into the XPath text, and componentName sits inside single
            // quotes, so it must not contain an apostrophe. If several components share a name,
            // only the first match is used.
            XmlNode xn = doc.SelectSingleNode("/resources/" + positionName + "/component[@name= '" + componentName + "']");
            string[] str;
            if (xn != null)
            {
                str = new string[nodeName.Length];
                for (int i = 0; i < nodeName.Length; i++)
                {
                    // For an absent attribute the indexer returns null, and the exception from
                    // reading Value is caught, so that slot becomes "".
                    try { str[i] = xn.Attributes[nodeName[i]].Value; }
                    catch { str[i] = ""; }
                }
            }
            else
            {
                // A missing component node yields nine empty strings whatever nodeName holds, so
                // callers may index up to nine entries. With every value empty, each comProperty
                // method then throws, because each one parses a size or font value that it
                // requires.
                str = new string[] { "", "", "", "", "", "", "", "", "" };
            }
            return str;
        }
        #endregion
    }
}
