using System;

namespace ELDANOR.IR.Startup.Models
{
    /// <summary>
    /// 升级版序实体
    /// </summary>
    public class UpgradeRecordEntity
    {
        /// <summary>
        /// 顺位索引：主版序号+次版+修订版小数第一位数+修订版小数第二组合
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 主版
        /// </summary>
        public string MainVersion { get; set; }

        /// <summary>
        /// 次版+修订版号
        /// </summary>
        public string SubVersion { get; set; }

        /// <summary>
        /// 升级档案路径
        /// </summary>
        public string APPFilePath { get; set; }
        /// <summary>
        /// 下载升级档路径
        /// </summary>
        public string UpgradFilePath { get; set; }
        /// <summary>
        /// 升级档案说明
        /// </summary>
        public string Description { get; set; }

    }
}
