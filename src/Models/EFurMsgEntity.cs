namespace ELDANOR.IR.Startup.Models
{
    /// <summary>
    /// 通用回应数据结构实体
    ///1：成功= 200
    ///2：失败= 201
    ///3：没权限= 202
    ///4：未登入= 204
    ///5：与其它设备登入=205
    ///6：令牌无效= 206
    ///7：权限失效=207
    ///8：没有互动课程=208
    ///9：互动课程未开始=209
    /// </summary>
    public class EFurMsgEntity
    {
        /// <summary>
        /// 执行结果：成功标记
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 执行结果：回应代码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 执行结果：回应讯息
        /// </summary>
        public object Message { get; set; }
        /// <summary>
        /// 执行结果：回应数据资料
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// 执行结果：额外增加回应资料
        /// </summary>
        public object Extras { get; set; }
        public object Timestamp { get; set; }

        /// <summary>
        /// 检验回应是否成功
        /// </summary>
        public bool CheckSuccess
        {
            get
            {
                if (this.Code == "200")
                {
                    return true;
                }
                return false;
            }
        }
    }
}
