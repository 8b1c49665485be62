using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZalviTra.WinForm;

namespace ZalviTra.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// In English the window takes its texts from en\Language.ini and its layout from
        /// en\English.xml (the zh-cn path keeps the designer layout).
        /// </summary>
        [Fact]
        public void MainWindowOpensInEnglishWithXmlLayout()
        {
            string cfg = Path.Combine(Application.StartupPath, "config.ini");
            string keep = cfg + ".restest";
            // config.ini is restored by File.Replace in finally, and Program.Init reloads it so
            // later tests see the original language.
            File.Copy(cfg, keep, true);
            try
            {
                // If the exact text "language=zh-cn" is absent, the file is unchanged and the
                // window opens in whatever language is configured.
                File.WriteAllText(cfg, File.ReadAllText(keep).Replace("language=zh-cn", "language=en"));
                var xml = new XmlDocument();
                xml.Load(Path.Combine(Application.StartupPath, "en", "English.xml"));
                // The expected layout is read from the same XML the window loads.
                XmlNode node = xml.SelectSingleNode("/resources/frmMainInfo/component[@name='rbtnDirectoryO']");
                Ui.Run(() =>
                {
                    var frm = Ui.StartMain();
                    try
                    {
                        Assert.Equal("ZalviTra PDF Converter", Program.mainTitle);
                        Assert.Equal("Add Files", Ui.Field<Label>(frm, "lblpnlAddFile").Text);
                        Assert.Equal("Start conversion", Ui.Field<ToolStripMenuItem>(frm, "tsmiStart").Text);
                        var rbtn = Ui.Field<RadioButton>(frm, "rbtnDirectoryO");
                        Assert.Equal(int.Parse(node.Attributes["Location_X"].Value), rbtn.Left);
                        Assert.Equal(int.Parse(node.Attributes["Size_Width"].Value), rbtn.Width);
                        Assert.NotNull(Ui.Field<ToolStripMenuItem>(frm, "tsmitemLanEN").Image);
                    }
                    finally { frm.Dispose(); }
                });
            }
            finally
            {
                File.Replace(keep, cfg, null);
                Program.Init();
            }
        }
    }
}
