/*
 * Installs and upgrades a client program from an update server. Path properties build local
 * folders and server addresses from the static category and the configured server URL. GetEntity
 * fetches the program manifest entry and caches it in PEntity. Update downloads the full package
 * and the numbered upgrade packages and extracts them into the program folder, choosing its
 * download strategy from PEntity. Version, license and content properties read local files, the
 * web server or UpdateNet5Helper, depending on InstallSort.CurrentServer and
 * FormHelper.IsLocalInstall, while the directory helpers copy, merge and prune extracted folders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Enums;
using ELDANOR.IR.Startup.Models;

namespace ELDANOR.IR.Startup.Helpers
{
    /// <summary>
    /// Every member is static, so category, PEntity, strLicense and InitCustomPath are shared by
    /// the whole process, and every path property reflects their values at the moment it is read.
    /// </summary>
    class UpdateHelper
    {
        /// <summary>
        /// 系统地址
        /// </summary>
        public static string SystemUrl
        {
            // Returns an empty string for a local install, so every server address below then
            // starts with its relative part, for example "/upgrade/{category}/ver.txt"; otherwise
            // the Url key of the Server section is read through IniSetReadValue with a default,
            // again on every access rather than once.
            get
            {
                if (!FormHelper.IsLocalInstall)
                {
                    return IniHelper.IniSetReadValue("Server", "Url", "http://updates.example/", "Server");    
                }
                return string.Empty;                
            }
        }

        /// <summary>
        /// 程序名称
        /// </summary>
        public static string ProgramName
        {
            get
            {
                // Delegates to ProgramExeName with the static category field, so the result
                // follows whatever category holds at the time of the call.
                return ProgramExeName.ProgramName(category);
            }
        }

        /// <summary>
        /// 程序自定义地址
        /// </summary>
        public static string InitCustomPath = "";

        /// <summary>
        /// 程序名称
        /// </summary>
        public static string ExeName
        {
            get
            {
                // Used with ".exe" appended in FullExeName and, without the extension, as the
                // process name RunProgram searches for.
                return ProgramExeName.ConvertExeName(category);
            }
        }

        /// <summary>
        /// 完整的EXE名称
        /// </summary>
        public static string FullExeName
        {
            get
            {
                // Example: with RootDirectory "C:\App", category "A" and ExeName "Client" this
                // yields "C:\App//A//Client.exe"; RunProgram uses it for both the existence check
                // and the start.
                return copyPath + "//" + ExeName + ".exe";
            }
        }

        /// <summary>
        /// 复制目录
        /// </summary>
        public static string copyPath
        {
            get
            {
                // Program folder for the current category; decompressionPath, deleteFilesPath and
                // FullExeName all build on it.
                return FormHelper.RootDirectory + "//" + category;
            }
        }

        /// <summary>
        /// 客户端自定义安装地址
        /// </summary>
        public static string CustomPath
        {
            get
            {
                // Reads CustomPath from the Program section on each access; the setter writes
                // straight back, so there is no in-memory copy to keep in sync.
                return IniHelper.IniReadValue("Program", "CustomPath");
            }
            set
            {
                IniHelper.IniWriteValue("Program", "CustomPath", value);
            }
        }

        /// <summary>
        /// 是否使用自定义地址
        /// </summary>
        public static bool IsCustomPath
        {
            get
            {
                // Stored as the text of bool.ToString(), that is "True" or "False", which is what
                // the setter below writes.
                return IniHelper.IniReadBoolValue("Program", "IsCustomPath");
            }
            set
            {
                IniHelper.IniWriteValue("Program", "IsCustomPath", value.ToString());
            }
        }

        public static bool IsAutoMachine
        {
            get
            {
                // Reads AutoMark from the Config section, with "false" passed as the default
                // value.
                return IniHelper.IniSetReadBoolValue("Config", "AutoMark", "false");
            }
        }

        /// <summary>
        /// 运行软件
        /// </summary>
        public static void RunProgram()
        {
            // When the executable is missing the method returns without starting anything or
            // showing a message.
            if (System.IO.File.Exists(FullExeName))
            {
                // Process names are matched without the .exe extension, which is why ExeName
                // rather than FullExeName is passed here.
                var ps = Process.GetProcessesByName(ExeName).ToList();
                // A new instance starts when none is running, or when ProgramIsMutex is off, in
                // which case a second copy can start beside a running one.
                if (ps.Count <= 0 || !IniHelper.ProgramIsMutex)
                {
                    // Disposing the Process object at the end of the using block only releases its
                    // handle; the started program keeps running.
                    using (Process process = new Process())//创建进程
                    {
                        // The working directory is the executable's own folder, so relative paths
                        // inside the started program resolve against its install folder.
                        process.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(FullExeName);
                        process.StartInfo.FileName = FullExeName;//设置进程文件
                        process.StartInfo.UseShellExecute = false;//禁用操作系统外壳程序来启动进程
                        process.StartInfo.CreateNoWindow = true;//不创建新窗口
                        process.StartInfo.RedirectStandardOutput = false;
                        process.StartInfo.RedirectStandardError = false;
                        // UseShellExecute must be false for any stream redirection; here only
                        // standard input is redirected, output and error are not.
                        process.StartInfo.RedirectStandardInput = true;
                        process.Start();//启动进程
                    }
                    return;
                }
                // Reached only when an instance is already running, so with the mutex setting on
                // the user gets a message instead of a second copy.
                if (IniHelper.ProgramIsMutex)
                {
                    MessageHelper.ELDANORMessageBox("ProgramAlreadyRunning", "程序已经在运行");
                }
            }
        }

        /// <summary>
        /// 解压目录
        /// </summary>
        public static string decompressionPath { get { return copyPath + "//"; } }

        /// <summary>
        /// 删除文件目录
        /// </summary>
        public static string deleteFilesPath { get { return copyPath + "//DeleteFiles"; } }

        /// <summary>
        /// 版本号文件地址(或整包的版本文件地址)
        /// </summary>
        public static string verPath { get { return string.Format("{0}/upgrade/{1}/ver.txt", SystemUrl, category); } }

        /// <summary>
        /// 主版本号文件地址(或整包的主版本文件地址)
        /// </summary>
        public static string MajorverPath { get { return string.Format("{0}/upgrade/{1}/mainVer.txt", SystemUrl, category); } }

        /// <summary>
        /// 子版本号文件地址(或整包的子版本文件地址)
        /// </summary>
        public static string SubverPath { get { return string.Format("{0}/upgrade/{1}/ver.txt", SystemUrl, category); } }

        /// <summary>
        /// 用户协议文件地址
        /// </summary>
        public static string agreementPath
        {
            // Web servers keep the agreement under upgrade/{category}/Agreement.txt; other server
            // types use {category}/ProlineAgreement.txt directly below SystemUrl.
            get
            {
                if (InstallSort.CurrentServer == ServerType.WebServer)
                {
                    return string.Format("{0}/upgrade/{1}/Agreement.txt", SystemUrl, category);
                }
                return string.Format("{0}/{1}/ProlineAgreement.txt", SystemUrl, category);
            }
        }

        /// <summary>
        /// 用户协议文件地址_英语
        /// </summary>
        public static string agreementENPath
        {
            // Same split as agreementPath with English file names; AgreementContent picks this one
            // when LanguageHelper.IsEnglish is true.
            get
            {
                if (InstallSort.CurrentServer == ServerType.WebServer)
                {
                    return string.Format("{0}/upgrade/{1}/AgreementEN.txt", SystemUrl, category);
                }

                return string.Format("{0}/{1}/ProlineAgreementEN.txt", SystemUrl, category);
            }
        }

        /// <summary>
        /// 用户协议文件地址_本地
        /// </summary>
        public static string agreementPathLocal { get { return FormHelper.RootDirectory + FormHelper.InstallIni("AgreementPath"); } }

        /// <summary>
        /// 更新内容_本地
        /// </summary>
        public static string UpdateContentPathLocal { get { return FormHelper.RootDirectory + FormHelper.InstallIni("UpdateContentPath"); } }

        /// <summary>
        /// 软件授权文件地址
        /// </summary>
        public static string licensePath { get { return string.Format("{0}/upgrade/{1}/License.txt", SystemUrl, category); } }

        /// <summary>
        /// 软件授权
        /// </summary>
        private static string strLicense = "";

        /// <summary>
        /// 获取应用清单路径
        /// </summary>
        public static string InitCategoryPath
        {
            // Primary manifest address used by GetEntity; FileExistsOnServer checks it first and
            // InitCategoryPathEx is the fallback.
            get
            {
                return string.Format("{0}/Resource/ProlineClient/ProlineClient.json", SystemUrl);
            }
        }

        /// <summary>
        /// 获取应用清单路径
        /// </summary>
        public static string InitCategoryPathEx
        {
            // Fallback manifest address directly under SystemUrl, downloaded by GetEntity when the
            // primary one does not return JSON-looking text.
            get
            {
                return string.Format("{0}/ProlineClient.json", SystemUrl);
            }
        }

        /// <summary>应用程序整包路径</summary>
        public static string appPath { get { return string.Format("{0}/upgrade/{1}/setup/app.rar", SystemUrl, category); } }

        /// <summary>更新包路径</summary>
        public static string upgradePath { get { return string.Format("{1}/upgrade/{2}/upgrade/{0}/upgrade.rar", "{0}", SystemUrl, category); } }

        /// <summary>
        /// download
        /// </summary>
        public static string APPDownloadPath
        {
            // Creates the download folder on every read when it is absent, so callers can append a
            // file name such as "app_rar" or "upgrade_rar_1020015" without preparing the folder
            // first.
            get
            {
                string file = FormHelper.RootDirectory + "\\download\\";
                if (!System.IO.Directory.Exists(file))
                {
                    System.IO.Directory.CreateDirectory(file);
                }
                return file;
            }
        }

        /// <summary>
        /// 授权验证
        /// </summary>
        /// <param name="license"></param>
        /// <returns></returns>
        public static bool LicenseCheck(string license)
        {
            // strLicense works as a cache only for web servers: it is filled on the first call,
            // and again on any later call while it is still null or empty, for instance after a
            // download returned nothing.
            if (InstallSort.CurrentServer == ServerType.WebServer)
            {
                if (string.IsNullOrEmpty(strLicense))
                {
                    // The installer ini value is the local source; for a non-local install it is
                    // replaced at once by the downloaded License.txt text, so the ini value counts
                    // only for local installs.
                    strLicense = FormHelper.InstallIni("LicenseContent");
                    if (!FormHelper.IsLocalInstall)
                    {
                        strLicense = ZipHelper.DownloadFile(licensePath);
                    }
                }
            }
            else
            {
                // Other server types re-read the license on every call; when UseEntity is null
                // strLicense becomes null and every check fails.
                strLicense = UpdateNet5Helper.UseEntity?.License;
            }

            // string.Equals is an exact ordinal match, so case, spaces or a trailing newline in
            // the stored text must match the input exactly; a null or empty input is always
            // rejected.
            if (!string.IsNullOrEmpty(license) && license.Equals(strLicense))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 用户协议
        /// </summary>
        public static string AgreementContent
        {
            get
            {
                // Returns an empty string when a local install has no agreement file; the file is
                // decoded with Encoding.Default, the system's default code page on .NET Framework.
                var result = "";
                //本地安装
                if (FormHelper.IsLocalInstall)
                {
                    if (System.IO.File.Exists(agreementPathLocal))
                    {
                        using (var sr = new System.IO.StreamReader(agreementPathLocal, System.Text.Encoding.Default))
                        {
                            result = sr.ReadToEnd();
                        }
                    }
                }
                else
                {
                    // Remote text comes from ZipHelper.DownloadFile, using the English file when
                    // the interface language is English.
                    result = ZipHelper.DownloadFile(LanguageHelper.IsEnglish ? agreementENPath : agreementPath);
                }
                return result;
            }
        }
        /// <summary>
        /// 更新内容
        /// </summary>
        public static string UpdateContent
        {
            get
            {
                // Only web servers read files here; other server types return
                // UpdateNet5Helper.UpdateContent as it is.
                var result = "";
                if (InstallSort.CurrentServer == ServerType.WebServer)
                {
                    //本地安装
                    if (FormHelper.IsLocalInstall)
                    {
                        if (System.IO.File.Exists(UpdateContentPathLocal))
                        {
                            using (var sr = new System.IO.StreamReader(UpdateContentPathLocal, System.Text.Encoding.Default))
                            {
                                result = sr.ReadToEnd();
                            }
                        }
                    }
                    else
                    {
                        // The Subver property is evaluated once and fills both {0} slots; for a
                        // remote install it downloads ver.txt first. Example: Subver "1020015"
                        // gives ".../upgrade/{category}/upgrade/1020015/1020015.txt".
                        result = ZipHelper.DownloadFile(string.Format("{1}/upgrade/{2}/upgrade/{0}/{0}.txt", Subver, SystemUrl, category));
                    }
                }
                else
                {
                    result = UpdateNet5Helper.UpdateContent;
                }

                return result;
            }
        }

        /// <summary>
        /// 获取主版本号（数据库）
        /// </summary>
        public static string MajorVer
        {
            get
            {
                string result = "";
                // Web servers read mainVer.txt, either as a local file or by download; a missing
                // local file leaves the result empty rather than null.
                if (InstallSort.CurrentServer == ServerType.WebServer)
                {
                    //本地安装
                    if (FormHelper.IsLocalInstall)
                    {
                        if (System.IO.File.Exists(MajorverPath))
                        {
                            using (var sr = new System.IO.StreamReader(MajorverPath, System.Text.Encoding.Default))
                            {
                                result = sr.ReadToEnd();
                            }
                        }
                    }
                    else
                    {
                        result = ZipHelper.DownloadFile(MajorverPath);
                    }
                }
                else
                {
                    // Other server types call UseLoad on every read; a null entity yields null,
                    // which callers must tell apart from the empty string the web-server branch
                    // can return.
                    var ent = UpdateNet5Helper.UseLoad();
                    if (ent == null)
                    {
                        return null;
                    }
                    return ent.MainVersion.ToString();
                }

                return result;
            }
        }

        /// <summary>
        /// 获取子版本号（版本号文件）
        /// </summary>
        public static string Subver
        {
            get
            {
                string result = "";
                // Same sources as MajorVer, but read from SubverPath, which builds the same
                // ver.txt address as verPath.
                if (InstallSort.CurrentServer == ServerType.WebServer)
                {
                    //本地安装
                    if (FormHelper.IsLocalInstall)
                    {
                        if (System.IO.File.Exists(SubverPath))
                        {
                            using (var sr = new System.IO.StreamReader(SubverPath, System.Text.Encoding.Default))
                            {
                                result = sr.ReadToEnd();
                            }
                        }
                    }
                    else
                    {
                        result = ZipHelper.DownloadFile(SubverPath);
                    }
                }
                else
                {
                    // Returns null when UseLoad yields no entity, otherwise that entity's
                    // SubVersion unchanged.
                    return UpdateNet5Helper.UseLoad()?.SubVersion;
                }

                return result;
            }
        }

        /// <summary>
        /// Manifest entry cached by GetEntity; once set, GetEntity returns it without contacting
        /// the server, and Update reads its UpdateCategory to pick a download strategy, treating
        /// null like ComPressType.
        /// </summary>
        public static ProlineEntity PEntity;

        /// <summary>
        /// Category folder name shared by every path property; while it is null, string.Format and
        /// concatenation put an empty segment in its place.
        /// </summary>
        public static string category;

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="_newVer"></param>
        /// <param name="_appVer"></param>
        public static string Update(string _newVer, string _appVer)
        {
            #region 版本号判断
            // Versions are seven-digit strings: the first three digits are the major version and
            // the next four the minor, so "1020015" is major 102, minor 15. The server version
            // must parse as an int, which excludes values beyond int range, and be at least seven
            // characters, or a message is returned; the result is empty on success and a
            // user-facing message otherwise.
            if (!int.TryParse(_newVer, out int result) || _newVer.Length < 7)
            {
                return LanguageHelper.Language("ServerVersionInfoNotFound", "找不到服务器版本信息");
            }

            if (!int.TryParse(_appVer, out result) || _appVer.Length < 7)
            {
                // An unreadable client version becomes minor 1 of the server's major, e.g. server
                // "1020015" turns it into "1020001", so packages 2 to 15 are applied below.
                _appVer = _newVer.Substring(0, 3) + "0001";
            }

            // Characters after the seventh are ignored, so "10200150" is read as major 102, minor
            // 15.
            int serVer = Convert.ToInt32(_newVer.Substring(0, 3));//服务器主版本号
            int appVer = Convert.ToInt32(_appVer.Substring(0, 3));//客户端主版本号
            int serMin = Convert.ToInt32(_newVer.Substring(3, 4));//服务器子版本号
            int appMin = Convert.ToInt32(_appVer.Substring(3, 4));//客户端子版本号
            #endregion

            //需要升级的主版本号
            int startmainver = serVer;//客户端主版本号与服务器一致
            // Both branches set the end to serVer and the start is serVer as well, so the loop
            // below runs exactly once with currentVer equal to the server major.
            int endmainver = 0;
            if (serVer >= appVer)
            {
                endmainver = serVer;//客户端主版本号与服务器一致
            }
            else
            {
                endmainver = serVer;
            }

            //升级时客户端应该需要升级的子版本号
            int endVer = appMin;
            //升级后服务器的当前版本
            int endSerVer = serMin;

            //循环需要升级的版本号
            for (int currentVer = startmainver; currentVer <= endmainver; currentVer++)
            {
                //第一次安装升级
                if ((FormHelper.IsFirstInstall || serVer != appVer))
                {
                    // The full package app.rar is installed first on a first install or whenever
                    // the majors differ in either direction, and the Install flag is written only
                    // after it extracted without error.
                    var stopwatch = new Stopwatch();//计时器
                    stopwatch.Start();
                    // Download and extraction share one failure message; the archive is saved as
                    // app_rar in the download folder and extracted over the program folder.
                    if (!ZipHelper.DownloadFile(appPath, APPDownloadPath + "app_rar") || !ZipHelper.DeCompress(APPDownloadPath + "app_rar", decompressionPath))
                    {
                        return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                    }
                    //记录已安装标记
                    IniHelper.IniWriteValue("Install", "FirstIInstall", "0", "Install");
                    // Called after every extraction in this method with the same prefix and the
                    // folder just extracted into, so any change to an extraction step should keep
                    // this call paired with it.
                    ZipHelper.SearchFile(decompressionPath, "ELDANOR_RAR_");
                    LogHelper.WriteLog($"{appPath}{LanguageHelper.Language("XXXTimes", "   耗时：{0}秒", stopwatch.Elapsed.TotalSeconds)}");
                }

                // Same major: a client ahead of the server gets endVer = serMin - 1, so only the
                // newest package is reapplied (client 20, server 15 fetches 15 only); equal minors
                // fetch nothing; a client behind, e.g. 12 against 15, fetches 13, 14 and 15.
                if (serVer == appVer)
                {
                    if (endVer > endSerVer)
                    {
                        endVer = serMin - 1;//客户端子版本号比服务器少一个版本号，避免版本文件（主版本缺失太大的情况）
                        endSerVer = serMin;
                    }
                }
                else
                {
                    // Different majors: packages start again from minor 1. Because currentVer is
                    // the server major here, the currentVer == appVer test cannot match and
                    // endSerVer becomes serMin, so minors 1 to serMin are applied.
                    endVer = 0;

                    if (currentVer == appVer)
                    {
                        //当前需要升级的版本应该是appminVer
                        endVer = appMin;
                    }

                    endSerVer = 9999;

                    if (currentVer == serVer)
                    {
                        //当前需要升级到的版本应该是服务器子版本号
                        endSerVer = serMin;
                    }

                }

                // Sequential mode, used when no manifest entry is cached or the entry asks for
                // ComPressType: each package is downloaded to the single file upgrade_rar and
                // extracted before the next one, so later versions overwrite earlier files in
                // order.
                if (PEntity == null || PEntity.UpdateCategory == UpdateCategory.ComPressType)
                {
                    var stopwatch = new Stopwatch();//计时器
                    stopwatch.Start();
                    //开始下载更新包
                    for (int currentVerMin = endVer + 1; currentVerMin <= endSerVer; currentVerMin++)
                    {
                        try
                        {
                            // upgradePath still holds a literal {0} from its own format pass; this
                            // second pass fills it with major plus a four-digit minor, e.g. 102
                            // and 16 give "1020016" and ".../upgrade/1020016/upgrade.rar". Braces
                            // in SystemUrl or category would break this second Format call.
                            string strpath = string.Format(upgradePath, currentVer.ToString() + currentVerMin.ToString().PadLeft(4, '0'));
                            // A failed download or extraction stops the whole update; packages
                            // already extracted in earlier iterations stay in place.
                            if (!ZipHelper.DownloadFile(strpath, APPDownloadPath + "upgrade_rar"))
                            {
                                return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                            }
                            else
                            {
                                if (!ZipHelper.DeCompress(APPDownloadPath + "upgrade_rar", decompressionPath))
                                {
                                    return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                                }

                                ZipHelper.SearchFile(decompressionPath, "ELDANOR_RAR_");
                                LogHelper.WriteLog(strpath);
                            }
                        }
                        catch (Exception e)
                        {
                            LogHelper.WriteLog(e.ToString());
                            // Any exception ends the update with the raw exception message as the
                            // result, after its full text has been logged.
                            return e.Message;
                        }
                    }
                    stopwatch.Stop();
                    LogHelper.WriteLog(LanguageHelper.Language("DownloadTimes", "更新包下载耗时：{0}秒", stopwatch.Elapsed.TotalSeconds));
                }
                else if (PEntity.UpdateCategory == UpdateCategory.MD_SX)
                {
                    // Parallel download, ordered extraction: one thread per package downloads to
                    // its own file upgrade_rar_{version}, then this thread extracts them in
                    // ascending version order so later packages still overwrite earlier ones.
                    List<Thread> threads = new List<Thread>();
                    // Written only by the worker threads through Interlocked.Exchange and read
                    // after every Join has returned, which makes those writes visible here.
                    var allTasksSuccessful = 1; // 1 表示成功, 0 表示失败, 初始设置为1,使用Interlocked确保线程安全

                    //开始下载更新包
                    var stopwatch = new Stopwatch();//计时器
                    stopwatch.Start();
                    for (int currentVerMin = endVer + 1; currentVerMin <= endSerVer; currentVerMin++)
                    {
                        // version, strPath and downloadPath are declared inside the loop body, so
                        // each lambda captures its own copies; declared outside the loop, threads
                        // would see later iterations' values.
                        string version = currentVer.ToString() + currentVerMin.ToString().PadLeft(4, '0');
                        string strPath = string.Format(upgradePath, version);
                        string downloadPath = APPDownloadPath + "upgrade_rar_" + version;

                        // 创建线程
                        Thread thread = new Thread(() =>
                        {
                            try
                            {
                                var threadStopwatch = new Stopwatch();//计时器
                                threadStopwatch.Start();
                                // A failed download only clears the flag; the thread still queues
                                // its progress message and logs its time.
                                if (!ZipHelper.DownloadFile(strPath, downloadPath))
                                {
                                    Interlocked.Exchange(ref allTasksSuccessful, 0);
                                }
                                // Progress text is queued from worker threads here, so QueueWrite
                                // is called concurrently.
                                Helpers.BlockQueueHelper.QueueWrite(LanguageHelper.Language("Extract", "抽取：{0}", version));
                                threadStopwatch.Stop();
                                var time = threadStopwatch.Elapsed.TotalSeconds;
                                LogHelper.WriteLog(strPath + LanguageHelper.Language("XXXTimes", "   耗时：{0}秒", time));
                            }
                            catch (Exception e)
                            {
                                LogHelper.WriteLog("{0}/ErrorMsg：" + e.ToString(), strPath);
                                Interlocked.Exchange(ref allTasksSuccessful, 0);
                            }
                        });

                        // 将线程添加到List中进行管理
                        threads.Add(thread);

                        // 启动线程
                        thread.Start();
                    }

                    // 等待所有线程完成
                    foreach (Thread thread in threads)
                    {
                        // Join blocks until every thread has ended; one thread is started per
                        // package in the range, with no upper limit.
                        thread.Join();
                    }

                    stopwatch.Stop();
                    LogHelper.WriteLog(LanguageHelper.Language("DownloadTimes", "更新包下载耗时：{0}秒", stopwatch.Elapsed.TotalSeconds));
                    // 检查是否所有下载任务都成功
                    if (allTasksSuccessful == 0)
                    {
                        // Any failed download aborts before extraction, so no package of this run
                        // is applied; the downloaded files stay in the download folder.
                        return LanguageHelper.Language("AbnormalDecompression", "下载异常");
                    }
                    else
                    {
                        //开始解压更新包
                        for (int currentVerMin = endVer + 1; currentVerMin <= endSerVer; currentVerMin++)
                        {
                            // Rebuilds the file name the download thread used for this version, so
                            // both loops must keep the same naming.
                            string version = currentVer.ToString() + currentVerMin.ToString().PadLeft(4, '0');
                            string downloadPath = APPDownloadPath + "upgrade_rar_" + version;
                            string dePath = decompressionPath;
                            try
                            {
                                var deStopwatch = new Stopwatch();//计时器
                                deStopwatch.Start();
                                LogHelper.WriteLogType("UpdateFile", version);
                                // Extraction stops at the first failing package; earlier packages
                                // of this run have already been applied.
                                if (!ZipHelper.DeCompress(downloadPath, dePath))
                                {
                                    return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                                }

                                ZipHelper.SearchFile(dePath, "ELDANOR_RAR_");
                                deStopwatch.Stop();
                                var time = deStopwatch.Elapsed.TotalSeconds;
                                LogHelper.WriteLog(LanguageHelper.Language("DeCompressTimes", "解压：{0}   耗时：{1}秒", version, time));
                            }
                            catch (Exception e)
                            {
                                LogHelper.WriteLog("{0}  ErrorMsg：" + e.ToString(), downloadPath);
                                return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                            }
                        }
                    }

                }
                else if (PEntity.UpdateCategory == UpdateCategory.AMD_SX)
                {
                    // Same flow as the thread-based mode, but downloads run as tasks using
                    // DownloadFileAsync; Task.Run unwraps the async lambda, so WaitAll waits for
                    // each whole download and not just its first await.
                    List<Task> threads = new List<Task>();
                    // Same success flag protocol: cleared with Interlocked.Exchange by any failing
                    // task and read only after WaitAll.
                    var allTasksSuccessful = 1;
                    //开始下载更新包
                    var stopwatch = new Stopwatch();//计时器
                    stopwatch.Start();
                    for (int currentVerMin = endVer + 1; currentVerMin <= endSerVer; currentVerMin++)
                    {
                        string version = currentVer.ToString() + currentVerMin.ToString().PadLeft(4, '0');
                        string strPath = string.Format(upgradePath, version);
                        string downloadPath = APPDownloadPath + "upgrade_rar_" + version;
                        // 创建任务
                        Task thread = Task.Run(async () =>
                        {
                            try
                            {
                                var taskStopwatch = new Stopwatch();//计时器
                                taskStopwatch.Start();
                                if (!await ZipHelper.DownloadFileAsync(strPath, downloadPath))
                                {
                                    Interlocked.Exchange(ref allTasksSuccessful, 0);
                                }
                                Helpers.BlockQueueHelper.QueueWrite(LanguageHelper.Language("Extract", "抽取：{0}", version));
                                taskStopwatch.Stop();
                                var time = taskStopwatch.Elapsed.TotalSeconds;
                                LogHelper.WriteLog(strPath + LanguageHelper.Language("XXXTimes", "   耗时：{0}秒", time));
                            }
                            catch (Exception e)
                            {
                                LogHelper.WriteLog("{0}/ErrorMsg：" + e.ToString(), strPath);
                                Interlocked.Exchange(ref allTasksSuccessful, 0);
                            }
                        });
                        // 将任务添加到List中进行管理
                        threads.Add(thread);
                    }
                    // 等待所有任务完成
                    Task.WaitAll(threads.ToArray());
                    stopwatch.Stop();
                    LogHelper.WriteLog(LanguageHelper.Language("DownloadTimes", "更新包下载耗时：{0}秒", stopwatch.Elapsed.TotalSeconds));
                    // Exceptions are caught inside each task, so WaitAll does not throw for them
                    // and failures surface only through the flag.
                    if (allTasksSuccessful == 0)
                    {
                        return LanguageHelper.Language("AbnormalDecompression", "下载异常");
                    }

                    //开始解压更新包
                    for (int currentVerMin = endVer + 1; currentVerMin <= endSerVer; currentVerMin++)
                    {
                        string version = currentVer.ToString() + currentVerMin.ToString().PadLeft(4, '0');
                        string downloadPath = APPDownloadPath + "upgrade_rar_" + version;
                        string dePath = decompressionPath;
                        try
                        {
                            var deStopwatch = new Stopwatch();//计时器
                            deStopwatch.Start();
                            LogHelper.WriteLogType("UpdateFile", version);
                            // Extraction runs in ascending minor order, as in the other modes, so
                            // newer files overwrite older ones.
                            if (!ZipHelper.DeCompress(downloadPath, dePath))
                            {
                                return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                            }

                            ZipHelper.SearchFile(dePath, "ELDANOR_RAR_");
                            LogHelper.WriteLog(LanguageHelper.Language("DeCompressTimes", "解压：{0}   耗时：{1}秒", version, deStopwatch.Elapsed.TotalSeconds));
                        }
                        catch (Exception e)
                        {
                            LogHelper.WriteLog("{0}  ErrorMsg：" + e.ToString(), downloadPath);
                            return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                        }
                    }
                }
                else if (PEntity.UpdateCategory == UpdateCategory.MD_MX_SC)
                {
                    // Download and extraction both run in parallel, each package into its own
                    // folder decompressionPath + version; those folders are then merged into the
                    // program folder one at a time in ascending version order, so a later
                    // version's file replaces an earlier one's.
                    List<Thread> threads = new List<Thread>();
                    var allTasksSuccessful = 1; // 1 表示成功, 0 表示失败, 初始设置为1,使用Interlocked确保线程安全
                    //开始下载更新包
                    var stopwatch = new Stopwatch();//计时器
                    stopwatch.Start();
                    for (int currentVerMin = endVer + 1; currentVerMin <= endSerVer; currentVerMin++)
                    {
                        string version = currentVer.ToString() + currentVerMin.ToString().PadLeft(4, '0');
                        string strPath = string.Format(upgradePath, version);
                        string downloadPath = APPDownloadPath + "upgrade_rar_" + version;
                        // Example: version "1020016" extracts to the program folder followed by
                        // "//1020016\"; the separate subfolder keeps concurrent extractions apart.
                        string dePath = decompressionPath + version + "\\";
                        // 创建线程
                        Thread thread = new Thread(() =>
                        {
                            try
                            {
                                var threadStopwatch = new Stopwatch();//计时器
                                threadStopwatch.Start();
                                if (!ZipHelper.DownloadFile(strPath, downloadPath))
                                {
                                    Interlocked.Exchange(ref allTasksSuccessful, 0);
                                }

                                Helpers.BlockQueueHelper.QueueWrite(LanguageHelper.Language("Extract", "抽取：{0}", version));
                                // Extraction is attempted even after a failed download; its
                                // failure also clears the flag, and SearchFile runs only after a
                                // successful extraction.
                                if (!ZipHelper.DeCompress(downloadPath, dePath))
                                {
                                    Interlocked.Exchange(ref allTasksSuccessful, 0);
                                }
                                else
                                {
                                    ZipHelper.SearchFile(dePath, "ELDANOR_RAR_");
                                }

                                threadStopwatch.Stop();
                                var time = threadStopwatch.Elapsed.TotalSeconds;
                                LogHelper.WriteLog(strPath + LanguageHelper.Language("XXXTimes", "   耗时：{0}秒", time));
                            }
                            catch (Exception e)
                            {
                                LogHelper.WriteLog("{0}/ErrorMsg：" + e.ToString(), strPath);
                                Interlocked.Exchange(ref allTasksSuccessful, 0);
                            }
                        });

                        // 将线程添加到List中进行管理
                        threads.Add(thread);

                        // 启动线程
                        thread.Start();
                    }

                    // 等待所有线程完成
                    foreach (Thread thread in threads)
                    {
                        thread.Join();
                    }

                    stopwatch.Stop();
                    LogHelper.WriteLog(LanguageHelper.Language("DownloadTimes", "更新包下载耗时：{0}秒", stopwatch.Elapsed.TotalSeconds));
                    // 检查是否所有下载任务都成功
                    if (allTasksSuccessful == 0)
                    {
                        // Aborting here leaves the per-version folders inside the program folder
                        // unmerged.
                        return LanguageHelper.Language("AbnormalDecompression", "下载异常");
                    }

                    //开始合并解压后的更新包
                    for (int currentVerMin = endVer + 1; currentVerMin <= endSerVer; currentVerMin++)
                    {
                        string version = currentVer.ToString() + currentVerMin.ToString().PadLeft(4, '0');
                        string dePath = decompressionPath + version + "\\";
                        try
                        {
                            var deStopwatch = new Stopwatch();//计时器
                            deStopwatch.Start();
                            // Moves every file from the version folder into the program folder,
                            // overwriting, and deletes each source file; the emptied folders are
                            // removed by the next call.
                            CopyDeleteDirectory(dePath, decompressionPath, true);
                            // Prunes empty folders anywhere below the program folder, not only
                            // those of the version just merged.
                            KillEmptyDirectory(decompressionPath);
                            deStopwatch.Stop();
                            var time = deStopwatch.Elapsed.TotalSeconds;
                            LogHelper.WriteLog(LanguageHelper.Language("DeCompressTimes", "解压：{0}   耗时：{1}秒", version, time));
                        }
                        catch (Exception e)
                        {
                            LogHelper.WriteLog("{0}  ErrorMsg：" + e.ToString(), dePath);
                            return LanguageHelper.Language("AbnormalDecompression", "解压异常");
                        }
                    }
                }
                else
                {
                    // An unknown UpdateCategory ends the update with an error, possibly after a
                    // full package has already been installed above.
                    return LanguageHelper.Language("UpdateCategoryError", "更新类别错误");
                }
            }

            // An empty string tells the caller the update succeeded.
            return "";
        }

        /// <summary>
        /// 复制目录
        /// </summary>
        /// <param name="srcPath">源目录</param>
        /// <param name="destPath">目标目录</param>
        public static void CopyDirectory(string srcPath, string destPath)
        {
            // Copies without deleting the source files.
            CopyDeleteDirectory(srcPath, destPath, false);
        }

        /// <summary>
        /// 复制目录(删除目录文件,解压配套使用)
        /// </summary>
        /// <param name="srcPath">源目录</param>
        /// <param name="destPath">目标目录</param>
        /// <param name="delete">删除原目录文件</param>
        public static void CopyDeleteDirectory(string srcPath, string destPath, bool delete)
        {
            try
            {
                // Creates destPath when needed, then walks only the top level of srcPath and
                // recurses into each subfolder, so the tree is copied depth first.
                if (!System.IO.Directory.Exists(destPath))
                {
                    System.IO.Directory.CreateDirectory(destPath);
                }
                string[] files = System.IO.Directory.GetFiles(srcPath, "*.*", System.IO.SearchOption.AllDirectories);

                var d = new System.IO.DirectoryInfo(srcPath);
                System.IO.FileSystemInfo[] fils = d.GetFileSystemInfos();


                foreach (System.IO.FileSystemInfo f in fils)
                {
                    // Subfolders are created in the target and copied recursively with the same
                    // delete flag; source folders are only emptied here, never removed.
                    if (f is System.IO.DirectoryInfo)            //判断是否文件夹
                    {
                        if (!System.IO.Directory.Exists(destPath + "\\" + f.Name))
                        {
                            System.IO.Directory.CreateDirectory(destPath + "\\" + f.Name);   //目标目录下不存在此文件夹即创建子文件夹
                        }
                        CopyDeleteDirectory(f.FullName, destPath + "\\" + f.Name, delete);    //递归调用复制子文件夹
                    }
                    else
                    {
                        Helpers.BlockQueueHelper.QueueWrite(LanguageHelper.Language("Extract", "抽取：{0}", System.IO.Path.GetFileName(f.FullName)));
                        // Overwrites a target file of the same name; a progress message with the
                        // file name is queued just before each copy.
                        System.IO.File.Copy(f.FullName, destPath + "\\" + f.Name, true);      //不是文件夹即复制文件，true表示可以覆盖同名文件
                        if (delete)
                        {
                            // With delete set, each file is removed right after its copy, so a
                            // failure midway leaves the moved files in destPath and the rest still
                            // in srcPath.
                            System.IO.File.Delete(f.FullName);      //要先删除文件再删除目录
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                LogHelper.WriteLog(exc.ToString());
                // Errors are logged and rethrown so callers such as Update see them; an exception
                // from a nested call is logged once at every recursion level it passes through.
                throw;
            }
        }


        /// <summary>
        /// 复制目录
        /// </summary>
        /// <param name="srcPath">源目录</param>
        /// <param name="destPath">目标目录</param>
        public static void ProcessCopy(string srcPath, string destPath)
        {
            // Runs xcopy in a hidden cmd.exe fed through standard input, then reads all output to
            // report copied files; unlike CopyDeleteDirectory, failures are only logged and never
            // reach the caller.
            using (Process process = new Process())//创建进程
            {
                try
                {
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardInput = true;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    // /s/e copies subfolders including empty ones and /y overwrites without
                    // asking; both paths pass through SafeCmdPath and are wrapped in quotes.
                    process.StandardInput.WriteLine(string.Format("xcopy /s/e \"{0}\" \"{1}\" /y", SafeCmdPath(srcPath), SafeCmdPath(destPath)));
                    // Sending exit makes cmd.exe end, which closes its output so the ReadToEnd
                    // call below can return.
                    process.StandardInput.WriteLine("exit");
                    string txtLog = process.StandardOutput.ReadToEnd();
                    foreach (string line in txtLog.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
                    {
                        // Output lines naming an existing file count as copied files and are
                        // reported as progress; other lines, such as the summary, are skipped.
                        if (System.IO.File.Exists(line))
                        {
                            Helpers.BlockQueueHelper.QueueWrite(LanguageHelper.Language("Copy", "复制：{0}", System.IO.Path.GetFileName(line)));
                        }
                    }
                    // The complete xcopy output is written to the Copy log.
                    LogHelper.WriteLog(LogHelper.LogPath, "Copy", txtLog, true);
                    return;
                }
                catch (System.Exception exc)
                {
                    LogHelper.WriteLog(exc.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        /// <param name="srcPath">目标目录</param>
        public static void ProcessDelete(string srcPath)
        {
            // Deletes srcPath with everything below it using rmdir /s/q in a hidden cmd.exe;
            // errors are logged and swallowed, so the caller cannot tell whether the folder is
            // gone.
            using (Process process = new Process())//创建进程
            {
                try
                {
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardInput = true;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    process.StandardInput.WriteLine(string.Format("rmdir /s/q \"{0}\"", SafeCmdPath(srcPath)));
                    process.StandardInput.WriteLine("exit");
                    // Reading to the end waits until cmd.exe has processed exit, so the method
                    // returns only after rmdir has run.
                    process.StandardOutput.ReadToEnd();
                    return;
                }
                catch (System.Exception exc)
                {
                    LogHelper.WriteLog(exc.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// 去除路径中不允许出现的引号及换行，防止命令注入
        /// </summary>
        /// <param name="path">路径</param>
        private static string SafeCmdPath(string path)
        {
            // Null or empty becomes an empty string, which the callers then place between quotes
            // as an empty argument.
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            // Only double quotes, carriage returns and line feeds are removed; every other
            // character passes through unchanged.
            return path.Replace("\"", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        /// <summary>
        /// 删除空目录（递归）
        /// </summary>
        /// <param name="path">路径</param>
        public static void KillEmptyDirectory(string path)
        {
            // Recurses first into subfolders that have subfolders, then deletes each child that
            // has become empty, so nested empty chains collapse bottom up: for a\b with nothing
            // else, b is deleted in the call on a and then a is deleted here. The folder passed in
            // is never deleted itself.
            System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(path);
            foreach (System.IO.DirectoryInfo dinfo in d.GetDirectories("*.*"))
            {
                if (dinfo.GetDirectories().Length > 0)
                {
                    KillEmptyDirectory(dinfo.FullName);
                }

                // Listed after the recursion, so the count reflects entries the recursion has just
                // removed.
                if (dinfo.GetFileSystemInfos().Count() == 0)
                {
                    LogHelper.WriteLogConfig("DeleteFile", "删除文件夹{0}", dinfo.FullName);
                    // DirectoryInfo.Delete without arguments removes only an empty folder.
                    dinfo.Delete();
                }
            }
        }

        /// <summary>
        /// Treats the address as present only when its downloaded text looks like a JSON object or
        /// array; blank text, text starting with the server's error-object prefix, anything else,
        /// and any exception all give false.
        /// </summary>
        private static bool FileExistsOnServer(string fileUrl)
        {
            try
            {
                string str = ZipHelper.DownloadFile(fileUrl);
                if (string.IsNullOrWhiteSpace(str))
                {
                    return false;
                }
                if (str.StartsWith("{\"type\":0,\"errorcode\":"))
                {
                    return false;
                }
                // Example: "[{...}]" and "{...}" pass, while an HTML page or plain text fails.
                if ((!str.StartsWith("{") || !str.EndsWith("}")) && (!str.StartsWith("[") || !str.EndsWith("]")))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLogByException(ex);
                return false;
            }
        }

        /// <summary>
        /// 程序客户端数据
        /// </summary>
        /// <returns></returns>
        public static ProlineEntity GetEntity(Form form)
        {
            // Later calls return the cached entry without any download; a call that ends with null
            // leaves nothing usable cached, so the next call asks the server again.
            if (PEntity != null)
            {
                return PEntity;
            }
            string pText = string.Empty;
            // When the primary manifest is present it is downloaded twice, once by the check and
            // once here.
            if (FileExistsOnServer(InitCategoryPath))
            {
                pText = ZipHelper.DownloadFile(InitCategoryPath);
            }
            else
            {
                pText = ZipHelper.DownloadFile(InitCategoryPathEx);
            }//从服务器获取清单

            JavaScriptSerializer s = new JavaScriptSerializer();

            // An empty download shows a message and returns null before any parsing.
            if (string.IsNullOrEmpty(pText))
            {
                MessageHelper.ELDANORMessageBox("InputCorrectSystemAddress", "请确保输入正确的系统访问地址");
                return null;
            }
            ProlineEntity p = null;
            try
            {
                // The manifest may be a list of entries or one entry; if the list parse throws,
                // the catch below retries the text as a single object.
                var ents = s.Deserialize<List<ProlineEntity>>(pText);
                if (ents != null && ents.Count > 0)
                {
                    // A single entry is taken without asking the user or reading the saved
                    // category.
                    if (ents.Count == 1)
                    {
                        //列表里只有一条数据
                        p = ents[0];
                    }
                    else
                    {
                        // This local category hides the static category field, which this method
                        // does not change.
                        string category = IniHelper.IniReadValue("Program", "Category");

                        if (string.IsNullOrEmpty(category))
                        {
                            // Maps each category to a display name in the interface language,
                            // falling back to ProlineName; a duplicate category keeps the last
                            // entry's name.
                            Dictionary<string, string> dic = new Dictionary<string, string>();
                            ents.ForEach(x =>
                            {
                                var name = LanguageHelper.IsEnglish ? x.ProgramENName : x.ProgramName;
                                if (string.IsNullOrEmpty(name))
                                {
                                    name = x.ProlineName;
                                }
                                dic[x.Category] = name;
                            });
                            Master.FChooseCategory fcc = new Master.FChooseCategory(dic);
                            // Cancelling shows a message and returns null; the finally block still
                            // runs but writes nothing because p is still null.
                            if (fcc.ShowDialog(form) != DialogResult.OK)
                            {
                                MessageHelper.ELDANORMessageBox("NotChooseProlineProgram", "未选择客户端程序");
                                return null;
                            }
                            // First throws if the dialog returns a category that none of the
                            // entries has.
                            p = ents.First(x => x.Category == fcc.Category);
                        }
                        else
                        {
                            // A saved category missing from the list leaves p null, so the method
                            // returns null without any message.
                            p = ents.FirstOrDefault(x => x.Category == category);
                        }
                    }
                }
                else
                {
                    // A null or empty list is retried as a single object.
                    p = s.Deserialize<ProlineEntity>(pText);
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLogByException(ex);
                // This fallback parse is not inside any try, so if it throws the exception leaves
                // GetEntity once the finally block has run.
                p = s.Deserialize<ProlineEntity>(pText);
            }
            finally
            {
                // Writes the chosen entry back to the Program section: its Category for later
                // calls, the upload executable name under ProgramName, and the program name in the
                // interface language under TitleProgramName, each falling back to "ELDANOR
                // Proline" when blank.
                if (p != null)
                {
                    string title = p.ProgramName;
                    if (LanguageHelper.IsEnglish)
                    {
                        title = p.ProgramENName;
                    }

                    if (string.IsNullOrWhiteSpace(title))
                    {
                        title = "ELDANOR Proline";
                    }

                    // This local ExeName hides the static ExeName property inside the block.
                    string ExeName = "ELDANOR Proline";
                    if (p != null && !string.IsNullOrEmpty(p.UploadExeName))
                    {
                        ExeName = p.UploadExeName;
                    }

                    IniHelper.IniWriteValue("Program", "Category", p.Category);
                    IniHelper.IniWriteValue("Program", "ProgramName", ExeName);
                    IniHelper.IniWriteValue("Program", "TitleProgramName", title);
                }
            }

            // Stored even when null, in which case the next call repeats the download.
            PEntity = p;
            return p;
        }
    }
}
