/*
 * Gathers launcher decisions that depend on the install configuration and update settings: which
 * directory to use, whether this is a local or first install, and whether a newer version exists.
 * RunOperate ties the pieces together. It resolves the program path, builds an ELinkEntity and
 * passes it to DesktopShortcut when shortcuts are enabled, then adds or removes the
 * start-with-Windows entry. Icon helpers read the configured icon file under UpdateHelper.copyPath
 * and convert it through FileIconHelper.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using ELDANOR.IR.Startup.Models;

namespace ELDANOR.IR.Startup.Helpers
{
    class FormHelper
    {
        /// <summary>
        /// 没有路径时默认为启动器当前路径（启动器目录）
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }
        /// <summary>
        /// 优先获取存在Public路径下
        /// </summary>
        public static string RootDirectory
        {
            get
            {
                // Uses UpdateHelper.InitCustomPath when it is set and falls back to the launcher's
                // own directory.
                if (!string.IsNullOrEmpty(UpdateHelper.InitCustomPath))
                {
                    return UpdateHelper.InitCustomPath;
                }
                return BaseDirectory;
            }
        }
        /// <summary>
        /// 获取安装配置文件值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string InstallIni(string key)
        {
            return IniHelper.IniReadValue("Install", key, "Install");
        }
        /// <summary>
        /// 是否本地安装模式
        /// </summary>
        public static bool IsLocalInstall
        {
            get
            {
                // Any non-empty LocalInstall value counts as true, including "0" or "false".
                return !string.IsNullOrEmpty(InstallIni("LocalInstall"));
            }
        }
        /// <summary>
        /// 版本是否更新
        /// </summary>
        public static bool IsUpgrade
        {
            get
            {
                string onlineNo = "";
                // For the general web server the version comes from UpdateHelper.verPath, read as a
                // local file in local-install mode or downloaded otherwise; other servers use
                // CurVersion from UpdateNet5Helper.UseLoad.
                if (InstallSort.CurrentServer == ServerType.WebServer)
                {
                    if (IsLocalInstall)
                    {
                        // A missing local version file leaves onlineNo empty, which differs from
                        // any non-empty local version and so reports an upgrade.
                        if (File.Exists(UpdateHelper.verPath))
                        {
                            using (StreamReader sr = new StreamReader(UpdateHelper.verPath, Encoding.Default))
                            {
                                onlineNo = sr.ReadToEnd();
                            }
                        }
                    }
                    else onlineNo = ZipHelper.DownloadFile(UpdateHelper.verPath);
                }
                else
                {
                   UpgradeUseEntity entity = UpdateNet5Helper.UseLoad();
                    // A null entity leaves onlineNo null, and string Equals against null is false,
                    // so a failed load also reports an upgrade.
                    onlineNo = entity?.CurVersion.ToString();
                }
                // Any difference counts as an upgrade, including an older online version, because
                // the strings are compared exactly and case-sensitively with no version ordering.
                return !IniHelper.IniReadValue(UpdateHelper.category, "Ver", "Ver").Equals(onlineNo);
            }
        }
        /// <summary>
        /// 判断是否是第一次初始化安装
        /// </summary>
        public static bool IsFirstInstall
        {
            get
            {
                // An empty value means this is the first install.
                return string.IsNullOrEmpty(InstallIni("FirstIInstall"));
            }
        }


        /// <summary>
        /// 注册或更新开机自启动
        /// </summary>
        public static void RegistryApp(string fullName, string keyName, bool isAutoStart)
        {
            try
            {
                RegistryKey target = null;
                // Entries go under the current user's Run key, so only this user's sign-in is
                // affected.
                if (isAutoStart)
                {
                    // A missing executable leaves any existing entry as it is.
                    if (!File.Exists(fullName)) return;
                    target = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (target == null)
                    {
                        target = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    }
                    // The program is started with the -s argument appended; the path is quoted so
                    // that a folder with a space in its name stays one path.
                    target.SetValue(keyName, "\"" + fullName + "\" -s");
                    target.Close();
                }
                else
                {
                    target = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (target == null)
                    {
                        target = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    }
                    // With throwOnMissingValue set to false, removing an entry that was never
                    // added does nothing.
                    target.DeleteValue(keyName, false);
                    target.Close();
                }
            }
            catch (Exception ex)
            {
                // Registry errors are logged and not rethrown, so callers always continue.
                LogHelper.WriteLogByException(ex);
            }
        }
        /// <summary>
        /// 桌面快捷方式
        /// </summary>
        public static void DesktopShortcut(ELinkEntity entity)
        {
            if (entity == null) return;
            // An existing shortcut with this name is left as it is, so a new target, hotkey or
            // icon is not applied to it.
            if (File.Exists((Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + string.Format("{0}.lnk", entity.LnkName))))
            {
                return;
            }
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            string lnk = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + entity.LnkName + ".Lnk";
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)(shell.CreateShortcut(lnk));
            // The target is built as LnkPath\LnkTName.exe; LnkPath C:\App and LnkTName Client give
            // C:\App\Client.exe.
            shortcut.TargetPath = entity.LnkPath + "\\" + entity.LnkTName + ".exe";
            shortcut.WorkingDirectory = entity.LnkPath;
            shortcut.Hotkey = entity.LnkHotkey;
            // WindowStyle 1 opens the program in a normal window.
            shortcut.WindowStyle = 1;
            shortcut.Description = entity.LnkDescription;
            // Without an Icon setting the shortcut uses the target executable's own icon;
            // otherwise it points to the configured file under UpdateHelper.copyPath.
            if (string.IsNullOrEmpty(InstallIni("Icon")))
            {
                shortcut.IconLocation = shortcut.TargetPath;
            }
            else shortcut.IconLocation = UpdateHelper.copyPath + @"//" + InstallIni("Icon");
            // The names are saved to the Program section before the shortcut itself, so they are
            // recorded even if Save throws.
            IniHelper.IniWriteValue("Program", "LnkTName", entity.LnkTName);
            IniHelper.IniWriteValue("Program", "LnkName", entity.LnkName);
            shortcut.Save();
        }
        public static Icon InitIconImage()
        {
            // Returns null when no Icon is configured or the file is missing, so callers must
            // handle having no icon.
            if (string.IsNullOrEmpty(InstallIni("Icon")))
            {
                return null;
            }
            var file = UpdateHelper.copyPath + @"//" + InstallIni("Icon");
            if (!File.Exists(file)) return null;
            return FileIconHelper.GetIconEx(file);
        }
        public static Image InitLogoImage()
        {
            Icon ico = InitIconImage();
            if (ico == null)
            {
                return null;
            }
            return FileIconHelper.ConvertImage(ico);
        }
        public static void RunOperate(string location)
        {
            // Only the file name of location is kept and appended directly, so CustomPath must end
            // with a separator; D:\Apps\ and C:\x\Client.exe give D:\Apps\Client.exe.
            if (!string.IsNullOrEmpty(UpdateHelper.CustomPath))
            {
                location = UpdateHelper.CustomPath + System.IO.Path.GetFileName(location);
            }
            if (IniHelper.IniSetReadBoolValue("SetConfig", "DesktopShortcut", "false"))
            {
                // LnkTName is the file name without extension, such as Client for Client.exe;
                // LnkPath keeps its default of RootDirectory, and LnkName is derived from LnkTName
                // unless UpdateHelper.PEntity supplies one.
                ELinkEntity entity = new ELinkEntity()
                {
                    LnkDescription = UpdateHelper.ProgramName,
                    LnkHotkey = "Ctrl+Shift+X",
                    LnkTName = System.IO.Path.GetFileNameWithoutExtension(location),
                };
                if (!string.IsNullOrEmpty(UpdateHelper.PEntity?.LnkName))
                {
                    entity.LnkName = UpdateHelper.PEntity.LnkName;
                }
                DesktopShortcut(entity);
            }
            // Runs on every call, so turning PowerOnSelfStart off removes the Run entry named
            // after UpdateHelper.category.
            RegistryApp(location, UpdateHelper.category, IniHelper.IniSetReadBoolValue("SetConfig", "PowerOnSelfStart", "false"));
        }
    }
    /// <summary>
    /// Settings for one desktop shortcut; every string starts empty, and LnkPath takes the value of
    /// FormHelper.RootDirectory when the object is created.
    /// </summary>
    public class ELinkEntity
    {
        private string _LnkTName = "";
        /// <summary>
        /// 主要程序名
        /// </summary>
        public string LnkTName
        {
            get
            {
                return _LnkTName;
            }
            set
            {
                _LnkTName = value;
            }
        }
        private string _LnkName = "";
        /// <summary>
        /// 快捷方式文件名称
        /// </summary>
        public string LnkName
        {
            get
            {
                // Derived on first read from LnkTName with the dots removed, so My.App gives
                // MyApp; the result is then cached, and later changes to LnkTName do not change
                // it.
                if (string.IsNullOrEmpty(_LnkName))
                {
                    _LnkName = _LnkTName.Replace(".", "");
                }
                return _LnkName;
            }
            set { _LnkName = value; }
        }
        private string _LnkHotkey = "";
        /// <summary>
        /// 快捷键
        /// </summary>
        public string LnkHotkey
        {
            get
            {
                return _LnkHotkey;
            }
            set
            {
                _LnkHotkey = value;
            }
        }
        private string _LnkDescription = "";
        /// <summary>
        /// 桌面快捷方式注释文字
        /// </summary>
        public string LnkDescription
        {
            get
            {
                return _LnkDescription;
            }
            set
            {
                _LnkDescription = value;
            }
        }
        private string _LnkPath = FormHelper.RootDirectory;
        /// <summary>
        /// 快捷方式目标绝对路径
        /// </summary>
        public string LnkPath
        {
            get { return _LnkPath; }
            set { _LnkPath = value; }
        }
    }
}
