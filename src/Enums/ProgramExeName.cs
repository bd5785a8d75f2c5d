/*
 * Resolves the executable name and the display title for a product category. Both methods prefer
 * values from UpdateHelper.PEntity and otherwise map the category string to an UploadCategory
 * member. ProgramName also writes the category, the upload executable name and the title under the
 * Program section of the ini file on every call, whichever path produces its return value.
 */
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Enums
{
    public class ProgramExeName
    {
        /// <summary>
        /// 探测Exe名称
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public static string ConvertExeName(string category)
        {
            // A non-empty ExeName from the loaded entity overrides the category mapping, so the
            // category string is not parsed at all.
            if (UpdateHelper.PEntity != null
                && !string.IsNullOrEmpty(UpdateHelper.PEntity.ExeName))
            {
                return UpdateHelper.PEntity.ExeName;
            }

            try
            {
                // If the category string cannot be converted, the catch below returns the same
                // generic name as the default case.
                switch (category.FromEnumValue<UploadCategory>())
                {
                    case UploadCategory.IRProline:
                        return "ELDANOR.IR";
                    case UploadCategory.HYProline:
                        return "uProline";
                    case UploadCategory.MTProline:
                        return "ELDANOR.CS.Client.PMI";
                    default:
                        return "ELDANOR Proline";
                }
            }
            catch
            {
                return "ELDANOR Proline";
            }
        }

        /// <summary>
        /// 探测主程序名称
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public static string ProgramName(string category)
        {
            string titleProgramName = "ELDANOR Proline";
            try
            {
                if (UpdateHelper.PEntity != null
                    && !string.IsNullOrEmpty(UpdateHelper.PEntity.ProgramName))
                {
                    titleProgramName = UpdateHelper.PEntity.ProgramName;
                    if (LanguageHelper.IsEnglish)
                    {
                        // When the UI language is English, ProgramENName is returned, and it is
                        // also the title the finally block writes.
                        titleProgramName = UpdateHelper.PEntity.ProgramENName;
                    }
                    return titleProgramName;
                }

                switch (category.FromEnumValue<UploadCategory>())
                {
                    case UploadCategory.MTProline:
                        return LanguageHelper.Language("MTProgramName", "MT采集客户端");
                    case UploadCategory.IRProline:
                        return LanguageHelper.Language("ELDANORProgramName", "ELDANOR 自动化采集客户端");
                    case UploadCategory.BZProline:
                        // The finally block runs after the return value is computed and sees this
                        // assignment. The ini title becomes Proline while the caller gets the
                        // localized text; for MT and IR the title stays ELDANOR Proline.
                        titleProgramName = "Proline";
                        return LanguageHelper.Language("AutoProgramName", "自动化采集客户端");
                    case UploadCategory.HYProline:
                        titleProgramName = "HYProline";
                        return LanguageHelper.Language("AutoProgramName", "自动化采集客户端");
                    case UploadCategory.ELDANORProline4:
                    default:
                        return LanguageHelper.Language("ELDANORProline", "ELDANOR Proline");
                }
            }
            catch
            {
                return LanguageHelper.Language("ELDANORProgramName", "ELDANOR 自动化采集客户端");
            }
            finally
            {
                // Runs on every exit, including the entity path and the catch. A non-empty
                // UploadExeName from the entity replaces the default program name stored for the
                // uploader.
                string uploadExeName = "ELDANOR Proline";
                if (UpdateHelper.PEntity != null
                    && !string.IsNullOrEmpty(UpdateHelper.PEntity.UploadExeName))
                {
                    uploadExeName = UpdateHelper.PEntity.UploadExeName;
                }
                IniHelper.IniWriteValue("Program", "Category", category);
                IniHelper.IniWriteValue("Program", "ProgramName", uploadExeName);
                IniHelper.IniWriteValue("Program", "TitleProgramName", titleProgramName);
            }
        }
    }
}
