/*
 * Writes log text files under Log/Update in UpdateHelper.copyPath, one file per log type and day,
 * by handing each entry to BlockQueueHelper, whose bound handler later appends it to its file. The
 * public write methods differ in whether they format arguments, skip while no update category is
 * set, or consult the WriteLogConfig INI file to decide whether to write. Also offers file helpers
 * that pick a free "name(n).ext" path, move files, and report sizes.
 */
using System;
using System.IO;

namespace ELDANOR.IR.Startup.Helpers
{
    /// <summary>
    /// 日志帮助
    /// </summary>
    class LogHelper
    {
        /// <summary>
        /// 日志 - HR - 路径
        /// </summary>
        public static string LogPath
        {
            get
            {
                // Rebuilt on every access from copyPath; the log type folder is appended directly
                // after it.
                return UpdateHelper.copyPath + @"//Log//Update//";
            }
        }

        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="strLogType"></param>
        /// <param name="strContent"></param>
        /// <param name="args"></param>
        public static void WriteLog(string content, params object[] args)
        {
            // An empty type makes the handler write into LogPath itself rather than a subfolder.
            WriteLogType("", content, args);
        }

        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="strLogType"></param>
        /// <param name="strContent"></param>
        /// <param name="args"></param>
        public static void WriteLogType(string strLogType, string content, params object[] args)
        {
            //格式化
            if (args != null && args.Length > 0)
            {
                content = string.Format(content, args);
            }

            // Entries are dropped while UpdateHelper.category is still empty, after formatting has
            // already run.
            if (string.IsNullOrEmpty(UpdateHelper.category))
            {
                return;
            }
            //写日志
            WriteLog(LogPath, strLogType, content, true);
        }

        /// <summary>
        /// 根据配置写入，写日志流程
        /// </summary>
        /// <param name="strLogType"></param>
        /// <param name="content"></param>
        /// <param name="args"></param>
        public static void WriteLogConfig(string strLogType, string content, params object[] args)
        {
            //格式化
            if (args != null && args.Length > 0)
            {
                // After formatting, the entry is written only when [WriteLog] has no value for
                // this type in WriteLogConfig.ini; any non-empty value, even "false", turns that
                // type off.
                content = string.Format(content, args);
            }

            //写日志
            WriteLog(LogPath, strLogType, content, string.IsNullOrEmpty(IniHelper.IniReadValue("WriteLog", strLogType, "WriteLogConfig")));
        }

        /// <summary>
        /// 异常日志
        /// </summary>
        /// <param name="ex">异常实体</param>
        public static void WriteLogByException(Exception ex)
        {
            // Exception entries skip the category check and always go to the "Exception"
            // subfolder.
            WriteLog(LogPath, "Exception", ex.ToString(), true);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="strPath">路径</param>
        /// <param name="strLogType">日志类型</param>
        /// <param name="strContent">日志内容</param>
        /// <param name="blIsWrite">是否写日志</param>
        public static void WriteLog(string strPath, string strLogType, string strContent, bool blIsWrite)
        {
            //绑定事件
            BlockQueueHelper.BindWriteLogAction(BlockQueueHelper_OnWriteLogData);
            //加入事件队列
            BlockQueueHelper.QueueWriteLog(new LogEntity { Path = strPath, LogType = strLogType, Content = strContent, IsWrite = blIsWrite });
        }

        /// <summary>
        /// 写日志事件处理
        /// </summary>
        /// <param name="obj"></param>
        private static void BlockQueueHelper_OnWriteLogData(object obj)
        {
            // Runs as the queue's handler with each queued LogEntity.
            if (obj != null)
            {
                LogEntity entity = (LogEntity)obj;
                // Entries with IsWrite false are taken off the queue but not written.
                if (entity != null && entity.IsWrite)
                {
                    // LogType already ends in a backslash from its setter, e.g. Path +
                    // "Exception\" gives a subfolder, and the file name follows as yyyyMMdd.log.
                    string strFilePath = entity.Path + entity.LogType;
                    if (!Directory.Exists(strFilePath))
                        Directory.CreateDirectory(strFilePath);
                    strFilePath = strFilePath + DateTime.Now.ToString("yyyyMMdd") + ".log";
                    //大于10M新建文件
                    strFilePath = FileReName(strFilePath, 10240);
                    // FileReName with 10240 KB moves writing to name(1).log once the day's file
                    // passes 10 MB, then name(2).log, and so on.
                    using (StreamWriter writer = File.AppendText(strFilePath))
                    {
                        // The timestamp is followed directly by the content, and a cut-off line
                        // separates entries.
                        writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff") + entity.Content);
                        writer.WriteLine("----------- cut-off line -----------");
                    }
                }
            }
        }

        /// <summary>
        /// 文件重命名
        /// </summary>
        /// <param name="ReNameFilePath"></param>
        /// <returns></returns>
        public static string FileReName(string ReNameFilePath)
        {
            return FileReName(ReNameFilePath, 0);
        }

        /// <summary>
        /// 文件重命名
        /// </summary>
        /// <param name="ReNameFilePath"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string FileReName(string ReNameFilePath, int size)
        {
            // Example with size 0: if a.log exists the result is a(1).log, and if that exists too,
            // a(2).log; each candidate is built from the original name, not the previous
            // candidate.
            string strFile = ReNameFilePath;
            int intReNameCount = 1;
            bool blIsReName = File.Exists(strFile);
            // With a size limit, an existing file is kept unless it is larger than size kilobytes.
            if (size > 0)
                blIsReName = blIsReName && FileSizeByKB(strFile) > size;

            while (blIsReName)
            {
                // Candidates are always rebuilt from the original path's folder, name and
                // extension with a backslash separator.
                strFile = Path.GetDirectoryName(ReNameFilePath);
                strFile = strFile + "\\" + Path.GetFileNameWithoutExtension(ReNameFilePath);
                strFile = strFile + "(" + intReNameCount.ToString() + ")";
                strFile += Path.GetExtension(ReNameFilePath);

                intReNameCount += 1;
                if (size > 0)
                    blIsReName = File.Exists(strFile) && FileSizeByKB(strFile) > size;
                else
                    blIsReName = File.Exists(strFile);
            }

            return strFile;
        }

        /// <summary>
        /// 移动文件到指定文件夹
        /// </summary>
        /// <param name="localAddress">移动原文件地址</param>
        /// <param name="destFold">移动目的文件夹地址</param>
        public static void MoveFileToFold(string localAddress, string destFold)
        {
            try
            {
                // Used only for the Name of the source file.
                DirectoryInfo root = new DirectoryInfo(localAddress);

                if (!Directory.Exists(destFold))
                {
                    Directory.CreateDirectory(destFold);
                }
                // destFold is joined by plain concatenation, so it has to end with a separator.
                string dest = destFold + root.Name;
                if (File.Exists(dest))
                {
                    // A name clash picks the next free "(n)" name in the destination folder.
                    dest = LogHelper.FileReName(destFold + Path.GetFileName(localAddress));
                }
                File.Move(localAddress, dest);
                // After the move the source path is gone; File.Delete does not throw for a file
                // that does not exist.
                File.Delete(localAddress);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user, not rethrown.
                WriteLogByException(ex);
                MessageHelper.ELDANORMessageBox("MoveFileExceptionXXX", "移动文件异常{0}", ex.ToString());
            }
        }

        #region 获得文件大小
        /// <summary>
        /// 获得文件大小
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public static long FileSizeByM(string _file)
        {
            // Integer division truncates, e.g. 1.9 MB reports 1.
            return FileSizeBybytes(_file) / 1048576;
        }

        /// <summary>
        /// 获得文件大小
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public static long FileSizeByKB(string _file)
        {
            return FileSizeBybytes(_file) / 1024;
        }

        /// <summary>
        /// 获得文件大小
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public static long FileSizeBybytes(string _file)
        {
            // A missing file reports a size of 0, so size checks treat it as empty.
            long blockSize = 0;
            if (File.Exists(_file))
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(_file);
                blockSize = fileInfo.Length;
            }

            return blockSize;
        }
        #endregion

        /// <summary>
        /// 写日志 - 参数
        /// </summary>
        private class LogEntity
        {
            public string Path { get; set; }

            /// <summary>
            /// The setter stores a non-empty type with a trailing backslash and a null or empty one
            /// as "", so Path + LogType forms a folder path either way.
            /// </summary>
            private string _logType = "";
            public string LogType
            {
                get
                {
                    return _logType;
                }
                set
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        _logType = "";
                    }
                    else
                    {
                        _logType = value + "\\";
                    }
                }
            }

            public bool IsWrite { get; set; }

            public string Content { get; set; }
        }
    }
}
