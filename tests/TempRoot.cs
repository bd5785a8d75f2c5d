using System;
using System.IO;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Tests
{
    /// <summary>
    /// Points the launcher's install root (and so its INI and log files) at a new temporary folder
    /// and resets the launcher's static state; disposing stops the programs started from the folder
    /// and removes it.
    /// </summary>
    public sealed class TempRoot : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N")) + "/";

        public TempRoot(string category = "IRProline")
        {
            Directory.CreateDirectory(Path);
            UpdateHelper.InitCustomPath = Path;
            UpdateHelper.category = category;
            UpdateHelper.PEntity = null;
            UpdateNet5Helper.UseEntity = null;
            UpdateNet5Helper.RecordEntitys = null;
            InstallSort.CurrentServer = ServerType.WebServer;
            LanguageHelper.CurrentLanguage = "zh-CN";
        }

        public void Dispose()
        {
            // Pages of closed forms stay bound to the shared queue; unbind them so that later
            // tests' queue items reach only live pages.
            typeof(BlockQueueHelper).GetField("OnReadData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            UpdateHelper.InitCustomPath = "";
            foreach (var process in Directory.GetDirectories("/proc"))
            {
                try
                {
                    if (File.ReadAllText(process + "/cmdline").Contains(Path))
                    {
                        System.Diagnostics.Process.GetProcessById(int.Parse(System.IO.Path.GetFileName(process))).Kill();
                    }
                }
                catch (Exception) { }
            }
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
