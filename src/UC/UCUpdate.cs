/*
 * Runs the download-and-apply update step as worker code and returns a list of error messages,
 * empty when the step succeeds. Executing chooses a path by InstallSort.CurrentServer: DownLoad
 * for the web server, which checks the server version against the version stored in the ini file,
 * or DownLoadNet5 for any other server type. Both paths record the new version in the ini file,
 * report 80 progress, delete the files mirrored under deleteFilesPath and then remove
 * APPDownloadPath. A failure adds a message, sets e.Result to "Abort" and returns before any
 * cleanup.
 */
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Master;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace ELDANOR.IR.Startup.UC
{
    /// <summary>
    /// 升级更新
    /// </summary>
    public partial class UCUpdate : UCUMaster
    {
        public UCUpdate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The Chinese and English texts are registered first, so the Language lookups below find
        /// these keys when they set the three labels.
        /// </summary>
        protected override void InitialLanguage()
        {
            base.InitialLanguage();
            LanguageHelper.AddLanguage("InstallPackageDownloading", "安装包下载中…", "Installation package downloading…");
            LanguageHelper.AddLanguage("ServerVersionInfoNotFound", "找不到服务器版本信息", "Server version info not found");
            LanguageHelper.AddLanguage("InstallationPackageDownload", "安装包下载", "Installation package download");
            LanguageHelper.AddLanguage("Downloading", "下载中…", "Downloading……");

            rtxRemark2.Text = LanguageHelper.Language("InstallationPackageDownload", "安装包下载");
            rtxRemark3.Text = LanguageHelper.Language("InstallPackageDownloading", "安装包下载中…");
            lblState.Text = LanguageHelper.Language("Downloading", "下载中…");
        }
        protected override List<string> Executing(DoWorkEventArgs e)
        {
            // WebServer goes through the version-checked DownLoad; any other server type uses
            // DownLoadNet5, which has no version check and no timing log.
            if (InstallSort.CurrentServer == ServerType.WebServer)
                return DownLoad(e);
            else
                return DownLoadNet5(e);
        }
        /// <summary>
        /// Rollback calls the same Btn_Click(this) as NextStepAction, so both actions do the same
        /// thing on this step.
        /// </summary>
        protected override void RollbackAction()
        {
            Btn_Click(this);
        }
        protected override void NextStepAction()
        {
            Btn_Click(this);
        }
        /// <summary>
        /// NetFramwork下载文件
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private List<string> DownLoad(System.ComponentModel.DoWorkEventArgs e)
        {
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();
            LogHelper.WriteLog(LanguageHelper.Language("StartUpload", "开始升级"));
            List<string> list = new List<string>();

            BlockQueueHelper.QueueWrite(LanguageHelper.Language("InstallPackageDownloading", "安装包下载中…"));

            // The server version is fetched as text; a null, empty or "0" reply counts as no
            // version and aborts before anything local is changed.
            string serverVer = ZipHelper.DownloadFile(UpdateHelper.verPath);
            if (string.IsNullOrEmpty(serverVer) || "0".Equals(serverVer.Trim()))
            {
                list.Add(LanguageHelper.Language("ServerVersionInfoNotFound", "找不到服务器版本信息"));
                e.Result = "Abort";
                return list;
            }
            // The local version comes from the ini file and falls back to "1010001" when none is
            // stored; both versions are trimmed before going to UpdateHelper.Update, whose
            // non-empty return is an error message.
            string appVer = IniHelper.IniSetReadValue(UpdateHelper.category, "Ver", "1010001", "Ver");
            string apiError = UpdateHelper.Update(serverVer.Trim(), appVer.Trim());

            if (!string.IsNullOrEmpty(apiError))
            {
                list.Add(LanguageHelper.Language("API", apiError));
                e.Result = "Abort";
                return list;
            }
            else
            {
                // The server version is written only after Update returns no error, so a failed
                // run leaves the old version recorded and the next run starts from it again.
                IniHelper.IniWriteValue(UpdateHelper.category, "Ver", serverVer, "Ver");
            }

            //deleteFilesPath
            bgwWork.ReportProgress(80);
            // Each file under deleteFilesPath names a file to remove: taking "DeleteFiles" out of
            // its full path gives the target, e.g. C:\App\DeleteFiles\bin\a.dll becomes
            // C:\App\\bin\a.dll. Replace removes every occurrence of that text in the path, and
            // targets that do not exist are skipped.
            if (Directory.Exists(UpdateHelper.deleteFilesPath))
            {
                try
                {
                    DirectoryInfo dyInfo = new DirectoryInfo(UpdateHelper.deleteFilesPath);
                    foreach (FileInfo feInfo in dyInfo.GetFiles(".", SearchOption.AllDirectories))
                    {
                        string currentfile = feInfo.FullName.Replace("DeleteFiles", "");
                        if (File.Exists(currentfile))
                        {
                            File.Delete(currentfile);
                            BlockQueueHelper.QueueWrite(LanguageHelper.Language("DeleteFile", "删除：{0}", Path.GetFileName(feInfo.FullName)));
                            LogHelper.WriteLogConfig("DeleteFile", "删除{0}", feInfo.FullName);
                        }
                    }
                    // The mirror folder is removed only after its file list has been used; any
                    // exception in this block is logged, ends the remaining deletions and does not
                    // abort the update.
                    if (Directory.Exists(UpdateHelper.deleteFilesPath))
                    {
                        Directory.Delete(UpdateHelper.deleteFilesPath, true);
                    }
                    UpdateHelper.KillEmptyDirectory(UpdateHelper.decompressionPath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("Exception", "{0}", ex.ToString());
                }
            }
            // This delete sits outside the try, so an error here leaves the method by exception
            // instead of being logged.
            if (Directory.Exists(UpdateHelper.APPDownloadPath))
            {
                Directory.Delete(UpdateHelper.APPDownloadPath, true);
            }
            LogHelper.WriteLog(LanguageHelper.Language("EndUpload", "结束升级，耗时：{0}秒", stopwatch.Elapsed.TotalSeconds));
            return list;
        }
        /// <summary>
        /// net5下载文件
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private List<string> DownLoadNet5(System.ComponentModel.DoWorkEventArgs e)
        {
            List<string> list = new List<string>();

            BlockQueueHelper.QueueWrite(LanguageHelper.Language("InstallPackageDownloading", "安装包下载中…"));

            // UpdateNet5Helper.Update does the whole download; a non-empty return is the error
            // message and is handled as in DownLoad.
            string apiError = UpdateNet5Helper.Update();
            if (!string.IsNullOrEmpty(apiError))
            {
                list.Add(LanguageHelper.Language("API", apiError));
                e.Result = "Abort";

                return list;
            }

            //deleteFilesPath
            bgwWork.ReportProgress(80);
            // The version comes from UseLoad()?.CurVersion; when UseLoad returns null, the ?.
            // makes the written value null.
            IniHelper.IniWriteValue(UpdateHelper.category, "Ver", UpdateNet5Helper.UseLoad()?.CurVersion.ToString(), "Ver");
            if (Directory.Exists(UpdateHelper.deleteFilesPath))
            {
                try
                {
                    DirectoryInfo dyInfo = new DirectoryInfo(UpdateHelper.deleteFilesPath);
                    foreach (FileInfo feInfo in dyInfo.GetFiles(".", SearchOption.AllDirectories))
                    {
                        string currentfile = feInfo.FullName.Replace("DeleteFiles", "");
                        if (File.Exists(currentfile))
                        {
                            File.Delete(currentfile);
                            BlockQueueHelper.QueueWrite(LanguageHelper.Language("DeleteFile", "删除：{0}", Path.GetFileName(feInfo.FullName)));
                            LogHelper.WriteLogConfig("DeleteFile", "删除{0}", feInfo.FullName);
                        }
                    }
                    if (Directory.Exists(UpdateHelper.deleteFilesPath))
                    {
                        Directory.Delete(UpdateHelper.deleteFilesPath, true);
                    }
                    UpdateHelper.KillEmptyDirectory(UpdateHelper.decompressionPath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("Exception", "{0}", ex.ToString());
                }
            }
            if (Directory.Exists(UpdateHelper.APPDownloadPath))
            {
                Directory.Delete(UpdateHelper.APPDownloadPath, true);
            }

            return list;
        }

    }
}
