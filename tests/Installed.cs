using System.IO;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Tests
{
    /// <summary>Leaves an earlier install of the given version under a TempRoot.</summary>
    public static class Installed
    {
        public static void Write(TempRoot root, string version)
        {
            IniHelper.IniWriteValue("Install", "FirstIInstall", "0", "Install");
            IniHelper.IniWriteValue(UpdateHelper.category, "Ver", version, "Ver");
            UpdateHelper.CustomPath = root.Path;
            Client();
        }

        /// <summary>Puts the client program stand-in where the launcher installs it.</summary>
        public static void Client()
        {
            Directory.CreateDirectory(UpdateHelper.copyPath);
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "content/upgrade/IRProline/setup/app.rar/ELDANOR.IR.exe"), UpdateHelper.FullExeName, true);
        }
    }
}
