/*
 * Holds the relative paths of the upgrade service: current version info, the version history and
 * package download. WebHelper.UrlConvert joins each one to UpdateHelper.SystemUrl.
 */
using System.Runtime.InteropServices;

namespace ELDANOR.IR.Startup.Helpers
{
    /// <summary>
    /// 升级接口地址
    /// </summary>
    [ComVisible(true)]
    internal class APINet5BaseUrl
    {
        public static readonly string GetFormUseInfo = "/bsm/API/Base/Upgrade/Connector/UpgradeManageEvent/GetFormUseInfo";

        public static readonly string DownloadVer = "/bsm/API/Base/Upgrade/Connector/UpgradeManageEvent/DownloadVer";

        public static readonly string GetFormVersInfo = "/bsm/API/Base/Upgrade/Connector/UpgradeManageEvent/GetFormVersInfo";
    }
}
