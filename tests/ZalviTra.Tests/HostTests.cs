using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalviTra.WinForm;

namespace ZalviTra.Tests
{
    public class HostTests
    {
        [Fact]
        public void StartUpWorkGetsPastRegistryAndProcessorCount()
        {
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                try
                {
                    var end = DateTime.Now.AddSeconds(60);
                    while (Ui.Field<Thread[]>(frm, "thread") == null && DateTime.Now < end) Ui.Pump(200);
                    Assert.Equal("WinXP", Ui.Field<string>(frm, "osVersion"));
                    // One worker fewer than the processors, but at least one: 8 cores give 7, 1
                    // core gives 1.
                    Assert.Equal(Math.Max(1, Environment.ProcessorCount - 1), Ui.Field<Thread[]>(frm, "thread").Length);
                    Ui.Pump(1000);
                    Assert.Contains("MachineID=" + Program.httpMachineCode, File.ReadAllText(Path.Combine(Application.StartupPath, "Set.ini")));
                }
                finally { frm.Dispose(); }
            });
        }
    }
}
