/*
 * Checks the INI helper in a fresh TempRoot. It covers reads that store a default for a missing
 * key and boolean parsing. It also covers writes that replace a value or, given null, remove the
 * key, and listing sections, keys and values, including in a file named by path.
 */
using ELDANOR.IR.Startup.Helpers;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class IniHelperTests
    {
        [Fact]
        public void MissingKeysTakeTheirDefaultAndBooleansParse()
        {
            using (new TempRoot())
            {
                Assert.Equal("http://a/", IniHelper.IniSetReadValue("Server", "Url", "http://a/", "Server"));
                Assert.Equal("http://a/", IniHelper.IniSetReadValue("Server", "Url", "http://b/", "Server"));
                Assert.True(IniHelper.IniSetReadBoolValue("SetConfig", "DesktopShortcut", "True"));
                // The default is written back as the text "True", not only returned.
                Assert.Equal("True", IniHelper.IniReadValue("SetConfig", "DesktopShortcut"));
                IniHelper.IniWriteValue("SetConfig", "DesktopShortcut", "yes");
                // A stored "yes" reads as false even with "true" as the default, so the default is
                // used only when the key is absent.
                Assert.False(IniHelper.IniSetReadBoolValue("SetConfig", "DesktopShortcut", "true"));
                Assert.False(IniHelper.IniReadBoolValue("SetConfig", "Missing"));
                Assert.True(IniHelper.ProgramIsMutex);
            }
        }

        [Fact]
        public void NullRemovesAKeyAndListsShowWhatWasWritten()
        {
            using (var root = new TempRoot())
            {
                IniHelper.IniWriteValue("Program", "Category", "IRProline");
                IniHelper.IniWriteValue("Program", "CustomPath", "/opt/x/");
                IniHelper.IniWriteValue("Language", "CurrentLanguage", "en-US");
                IniHelper.IniWriteValue("Program", "CustomPath", "/opt/y/");
                // The second write replaced the first, and UpdateHelper.CustomPath sees the new
                // value.
                Assert.Equal("/opt/y/", UpdateHelper.CustomPath);
                IniHelper.IniWriteValue("Program", "Category", null);
                // Writing null removed the key, and reading a missing key gives an empty string.
                Assert.Equal("", IniHelper.IniReadValue("Program", "Category"));
                // Sections come back in the order first written, each once, though Program
                // received three writes.
                Assert.Equal(new[] { "Program", "Language" }, IniHelper.ReadSections("ELDANORConfig"));
                Assert.Equal(new[] { "CustomPath" }, IniHelper.ReadKeys("Program", "ELDANORConfig"));
                Assert.Equal(new[] { "en-US" }, IniHelper.ReadValues("Language", "ELDANORConfig"));
                // The overload with a leading path writes a separate file under the root, so its
                // values are read back through the same path.
                IniHelper.IniWriteValue(root.Path + "other", "Language", "CurrentLanguage", "zh-CN", "ELDANORConfig");
                Assert.Equal(new[] { "zh-CN" }, IniHelper.ReadValues(root.Path + "other", "Language", "ELDANORConfig"));
            }
        }
    }
}
