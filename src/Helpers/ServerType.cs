namespace ELDANOR.IR.Startup.Helpers
{
    /// <summary>
    /// 伺服器類型
    /// </summary>
    public enum ServerType
    {
        /// <summary>
        /// 一般服務器
        /// </summary>
        WebServer = 1,
        /// <summary>
        /// ApiManager网关服务器
        /// </summary>
        Fur = 2,
    }
}
