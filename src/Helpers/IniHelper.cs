/*
 * Reads and writes settings in INI files kept in a "config" folder under UpdateHelper.copyPath, by
 * wrapping the kernel32 private-profile functions. Most public methods form overload chains: the
 * shorter forms fill in the default file name and then the IniPath folder, and each chain ends in
 * a native call whose full path comes from GetFileFullPath, which also creates the folder when it
 * is missing. The "Set" readers write the caller's default back into the file when the stored
 * value is empty, so the first read seeds the file. Section and key listings go through a private
 * helper that splits the zero-separated byte buffer the API fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ELDANOR.IR.Startup.Enums;

namespace ELDANOR.IR.Startup.Helpers
{
    internal class IniHelper
    {
        #region Win32 API
        /// <summary>
        /// Writes key=val under [section] in the file at filePath; the Win32 call creates the file
        /// and the section when they do not exist yet.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defVal, Byte[] retVal, int size, string filePath);
        /// <summary>
        /// Same native entry point under a different managed name, with a byte buffer; the private
        /// list helper calls it with a null key, and also a null section when none is given, to
        /// receive every name at once, each ending in a zero byte.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileStringA(string section, string key, string def, Byte[] retVal, int size, string filePath);
        #endregion

        /// <summary>
        /// Base name used by every overload that takes no file argument; it resolves to IniPath +
        /// "ELDANORConfig.ini".
        /// </summary>
        private static readonly string defaultFileName = "ELDANORConfig";

        /// <summary>
        /// 是否启用线程互斥
        /// </summary>
        public static bool ProgramIsMutex
        {
            get
            {
                // Reads [Mutex] IsMutex and writes "true" when it is missing or empty, so a fresh
                // config file yields true.
                return IniSetReadBoolValue("Mutex", "IsMutex", "true");
            }
        }

        /// <summary>
        /// 程序名称
        /// </summary>
        public static string ProgramName
        {
            get
            {
                // Plain read with no default written back; a missing key gives an empty string.
                return IniReadValue("Program", "ProgramName");
            }
        }

        #region Ini配置文件路径
        private static string IniPath
        {
            get
            {
                // Rebuilt on every access, so it follows any later change to
                // UpdateHelper.copyPath.
                return UpdateHelper.copyPath + @"\config\";
            }
        }

        /// <summary>
        /// 获取Ini文件完整路径
        /// </summary>
        /// <param name="strPath">路径</param>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        private static string GetFileFullPath(string strPath, string fileName)
        {
            // Creating the folder here means every read and write through these helpers makes sure
            // the config folder exists first.
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            // Example: ("C:\App\config", "Server") becomes "C:\App\config\" and then
            // "C:\App\config\Server.ini"; a path that already ends in a backslash gets no second
            // one.
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }
            strPath = strPath + fileName + ".ini";
            return strPath;
        }
        #endregion

        /// <summary>
        /// 获取指定的Section名称中的Key中的Value
        /// </summary>
        /// <param name="Section">段落名称</param>
        /// <param name="Key">键名</param>
        /// <param name="IniValue">Section.Key不存在的时候创建默认值</param>
        /// <returns></returns>
        public static string IniSetReadValue(string Section, string Key, string IniValue)
        {
            return IniSetReadValue(Section, Key, IniValue, defaultFileName);
        }

        /// <summary>
        /// 获取指定的Section名称中的Key中的Value
        /// </summary>
        /// <param name="Section">段落名称</param>
        /// <param name="Key">键名</param>
        /// <param name="IniValue">Section.Key不存在的时候创建默认值</param>
        /// <param name="PathName">文件名称</param>
        /// <returns></returns>
        public static string IniSetReadValue(string Section, string Key, string IniValue, string PathName)
        {
            string strValue = IniReadValue(Section, Key, PathName);
            // An empty value counts as missing, so a key that exists but is set to an empty string
            // is also overwritten with the default.
            if (string.IsNullOrEmpty(strValue))
            {
                IniWriteValue(Section, Key, IniValue, PathName);
                strValue = IniValue;
            }
            return strValue;
        }

        /// <summary>
        /// 读取指定的Key的布尔值，不存在的时候创建默认值
        /// </summary>
        /// <param name="section">Section</param>
        /// <param name="key">Key</param>
        /// <param name="IniValue">默认值</param>
        public static bool IniSetReadBoolValue(string section, string key, string IniValue)
        {
            return IniSetReadBoolValue(section, key, IniValue, defaultFileName);
        }

        /// <summary>
        /// 读取指定的Key的布尔值，不存在的时候创建默认值
        /// </summary>
        /// <param name="section">Section</param>
        /// <param name="key">Key</param>
        /// <param name="IniValue">默认值</param>
        /// <param name="fileName">文件</param>
        public static bool IniSetReadBoolValue(string section, string key, string IniValue, string fileName)
        {
            string retval = IniReadValue(section, key, fileName);
            if (string.IsNullOrEmpty(retval))
            {
                IniWriteValue(section, key, IniValue, fileName);
                retval = IniValue;
            }

            bool result;
            // bool.TryParse accepts only "true" or "false" in any letter case; values such as "1"
            // or "yes", or a failed parse, give false.
            if (string.IsNullOrEmpty(retval) || !bool.TryParse(retval, out result) || !result)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取指定的Key的值
        /// </summary>
        /// <param name="section">Section</param> 
        /// <param name="key">Key</param>
        public static bool IniReadBoolValue(string section, string key)
        {
            return IniReadBoolValue(section, key, defaultFileName);
        }

        /// <summary>
        /// 读取指定的Key的值
        /// </summary>
        /// <param name="section">Section</param> 
        /// <param name="key">Key</param>
        /// <param name="fileName">文件</param> 
        public static bool IniReadBoolValue(string section, string key, string fileName)
        {
            // Unlike IniSetReadBoolValue nothing is written back, so a missing key simply reads as
            // false.
            string retval = IniReadValue(IniPath, section, key, fileName);

            bool result;
            if (string.IsNullOrEmpty(retval) || !bool.TryParse(retval, out result) || !result)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取指定的Section名称中Key的值.
        /// </summary>
        /// <param name="Section">段落名</param>
        /// <param name="Key">键名</param>
        /// <returns></returns>
        public static string IniReadValue(string Section, string Key)
        {
            return IniReadValue(Section, Key, defaultFileName);
        }

        /// <summary>
        /// 读取指定的Section名称中Key的值
        /// </summary>
        /// <param name="Section">段落名</param>
        /// <param name="Key">键名</param>
        /// <param name="PathName">文件名称</param>
        /// <returns></returns>
        public static string IniReadValue(string Section, string Key, string PathName)
        {
            return IniReadValue(IniPath, Section, Key, PathName);
        }

        /// <summary>
        /// 读取指定的Section名称中Key的值
        /// </summary>
        /// <param name="strPath">路径</param>
        /// <param name="Section">段落名</param>
        /// <param name="Key">键名</param>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        public static string IniReadValue(string strPath, string Section, string Key, string fileName)
        {
            // 每次从ini中读取多少字节
            StringBuilder retval = new StringBuilder(1024);
            //  section=配置节，key=键名，def='',retVal=返回值的字符串缓冲区，size=字符串缓存区大小 filePath=Ini文件完整路径
            GetPrivateProfileString(Section, Key, "", retval, 1024, GetFileFullPath(strPath, fileName));
            // The empty default makes a missing section or key come back as ""; the 1024-character
            // buffer limits how much of a long value is returned.
            return retval.ToString();
        }

        /// <summary>
        /// 写入指定的Section名称中Key的值
        /// </summary>
        /// <param name="Section">段落名称</param>
        /// <param name="Key">键名</param>
        /// <param name="Value">值</param>
        public static void IniWriteValue(string Section, string Key, string Value)
        {
            IniWriteValue(Section, Key, Value, defaultFileName);
        }

        /// <summary>
        /// 写入指定的Section名称中Key的值
        /// </summary>
        /// <param name="Section">段落名称</param>
        /// <param name="Key">键名</param>
        /// <param name="Value">值</param>
        /// <param name="PathName">文件名称</param>
        public static void IniWriteValue(string Section, string Key, string Value, string PathName)
        {
            IniWriteValue(IniPath, Section, Key, Value, PathName);
        }

        /// <summary>
        /// 写入指定的Section名称中Key的值
        /// </summary>
        /// <param name="strPath">路径</param>
        /// <param name="Section">段落名称</param>
        /// <param name="Key">键名</param>
        /// <param name="Value">值</param>
        /// <param name="PathName">文件名称</param>
        public static void IniWriteValue(string strPath, string Section, string Key, string Value, string fileName)
        {
            // Full path comes from GetFileFullPath, so the folder is created before the native
            // write if needed.
            WritePrivateProfileString(Section, Key, Value, GetFileFullPath(strPath, fileName));
        }

        #region 加载ini属性

        /// <summary>
        /// 读出Ini文件的所有Section名
        /// </summary>
        /// <returns></returns>
        public static List<string> ReadSections(string fileName)
        {
            return IniHelper.ReadSections(IniPath, fileName);
        }

        /// <summary>
        /// 读出Ini文件的所有Section名
        /// </summary>
        /// <param name="strPath">路径</param>
        /// <param name="fileName">文件</param>
        /// <returns></returns>
        public static List<string> ReadSections(string strPath, string fileName)
        {
            // The empty section name is turned into null by the helper, which makes the API list
            // section names instead of keys.
            return GetPrivateProfileStringA(strPath, "", fileName);
        }

        /// <summary>
        /// 读出某段落所有Key名
        /// </summary>
        /// <param name="SectionName"></param>
        /// <returns></returns>
        public static List<string> ReadKeys(string SectionName, string fileName)
        {
            return IniHelper.ReadKeys(IniPath, SectionName, fileName);
        }

        /// <summary>
        /// 读出某段落所有Key名
        /// </summary>
        /// <param name="strPath">路径</param>
        /// <param name="SectionName"></param>
        /// <returns></returns>
        public static List<string> ReadKeys(string strPath, string SectionName, string fileName)
        {
            // With a real section name the helper lists that section's key names.
            return GetPrivateProfileStringA(strPath, SectionName, fileName);
        }

        /// <summary>
        /// 读出某段落所有Key内容
        /// </summary>
        /// <param name="SectionName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static List<string> ReadValues(string SectionName, string fileName)
        {
            return IniHelper.ReadValues(IniPath, SectionName, fileName);
        }

        /// <summary>
        /// 读出某段落所有Key内容
        /// </summary>
        /// <param name="strPath">路径</param>
        /// <param name="SectionName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static List<string> ReadValues(string strPath, string SectionName, string fileName)
        {
            List<string> strValues = new List<string>();
            // Lists the keys first, then reads each value with a separate lookup through the
            // 1024-character reader.
            List<string> strKeys = GetPrivateProfileStringA(strPath, SectionName, fileName);
            foreach (var key in strKeys)
            {
                var strValue = IniReadValue(strPath, SectionName, key, fileName);
                // Text after the first '#' is dropped and the rest trimmed, e.g. "COM3 # scanner"
                // gives "COM3"; values without '#' are added untouched, untrimmed.
                if (strValue.Contains("#"))
                {
                    strValues.Add(strValue.Split('#')[0].Trim());
                }
                else
                {
                    strValues.Add(strValue);
                }
            }
            return strValues;
        }
        #endregion

        #region Tools
        private static List<string> GetPrivateProfileStringA(string strPath, string SectionName, string fileName)
        {
            List<string> result = new List<string>();
            // One 64 KB buffer holds the whole list of names, so the total list length is bounded
            // by it.
            Byte[] buf = new Byte[65536];
            // An empty section becomes null so the call lists sections; the key is always null, so
            // a named section lists its keys; len is the number of bytes written.
            UInt32 len = GetPrivateProfileStringA(string.IsNullOrEmpty(SectionName) ? null : SectionName, null, null, buf, buf.Length, GetFileFullPath(strPath, fileName));
            int j = 0;
            // Each zero byte ends one name, e.g. bytes A, 0, B, C, 0 with len 5 give "A" and "BC";
            // j marks where the next name starts.
            for (int i = 0; i < len; i++)
                if (buf[i] == 0)
                {
                    result.Add(Encoding.Default.GetString(buf, j, i - j));
                    j = i + 1;
                }
            return result;
        }
        #endregion
    }
}
