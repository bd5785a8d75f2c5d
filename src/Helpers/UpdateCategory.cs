namespace ELDANOR.IR.Startup.Helpers
{
    /// <summary>
    /// 更新包下载与解压方式
    /// </summary>
    public enum UpdateCategory
    {
        /// <summary>
        /// 逐个下载并解压
        /// </summary>
        ComPressType,
        /// <summary>
        /// 多线程下载，顺序解压
        /// </summary>
        MD_SX,
        /// <summary>
        /// 异步任务下载，顺序解压
        /// </summary>
        AMD_SX,
        /// <summary>
        /// 多线程下载并解压到各自目录，再顺序合并
        /// </summary>
        MD_MX_SC,
    }
}
