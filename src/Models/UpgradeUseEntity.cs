namespace ELDANOR.IR.Startup.Models
{
    /// <summary>
    /// 版本升级实体类
    /// </summary>
    public class UpgradeUseEntity
    {

        /// <summary>
        /// 当前版序顺位
        /// </summary>
        public int CurVersion { get; set; }

        public int MainVersion { get; set; }
        public int ChildVersion { get; set; }
        /// <summary>
        /// 修正版四码字串
        /// </summary>
        public string SubVersion
        {
            get
            {
                return this.ChildVersion.ToString().PadLeft(4, '0');
            }
        }

        /// <summary>
        /// 最后版序顺位
        /// </summary>
        public int LastVersion { get; set; }

        /// <summary>
        /// 下载升级档案路径
        /// </summary>
        public string License { get; set; }
    }
}
