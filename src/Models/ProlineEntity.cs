using System.Collections.Generic;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Models
{
    /// <summary>
    /// 軟體產品線資訊
    /// </summary>
    public class ProlineEntity
    {
        /// <summary>
        /// 伺服器類型
        /// 1：一般服務器
        /// 2：ApiManager网关服务器
        /// </summary>
        public ServerType ServerCategory { get; set; }

        /// <summary>
        /// 作业系统平台
        /// </summary>
        public List<PageType> Pages { get; set; }

        /// <summary>
        /// 产品类别
        /// 1：云端
        /// 2：智慧学堂
        /// 3：AI音助
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 辨识名称
        /// 1.HTML5课程编辑器(H5CourseEditor)
        /// 2.授课助理移动端安装应用快取目录(ipad)
        /// 3.授课助理移动端下载操作目录(tabletapp)
        /// 4.授课助理移动端更新操作目录(tabletupg)
        /// 5.智时代备份(rbackup)
        /// 6.智时代(rworktime)
        /// 7.智时代STB(rworktime_stb)
        /// 8.智时代备份STB(rbackup_stb)
        /// 9.同步教室玩嗨购物商城产品下线
        /// x.一般云端服务器(cloud_server)
        /// 15.智课教师APP(icourse)
        /// 16：专递课堂APP(sdkclient)
        /// 17：远程教室端(remotecls)
        /// </summary>
        public string ProlineName { get; set; }

        /// <summary>
        /// 应用程序可执行档名
        /// </summary>
        public string ExeName { get; set; }

        /// <summary>
        /// 升级时上传文件档名
        /// </summary>
        public string UploadExeName { get; set; }

        /// <summary>
        /// 快捷方式图示档名.ico
        /// </summary>
        public string LnkName { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProgramName { get; set; }

        /// <summary>
        /// 产品中英简称
        /// </summary>
        public string ProgramENName { get; set; }

        /// <summary>
        /// 服务器升级类别
        /// 修补：PATCH
        /// 需转档：NEED_CONVERT
        /// 完整目录档案：COMPLETE
        /// </summary>
        public UpdateCategory UpdateCategory { get; set; }


    }
}
