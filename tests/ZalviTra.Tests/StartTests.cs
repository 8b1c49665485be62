using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalviTra.WinForm;

namespace ZalviTra.Tests
{
    /// <summary>Runs test code on one STA thread with a message loop, as the program's Main does.</summary>
    public static class Ui
    {
        /// <summary>
        /// Controls need a single-threaded apartment, so body runs on a new STA thread and this
        /// call waits for it. An exception there is caught and rethrown here, because an unhandled
        /// one on that thread would end the whole test process instead of failing one test.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>Starts the program's own window as Program.Main does, shows it and pumps its messages.</summary>
        public static frmMainInfo StartMain()
        {
            Environment.CurrentDirectory = Application.StartupPath;
            Program.Init();
            var frm = new frmMainInfo();
            frm.Show();
            // Half a second of pumping lets the queued show and activate messages run before the
            // caller looks at the window.
            Pump(500);
            return frm;
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            // DoEvents stands in for a message loop; the 10 ms sleep keeps the wait from spinning
            // a core.
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithPdfToWordAndEmptyList()
        {
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    Assert.True(frm.Visible);
                    // A fresh start selects PDF to Word and lists no files.
                    Assert.Equal("lblPword", Ui.Field<string>(frm, "FuncName"));
                    Assert.Equal(ZalviTra.bllConvert.Fconstant.FORMAT.PDFToWord,
                        Ui.Field<ZalviTra.bllConvert.Fconstant.FORMAT>(frm, "format"));
                    Assert.Equal(0, Ui.Field<ListView>(frm, "lviewFile").Items.Count);
                }
                finally { frm.Dispose(); }
            });
        }
    }
}
