using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalviTra.WinForm;

namespace ZalviTra.Tests
{
    /// <summary>
    /// Starts the stand-in of the vendor's servers (stubs/servers) on ports 80 and 25 with a data folder
    /// of its own, after mapping the code's host names to this machine, and stops it afterwards.
    /// </summary>
    public sealed class ServerStandIn : IDisposable
    {
        /// <summary>
        /// Each fixture gets a data folder of its own, so logs, mail and offers left by earlier
        /// runs never count.
        /// </summary>
        public readonly string Data = Path.Combine(Path.GetTempPath(), "zalvitra-servers-" + Guid.NewGuid().ToString("N"));
        readonly string script;

        public ServerStandIn()
        {
            // Walks up from the test's output folder to the first one holding the script; with
            // none, dir becomes null at the root and this throws.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "servers", "servers.sh"))) dir = dir.Parent;
            script = Path.Combine(dir.FullName, "stubs", "servers", "servers.sh");
            // Host names are mapped before the servers start, so the first request the program
            // makes already reaches them.
            Run("hosts");
            Run("start");
        }

        /// <summary>The version the server holds; null holds none.</summary>
        public void Offer(string version, string how)
        {
            // A null version deletes the offer, so the server has none to give. The values go into
            // the JSON as written and must hold no quote or backslash.
            string file = Path.Combine(Data, "update.json");
            if (version == null) File.Delete(file);
            else File.WriteAllText(file, "{\"version\": \"" + version + "\", \"how\": \"" + how + "\"}");
        }

        /// <summary>
        /// Empty until the server has logged a request.
        /// </summary>
        public string[] Requests() =>
            File.Exists(Path.Combine(Data, "requests.log")) ? File.ReadAllLines(Path.Combine(Data, "requests.log")) : new string[0];

        void Run(string cmd)
        {
            // Script path and data folder are quoted, so they may hold spaces. A nonzero exit
            // throws, so a failed start fails the fixture once rather than each test obscurely.
            var p = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + cmd + " \"" + Data + "\"") { UseShellExecute = false });
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception("servers.sh " + cmd + " failed");
        }

        public void Dispose()
        {
            Run("stop");
            // A failed delete is ignored so cleanup never hides a test's own outcome.
            try { Directory.Delete(Data, true); } catch { }
        }
    }

    /// <summary>
    /// One fixture serves the whole collection, so the servers start once. Parallel runs are off
    /// because these tests share the ports, the offer file and static fields of Program and
    /// frmCheckUpdate.
    /// </summary>
    [CollectionDefinition("Servers", DisableParallelization = true)]
    public class ServersCollection : ICollectionFixture<ServerStandIn> { }

    [Collection("Servers")]
    public class UpdateTests
    {
        readonly ServerStandIn server;

        public UpdateTests(ServerStandIn server) { this.server = server; }

        /// <summary>
        /// Static fields are reached too; pass null for o, as for frmCheckUpdate's urlDownload.
        /// </summary>
        static T Get<T>(Type t, object o, string name) =>
            (T)t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        static void Set(Type t, object o, string name, object value) =>
            t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);

        /// <summary>
        /// Calls a non-public mouse handler directly with a left click, the control itself as
        /// sender.
        /// </summary>
        static void Click(object control, string handler) =>
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { control, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });

        [Fact]
        public void ManualCheckParsesTheOfferAndComparesItWithThisVersion()
        {
            Ui.Run(() =>
            {
                Environment.CurrentDirectory = Application.StartupPath;
                Program.Init();
                try
                {
                    server.Offer("9.5", "optional");
                    using (var frm = new frmCheckUpdate())
                    {
                        frm.checkVersion();
                        Assert.Equal("9.5", Program.httpVersionNew);
                        Assert.Equal("http://pdf.example/files/setup.exe", Get<string>(typeof(frmCheckUpdate), null, "urlDownload"));
                        Assert.False(Get<bool>(typeof(frmCheckUpdate), frm, "aleadyNew"));
                        Assert.Contains("9.5", Get<Label>(typeof(frmCheckUpdate), frm, "lblContent").Text);
                    }
                    // The first check left these statics set; they are cleared so the second check
                    // starts as a fresh one.
                    Program.httpVersionNew = "";
                    Set(typeof(frmCheckUpdate), null, "urlDownload", null);
                    server.Offer(Program.httpVersionCurrent, "optional");
                    using (var frm = new frmCheckUpdate())
                    {
                        frm.checkVersion();
                        Assert.Equal("", Program.httpVersionNew);
                        Assert.True(Get<bool>(typeof(frmCheckUpdate), frm, "aleadyNew"));
                        Assert.Equal(GetINIText("frmCheckUpdate", "MSG_02"), Get<Label>(typeof(frmCheckUpdate), frm, "lblContent").Text);
                    }
                    // The check's request path carries this program's version.
                    Assert.Contains(server.Requests(), r => r.Contains("/obvabex6/pdf2word/update/" + Program.httpVersionCurrent + "/"));
                }
                finally
                {
                    // Offer and statics are restored even on failure, since later tests in the
                    // collection share them.
                    server.Offer(null, null);
                    Program.httpVersionNew = "";
                    Set(typeof(frmCheckUpdate), null, "urlDownload", null);
                }
            });
        }

        [Fact]
        public void ManualCheckReadsAVersionOfThreeParts()
        {
            Ui.Run(() =>
            {
                Environment.CurrentDirectory = Application.StartupPath;
                Program.Init();
                try
                {
                    // as the start-up check leaves them, with an address from an earlier check
                    Program.httpVersionNew = Program.httpVersionCurrent + ".1";
                    // A version one part longer than the current one: a current 2.0 would give
                    // 2.0.1.
                    Set(typeof(frmCheckUpdate), null, "urlDownload", "http://pdf.example/files/setup.exe");
                    using (var frm = new frmCheckUpdate())
                    {
                        frm.checkVersion();
                        Assert.False(Get<bool>(typeof(frmCheckUpdate), frm, "aleadyNew"));
                        Assert.Contains(Program.httpVersionNew, Get<Label>(typeof(frmCheckUpdate), frm, "lblContent").Text);
                    }
                }
                finally
                {
                    Program.httpVersionNew = "";
                    Set(typeof(frmCheckUpdate), null, "urlDownload", null);
                }
            });
        }

        [Fact]
        public void DownloadClosedByTheUserRunsNothing()
        {
            Ui.Run(() =>
            {
                Environment.CurrentDirectory = Application.StartupPath;
                Program.Init();
                // A message box would block the UI thread; every 200 ms this closes any that are
                // open.
                var boxes = new System.Windows.Forms.Timer { Interval = 200 };
                boxes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
                boxes.Start();
                try
                {
                    using (var frm = new frmDownloadTip { urlDownload = "http://www.pdftools.example/", softName = "Closed", ifRun = true })
                    {
                        frm.DialogResult = DialogResult.Cancel; // the close box, pressed while the file downloads
                        typeof(frmDownloadTip).GetMethod("DownloadFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
                    }
                    // One second is left for a launch to happen; the installer writes
                    // installer.log, so its absence means nothing ran.
                    Ui.Pump(1000);
                    Assert.False(File.Exists(Path.Combine(server.Data, "installer.log")));
                }
                finally
                {
                    boxes.Dispose();
                    File.Delete(Path.Combine(Application.StartupPath, "Update", "Closed.exe"));
                    File.Delete(Path.Combine(server.Data, "installer.log"));
                }
            });
        }

        static string GetINIText(string section, string key)
        {
            // The language is looked up as the program does: the configured one, else the
            // installed UI culture name such as "de-DE".
            string lang = ZalviTra.bllBase.ini_config.read_ini("language", "App");
            if (lang == "") lang = System.Globalization.CultureInfo.InstalledUICulture.Name;
            return ZalviTra.bllBase.GetINI.Language_Load(lang, section, key);
        }

        [Fact]
        public void FeedbackArrivesAsMailWithTheUsersAddressAndText()
        {
            Ui.Run(() =>
            {
                Environment.CurrentDirectory = Application.StartupPath;
                Program.Init();
                using (var frm = new frmEmail())
                {
                    frm.Show();
                    Get<TextBox>(typeof(frmEmail), frm, "txtEmail").Text = "user@home.example";
                    Get<TextBox>(typeof(frmEmail), frm, "txtMessage").Text = "Page 3 <lost> its table";
                    // The confirmation box is caught, its title kept and the box closed so Click
                    // can return.
                    string shown = null;
                    var t = new System.Windows.Forms.Timer { Interval = 200 };
                    t.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box != null) { t.Stop(); shown = box.Text; box.Close(); }
                    };
                    t.Start();
                    Click(frm, "lblConfirm_MouseClick");
                    t.Dispose();
                    Assert.NotNull(shown);
                }
                // Single throws unless the server stored exactly one mail.
                string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(server.Data, "mail")).Single());
                Assert.Contains("To: feedback@support.example", mail);
                // The body follows the first blank line; carriage returns are dropped so the
                // base64 decodes.
                string body = mail.Substring(mail.IndexOf("\n\n", StringComparison.Ordinal) + 2).Replace("\r", "").Trim();
                // The text arrives base64 over UTF-8 with HTML entities, so "<lost>" must come
                // back exactly as typed.
                string text = WebUtility.HtmlDecode(Encoding.UTF8.GetString(System.Convert.FromBase64String(body)));
                Assert.Equal("user@home.example: Page 3 <lost> its table", text);
            });
        }

        [Fact]
        public void StartUpCheckDownloadsTheOfferedInstallerAndCancelGoesOn()
        {
            Ui.Run(() =>
            {
                server.Offer("9.5", "optional");
                var frm = Ui.StartMain();
                string installer = Path.Combine(Application.StartupPath, "Update", "PDF_Update.exe");
                try
                {
                    Form ask = null;
                    // The start-up check runs in the background and downloads before it asks; up
                    // to 90 s is allowed for its question.
                    var end = DateTime.Now.AddSeconds(90);
                    while (ask == null && DateTime.Now < end)
                    {
                        Ui.Pump(200);
                        ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is frmAutoUpdate);
                    }
                    Assert.NotNull(ask);
                    Assert.Equal(File.ReadAllBytes(Path.Combine(server.Data, "files", "setup.exe")), File.ReadAllBytes(installer));
                    // Statistics requests carry version and machine code in their JSON path; at
                    // least two are expected.
                    string stats = "\"path\": \"/" + Program.httpVersionCurrent + "/" + Program.httpMachineCode + "/";
                    Assert.True(2 <= server.Requests().Count(r => r.Contains("www.update-service.example") && r.Contains(stats)));
                    // Invoke runs the click on the thread that created the question, which need
                    // not be this one.
                    ask.Invoke(new Action(() => Click(ask, "lblOver_MouseClick")));
                    Ui.Pump(1000);
                    Assert.False(File.Exists(Path.Combine(server.Data, "installer.log")));
                    Assert.False(frm.IsDisposed);
                }
                finally
                {
                    server.Offer(null, null);
                    Program.httpVersionNew = "";
                    frm.Dispose();
                    // The installer may be read-only, so its attributes are reset before deleting;
                    // failures are ignored.
                    try { File.SetAttributes(installer, FileAttributes.Normal); File.Delete(installer); } catch { }
                }
            });
        }
    }
}
