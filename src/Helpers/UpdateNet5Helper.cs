/*
 * Asks the upgrade service for the server's current version and its version history, and caches
 * both in static fields. It uses them to show pending change notes and to download and unpack each
 * package up to the current version. UseLoad and RecordLoad fetch lazily: a null field triggers a
 * request, and a failed request leaves it null, so the next call tries again. The history request
 * depends on UseLoad for its version range. Update drives Download, which unpacks the packages
 * through ZipHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using ELDANOR.IR.Startup.Models;

namespace ELDANOR.IR.Startup.Helpers
{
    /// <summary>
    /// .net5的升级助手
    /// </summary>
    public class UpdateNet5Helper
    {
        /// <summary>
        /// Null until GetHistoryVers succeeds. Because the field is public, assigning it from
        /// outside means the request is skipped.
        /// </summary>
        public static List<UpgradeRecordEntity> RecordEntitys;

        public static UpgradeUseEntity UseEntity;

        public static UpgradeUseEntity UseLoad()
        {
            if (UseEntity == null)
            {
                GetCurrentVer();
            }
            return UseEntity;
        }

        public static List<UpgradeRecordEntity> RecordLoad()
        {
            if (RecordEntitys == null)
            {
                GetHistoryVers();
            }
            return RecordEntitys;
        }

        /// <summary>
        /// 升级提示的显示
        /// </summary>
        public static string UpdateContent
        {
            get
            {
                // The installed version is read from the ini and defaults to 1000001 when it is
                // missing or not an integer.
                var _appVer = IniHelper.IniSetReadValue(UpdateHelper.category, "Ver", "1000001", "Ver");
                if (!int.TryParse(_appVer, out _))
                {
                    _appVer = "1000001";
                }
                var sb = new StringBuilder();
                // Only records newer than the installed version count. With 1000003 installed and
                // records 1000002, 1000004 and 1000005, the last two descriptions are appended
                // with no separator.
                var list = RecordLoad()?.Where(x => Convert.ToInt32(x.Version) > Convert.ToInt32(_appVer));
                if (list != null)
                    foreach (var item in list)
                    {
                        if (item.Description != null)
                            sb.Append(item.Description);
                    }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Get当前版本信息
        /// </summary>
        private static void GetCurrentVer()
        {
            try
            {
                var jsonSerializer = new JavaScriptSerializer();
                // This is a GET because the body is empty; the category goes in the type query
                // parameter.
                var response = WebHelper.HttpWebRequest(WebHelper.UrlConvert(UpdateHelper.SystemUrl, APINet5BaseUrl.GetFormUseInfo) + $"?type={UpdateHelper.category}", "", "", "");
                
                var result = jsonSerializer.Deserialize<EFurMsgEntity>(response);
                if (result.CheckSuccess && result.Data != null)
                {
                    // Data is serialized back to JSON and read again, which turns the untyped
                    // payload into the typed entity.
                    UseEntity = jsonSerializer.Deserialize<UpgradeUseEntity>(jsonSerializer.Serialize(result.Data));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// Get历史升级信息
        /// </summary>
        private static void GetHistoryVers()
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append(WebHelper.UrlConvert(UpdateHelper.SystemUrl, APINet5BaseUrl.GetFormVersInfo));
                sb.Append("?type=" + UpdateHelper.category);
                // On a first install the range starts at main version 100, sub version 0.
                // Otherwise it comes from the current-version info, which is loaded first if
                // needed.
                sb.Append("&mainVersion=" + (!FormHelper.IsFirstInstall ? UseLoad()?.MainVersion : 100));
                sb.Append("&subVersion=" + (!FormHelper.IsFirstInstall ? UseLoad()?.ChildVersion : 0));

                string json = WebHelper.HttpWebRequest(sb.ToString(), "", "", "");

                var serializer = new JavaScriptSerializer();
                var result = serializer.Deserialize<EFurMsgEntity>(json);
                if (result.CheckSuccess && result.Data != null)
                {
                    RecordEntitys = serializer.Deserialize<List<UpgradeRecordEntity>>(serializer.Serialize(result.Data));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// 下载软件
        /// </summary>
        public static bool Download(string path, string fileName)
        {
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    string url = WebHelper.UrlConvert(UpdateHelper.SystemUrl, APINet5BaseUrl.DownloadVer) + $"?filePath={path}";
                    // The target path is plain concatenation, so APPDownloadPath needs a trailing
                    // separator. Each package reuses the same file name and overwrites it.
                    client.DownloadFile(new Uri(url), UpdateHelper.APPDownloadPath + fileName);
                }

                if (!ZipHelper.DeCompress(UpdateHelper.APPDownloadPath + fileName, UpdateHelper.decompressionPath))
                {
                    return false;
                }
                // Unpacking the outer archive can leave nested ELDANOR_RAR_ archives, which
                // SearchFile extracts in place.
                ZipHelper.SearchFile(UpdateHelper.decompressionPath, "ELDANOR_RAR_");
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 版本升级
        /// </summary>
        /// <returns></returns>
        public static string Update()
        {
            var curVer = UseLoad()?.CurVersion.ToString();
            var preVer = IniHelper.IniSetReadValue(UpdateHelper.category, "Ver", "1000001", "Ver");
            // && binds tighter than ||, so this reads as (both versions parse and differ) or first
            // install. If the current-version info is missing, curVer is null and only the
            // first-install flag can start the update.
            if (int.TryParse(curVer, out int curValue) && int.TryParse(preVer, out int preValue) && curValue != preValue || FormHelper.IsFirstInstall)
            {
                if (UseLoad() == null || RecordLoad() == null)
                {
                    return LanguageHelper.Language("ServerVersionInfoNotFound", "找不到服务器版本信息");
                }
                // Every record up to and including the server's current version is applied, in
                // list order, not only the ones newer than the installed version.
                foreach (var item in RecordLoad().Where(x => Convert.ToInt32(x.Version) <= Convert.ToInt32(UseLoad().CurVersion)))
                {
                    if (!string.IsNullOrEmpty(item.APPFilePath))
                    {
                        if (!Download(item.APPFilePath, "app_rar"))
                        {
                            return LanguageHelper.Language("AbnormalDecompression", "下载异常");
                        }
                        // The first-install flag is cleared only after an application package has
                        // been unpacked.
                        IniHelper.IniWriteValue("Install", "FirstIInstall", "0", "Install");
                        LogHelper.WriteLog(item.APPFilePath);
                    }
                    if (!string.IsNullOrEmpty(item.UpgradFilePath))
                    {
                        if (!Download(item.UpgradFilePath, "upgrade_rar"))
                        {
                            return LanguageHelper.Language("AbnormalDecompression", "下载异常");
                        }
                        LogHelper.WriteLog(item.UpgradFilePath);
                    }
                }
            }
            return "";
        }
    }
    
}
