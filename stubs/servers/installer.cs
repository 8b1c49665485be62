// Installer stand-in served by stubs/servers/servers.py as the update installer and the add-on
// downloads. It installs nothing: it records that it ran (time, its own path, arguments, working
// directory) as one line in the log named by its embedded resource "logpath" (the server's data
// folder, set when stubs/servers/servers.sh builds it), then exits.
using System;
using System.IO;
using System.Reflection;

static class Installer
{
    static void Main(string[] args)
    {
        string log;
        using (var s = Assembly.GetExecutingAssembly().GetManifestResourceStream("logpath"))
        using (var r = new StreamReader(s))
            log = r.ReadToEnd().Trim();
        File.AppendAllText(log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + Assembly.GetExecutingAssembly().Location
            + "\t" + string.Join(" ", args) + "\t" + Environment.CurrentDirectory + Environment.NewLine);
    }
}
