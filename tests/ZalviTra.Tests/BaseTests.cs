using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZalviTra.bllBase;

namespace ZalviTra.Tests
{
    /// <summary>Changes config.ini: tests that change it share the "config.ini" collection so they do not run at once.</summary>
    [Collection("config.ini")]
    public class BaseTests
    {
        /// <summary>Runs body, then puts config.ini back as it was (in one rename, so readers never see it half written).</summary>
        private static void KeepConfig(Action body)
        {
            string cfg = Path.Combine(Application.StartupPath, "config.ini");
            // The copy sits beside config.ini, so File.Replace below can move it back and remove
            // it in the same step.
            string keep = cfg + ".basetest";
            bool had = File.Exists(cfg);
            if (had) File.Copy(cfg, keep, true);
            try { body(); }
            finally
            {
                // When there was no config.ini before, the one the test created is deleted, so no
                // test leaves a new file behind.
                if (had) File.Replace(keep, cfg, null);
                else File.Delete(cfg);
            }
        }

        [Fact]
        public void ConfigIniRoundTrip()
        {
            KeepConfig(() =>
            {
                var ini = new ini_config("config.ini");
                // The non-ASCII value checks that such text is written; the later write of the
                // same key must replace it.
                ini.write_ini("TargetDir", @"D:\输出", "BaseTest");
                ini.write_ini("isMerger", "1", "BaseTest");
                ini.write_ini("TargetDir", @"E:\out", "BaseTest");
                Assert.Equal(@"E:\out", ini_config.read_ini("TargetDir", "BaseTest"));
                Assert.Equal("1", ini_config.read_ini("isMerger", "BaseTest"));
                // A key that is absent reads as an empty string, not null.
                Assert.Equal("", ini_config.read_ini("NoSuchKey", "BaseTest"));
            });
        }

        [Fact]
        public void LanguageTextAndStrReplace()
        {
            // The unique folder name keeps runs apart; it is passed upper-cased below, so the
            // lookup must not depend on letter case.
            string lang = "base" + Guid.NewGuid().ToString("N");
            string dir = Path.Combine(Application.StartupPath, lang);
            Directory.CreateDirectory(dir);
            try
            {
                // The file holds a literal backslash-n, which must come back as a newline, and a
                // second MSG_10 under another section, which must not be picked.
                File.WriteAllText(Path.Combine(dir, "Language.ini"),
                    "[frmTest]\r\nthis.Text=标题\r\nMSG_10=超过 $S 页\\n共 $S 页\r\n[Convert.cs]\r\nMSG_10=other\r\n", Encoding.UTF8);
                string text = GetINI.Language_Load(lang.ToUpper(), "frmTest", "MSG_10");
                Assert.Equal("超过 $S 页\n共 $S 页", text);
                Assert.Equal("超过 5 页\n共 12 页", GetINI.strReplace(text, "$S", new[] { "5", "12" }));
                // A key missing from the section gives an empty string at its position in the
                // array.
                Assert.Equal(new[] { "标题", "", "超过 $S 页\n共 $S 页" },
                    GetINI.Language_Load(lang, "frmTest", new[] { "this.Text", "lblNone.Text", "MSG_10" }));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UpdateAnswerIsSplit()
        {
            string answer = "{\"version\":\"6.6\",\"url\":\"http:\\/\\/pdf.example\\/files\\/PDF_Update.exe\",\"how\":\"optional\"}";
            Assert.Equal("6.6", pubMethod.remoteInfoSplit(answer, "version", "string"));
            // The answer escapes slashes as \/, so backslashes are stripped before comparing.
            Assert.Equal("http://pdf.example/files/PDF_Update.exe", pubMethod.remoteInfoSplit(answer, "url", "string").Replace("\\", ""));
            Assert.Equal("optional", pubMethod.remoteInfoSplit(answer, "how", "string"));
        }

        [Fact]
        public void UnregisteredAndTypedCodeRefused()
        {
            var regs = new reg();
            // The test machine is expected to be unregistered.
            Assert.False(regs.Is_Reg());
            string machine = regs.machine_code;
            Assert.False(string.IsNullOrEmpty(machine));
            foreach (string typed in new[] { "", machine, "0000-0000-0000-0000" })
            {
                Assert.NotEqual(typed, regs.get_reg_code(machine));
            }
        }
    }
}
