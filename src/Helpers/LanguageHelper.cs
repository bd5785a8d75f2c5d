/*
 * Provides two-language message lookup: a static dictionary maps message codes to Simplified
 * Chinese and English text and is filled on first use, and the current language is read from the
 * INI file or else the thread culture. Language swaps a caller's fallback text for the dictionary
 * text when the language is exactly zh-CN or en-US, passes the result through RegexChinese, and
 * then formats arguments into it. Under English, RegexChinese replaces any text that still
 * contains Chinese characters with a generic translation-error message.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;

namespace ELDANOR.IR.Startup.Helpers
{
    internal class LanguageHelper
    {
        /// <summary>
        /// Cached language name; stays empty until the first read of CurrentLanguage.
        /// </summary>
        private static string _CurrentLanguage;

        public static string CurrentLanguage
        {
            get
            {
                // An empty cache is refilled from [Language] CurrentLanguage in the default INI
                // file, or from the thread culture name such as "en-US" when that is empty too;
                // the setter changes only the cache, not the file.
                if (string.IsNullOrEmpty(_CurrentLanguage))
                {
                    _CurrentLanguage = IniHelper.IniReadValue("Language", "CurrentLanguage");
                    if (string.IsNullOrEmpty(_CurrentLanguage))
                    {
                        _CurrentLanguage = Thread.CurrentThread.CurrentCulture.Name;
                    }
                }
                return _CurrentLanguage;
            }
            set
            {
                _CurrentLanguage = value;
            }
        }

        /// <summary>
        /// 当前语音是否是简体中文
        /// </summary>
        public static bool IsChineseSimple
        {
            get
            {
                // Exact match, so a culture such as "zh-TW" or "en-GB" counts as neither language
                // and Language keeps the caller's fallback text.
                return CurrentLanguage == "zh-CN";
            }
        }

        /// <summary>
        /// 当前语音是否是英文
        /// </summary>
        public static bool IsEnglish
        {
            get
            {
                return CurrentLanguage == "en-US";
            }
        }

        /// <summary>
        /// 语言转换
        /// </summary>
        /// <param name="msgCode">信息编号</param>
        /// <param name="msg">默认信息</param>
        /// <param name="args">格式化参数</param>
        /// <returns></returns>
        public static string Language(string msgCode, string msg, params object[] args)
        {
            // Each call makes sure the dictionary is filled before the lookup.
            Init();
            // An unknown code leaves the caller's msg unchanged.
            if (dicLanguage.ContainsKey(msgCode))
            {
                if (IsChineseSimple)
                {
                    msg = dicLanguage[msgCode].ChineseSimple;
                }
                else if (IsEnglish)
                {
                    msg = dicLanguage[msgCode].English;
                }
            }

            // "Language" is the tag appended when the text is replaced, e.g. an untranslated
            // Chinese msg under English becomes the TranslationAbnormality text followed by
            // 【Language】.
            msg = RegexChinese(msg, "Language");

            // Formatting comes after the check, so Chinese text inside args is not caught; a
            // replaced message has no placeholders, so args then have no effect.
            if (args != null && args.Length > 0)
            {
                msg = string.Format(msg, args);
            }

            return msg;
        }

        /// <summary>
        /// 正则匹配【翻译不完整】
        /// </summary>
        /// <param name="message"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string RegexChinese(string message, params object[] args)
        {
            // The character range 一 to 龥 covers the common CJK ideographs; because . does not
            // match a newline, text containing an inner line break does not match.
            var rg = new Regex("^.*[一-龥]+.*$");

            // Only English mode replaces text; Chinese or other languages keep the message as is.
            if (rg.IsMatch(message) && IsEnglish)
            {
                Init();
                message = dicLanguage["TranslationAbnormality"].English;
                if (args.Length > 0)
                {
                    // Example: args "a" and "b" append 【a,b】 to the generic message.
                    message += "【" + string.Join(",", args) + "】";
                }
            }

            return message;
        }

        /// <summary>
        /// Keyed by message code; filled by Init and by AddLanguage.
        /// </summary>
        private static readonly Dictionary<string, LanguageEntity> dicLanguage = new Dictionary<string, LanguageEntity>();

        /// <summary>
        /// 添加实体
        /// </summary>
        public static void AddLanguage(string code, string chinese, string english)
        {
            // A duplicate code is ignored, so the first registration of a code wins.
            if (!dicLanguage.ContainsKey(code))
            {
                LanguageEntity entity = new LanguageEntity(code, chinese, english);
                dicLanguage.Add(code, entity);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private static void Init()
        {
            // The early return needs both sentinel codes present, so entries added through
            // AddLanguage beforehand do not stop the built-in set from loading.
            if (dicLanguage.Count > 0 && dicLanguage.ContainsKey("NextStep") && dicLanguage.ContainsKey("ELDANORProgramName"))
            {
                return;
            }

            //应用程序
            AddLanguage("ELDANORProgramName", "ELDANOR 自动化采集客户端", "ELDANOR Automatic collection client");
            AddLanguage("AutoProgramName", "自动化采集客户端", "Automatic collection client");
            AddLanguage("ELDANORProline", "ELDANOR Proline", "ELDANOR Proline");
            AddLanguage("MTProgramName", "MT采集客户端", "MT collection client");
            AddLanguage("ELDANORProlineCaption", "ELDANOR 提示", "ELDANOR Caption");
            // RegexChinese reads this entry's English text, so it has to stay registered.
            AddLanguage("TranslationAbnormality", "系统消息翻译异常，请联系管理员处理", "System message translation exception, please contact the admin");

            //提示信息
            AddLanguage("ExitXXXProgram", "您确定要退出 {0} 程序吗？", "Are you sure you want to exit the {0} program?");
            AddLanguage("Extract", "抽取：{0}", "Extract：{0}");
            AddLanguage("Compress", "压缩：{0}", "Compress：{0}");
            AddLanguage("AbnormalDecompression", "解压异常", "Decompression error");

            AddLanguage("Copy", "复制：{0}", "Copy：{0}");

            //功能
            AddLanguage("SystemSettings", "系统设置", "System settings");
            AddLanguage("OK", "确定", "OK");
            AddLanguage("Cancel", "取消", "Cancel");
            AddLanguage("Abnormal", "异常", "Abnormal");

            AddLanguage("Add", "添加", "Add");
            AddLanguage("Delete", "删除", "Delete");
            AddLanguage("Accept", "接受", "Accept");
            AddLanguage("AcceptXXX", "接受{0}{1}{2}", "Accept{0}{1}{2}");

            AddLanguage("NextStep", "下一步", "Next Step");
            AddLanguage("BackStep", "上一步", "Back Step");

            //自动升级
            AddLanguage("ProgramUpdateException", "程序更新异常", "Program update exception");
            AddLanguage("ErrorCompressingFile", "压缩文件时发生错误", "Error compressing file");
            AddLanguage("ErrorDecompressingFile", "解压文件时发生错误", "Error decompressing file");
            AddLanguage("ProgramAlreadyRunning", "程序已经在运行", "The program is already running");

            AddLanguage("Updating", "更新中…", "Updating…");
            AddLanguage("Decompressing", "解压中…", "Decompressing…");
            AddLanguage("UpdateComplete", "更新完成…", "Update complete…");

            AddLanguage("TheCompressedFolderDoesNotExist", "压缩文件夹不存在【{0}】", "The Compressed Folder Does Not Exist [{0}]");

            AddLanguage("GetCompressedFile", "获取压缩文件…", "Get Compressed File…");
            AddLanguage("InCompression", "压缩中…", "In Compression…");

            AddLanguage("UpdateELDANORVersion", "ELDANOR 版本更新", "Update ELDANOR version");

            AddLanguage("ExecuteXXX", "执行：{0}", "Execute {0}");
            AddLanguage("ExecuteXXX2", "执行：{0}[{1}]", "Execute {0}[{1}]");
            AddLanguage("DeleteFile", "删除：{0}", "Delete Files：{0}");

            AddLanguage("NotChooseProlineProgram", "未选择客户端程序", "No client program selected");
            AddLanguage("InputCorrectSystemAddress", "请确保输入正确的系统访问地址", "Please make sure to enter the correct system access address");
            AddLanguage("ClientConfigFileTypeOrPageError", "客户端配置文件类型或安装页面集合错误", "Client configuration file type or installation page collection error");

            //应用程序页面
            AddLanguage("CloseProgram", "关闭窗体", "Close Form");
            AddLanguage("RunProgram", "运行程序", "Run Program");

            AddLanguage("UCAgreement", "许可证协议", "License Agreement");
            AddLanguage("UCLicense", "License校验", "License Validation");
            AddLanguage("UCCompon", "自定义组件", "Custom Component");
            AddLanguage("UCInstallType", "安装类型", "Installation Type");
            AddLanguage("UCLocation", "安装路径", "Installation Path");
            AddLanguage("UCProgramSetting", "程序配置", "Program Configuration");
            AddLanguage("UCUpdate", "软件更新", "Software Update");
            AddLanguage("UCUpdateEx", "更新", "Update");
            AddLanguage("UCIntroduce", "介绍页", "Introduction Page");
            AddLanguage("UCFinish", "安装完成", "Installation Complete");
            AddLanguage("UCZIP", "压缩升级包", "ZIP Upgrade Package");


            AddLanguage("XXXTimes", "   耗时：{0}秒", "   Time：{0} seconds");
            AddLanguage("DownloadTimes", "更新包下载耗时：{0}秒", "Download Time：{0} seconds");
            AddLanguage("StartUpload", "开始升级", "Start Update");
            AddLanguage("EndUpload", "结束升级，耗时：{0}秒", "End Update, Time：{0} seconds");

            AddLanguage("DeCompressTimes", "解压：{0}   耗时：{1}秒", "Decompress：{0}   Time：{1} seconds");

            AddLanguage("UpdateCategoryError", "更新类别错误", "Update Category Error");
        }
    }

    /// <summary>
    /// Holds the Chinese and English text for one message code.
    /// </summary>
    class LanguageEntity
    {
        public LanguageEntity(string code, string chinese, string english)
        {
            Code = code;
            ChineseSimple = chinese;
            English = english;
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 简体中文
        /// </summary>
        public string ChineseSimple { get; set; }

        /// <summary>
        /// 英文
        /// </summary>
        public string English { get; set; }
    }
}
