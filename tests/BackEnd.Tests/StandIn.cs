using System;
using System.Diagnostics;
using System.IO;

namespace BackEnd.Tests
{
    /// <summary>Starts the stand-in servers (the named modules) as a mono process and stops it by its id.</summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        readonly Process process;

        public StandIn(params string[] modules)
        {
            // as the programs' Main do under Mono: no Windows Forms context for the service calls
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            var exe = Path.Combine(Root, "stubs/Servers/bin/Debug/StandInServers.exe");
            process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {string.Join(" ", modules)}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("StandInServers ready")) { }
            if (line == null)
                throw new InvalidOperationException("stand-in servers did not start: " + string.Join(" ", modules));
        }

        public void Dispose()
        {
            try { Process.GetProcessById(process.Id).Kill(); process.WaitForExit(5000); } catch (Exception) { }
        }
    }
}
