/*
 * Checks the packing helpers and the two pages that use them. The zip page packs the root's
 * setup/app and setup/upgrade folders into app.rar and upgrade.rar, holding each subfolder as a
 * nested package with the ELDANOR_RAR_ prefix. The unzip page expands a chosen package into a
 * folder named after it. CompressFile is checked to leave no bytes of a larger earlier output
 * behind.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;
using Xunit;

namespace ELDANOR.IR.Startup.Tests
{
    public class PackageTests
    {
        /// <summary>
        /// Parent folders are created first because File.WriteAllText needs them to exist.
        /// </summary>
        private static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        [Fact]
        public void ZipPagePacksAppAndUpgradeFoldersOrSaysOneIsMissing()
        {
            using (var root = new TempRoot())
            using (var ui = new Ui())
            {
                Write(root.Path + "setup/app/a.txt", "a");
                Write(root.Path + "setup/app/Sub/Deep/b.txt", "b");
                // No server takes part here; the zip page runs on its own and the form closes when
                // it ends.
                var form = ui.Start("http://127.0.0.1:1/", PageType.UCZIP);
                Assert.True(ui.WaitFor(() => form.IsDisposed));
                Assert.Equal(new[] { "压缩文件夹不存在【setup\\upgrade】" }, ui.Messages);

                Write(root.Path + "setup/upgrade/DeleteFiles/c.txt", "c");
                form = ui.Start("http://127.0.0.1:1/", PageType.UCZIP);
                Assert.True(ui.WaitFor(() => form.IsDisposed));
                // With both folders present one message still appears, and the nested Sub package
                // made while packing is not left in setup/app.
                Assert.Single(ui.Messages);
                Assert.False(File.Exists(root.Path + "setup/app/ELDANOR_RAR_Sub.rar"));

                Assert.True(ZipHelper.DeCompress(root.Path + "app.rar", root.Path + "out/"));
                // app.rar holds Sub as a nested package, and SearchFile with the prefix expands it
                // so b.txt returns at its original depth.
                ZipHelper.SearchFile(root.Path + "out/", "ELDANOR_RAR_");
                Assert.Equal("b", File.ReadAllText(root.Path + "out/Sub/Deep/b.txt"));
                Assert.True(ZipHelper.DeCompress(root.Path + "upgrade.rar", root.Path + "out/"));
                // Without a SearchFile pass the nested DeleteFiles package stays packed.
                Assert.True(File.Exists(root.Path + "out/ELDANOR_RAR_DeleteFiles.rar"));
            }
        }

        [Fact]
        public void CompressFileReplacesALargerFile()
        {
            using (var root = new TempRoot())
            {
                // Two thousand GUID strings of 36 characters give 72,000 characters, far larger
                // than the five-character file written over it below.
                Write(root.Path + "big.txt", string.Concat(Enumerable.Range(0, 2000).Select(i => System.Guid.NewGuid().ToString())));
                Write(root.Path + "small.txt", "small");
                ZipHelper.CompressFile(root.Path + "big.txt", root.Path + "packed.gz");
                ZipHelper.CompressFile(root.Path + "small.txt", root.Path + "packed.gz");
                ZipHelper.CompressFile(root.Path + "small.txt", root.Path + "fresh.gz");
                // Equal bytes show that compressing over the larger output truncated it.
                Assert.Equal(File.ReadAllBytes(root.Path + "fresh.gz"), File.ReadAllBytes(root.Path + "packed.gz"));
            }
        }

        [Fact]
        public void UnzipPageExpandsAPackageIntoAFolderOfItsName()
        {
            using (var root = new TempRoot())
            using (var ui = new Ui())
            {
                Write(root.Path + "pack/x.txt", "x");
                Write(root.Path + "pack/Sub/y.txt", "y");
                ZipHelper.SearchDirectory(root.Path + "pack/", out ArrayList nested);
                // The package is named upgrade.rar, so the page expands it into an upgrade folder
                // beside it.
                ZipHelper.Compress(root.Path + "pack/", root.Path + "upgrade.rar");

                var form = ui.Start("http://127.0.0.1:1/", PageType.UCUnZIP);
                var page = Ui.Page(form);
                var file = Ui.Find<Label>(page, "LblFilePath");
                ui.Click(page, "BtnUnZip");
                file.Text = root.Path + "missing.rar";
                ui.Click(page, "BtnUnZip");
                // A click with no file chosen and one with a missing file each give a message and
                // unpack nothing.
                Assert.Equal(new[] { "请选择需要解压的压缩文件", "文件不存在" }, ui.Messages);

                file.Text = root.Path + "upgrade.rar";
                ui.Click(page, "BtnUnZip");
                Assert.Equal("y", File.ReadAllText(root.Path + "upgrade/Sub/y.txt"));
                Assert.Equal("x", File.ReadAllText(root.Path + "upgrade/x.txt"));
                // The successful unpack adds no message, so the count stays at two.
                Assert.Equal(2, ui.Messages.Count);

                // A nested package that cannot be unpacked, its file held open, is kept
                using (File.Open(root.Path + "upgrade/Sub/y.txt", FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    ui.Click(page, "BtnUnZip");
                }
                // The failed nested unpack adds exactly one message, the third.
                Assert.Equal(3, ui.Messages.Count);
                Assert.True(File.Exists(root.Path + "upgrade/ELDANOR_RAR_Sub.rar"));
                form.Close();
            }
        }
    }
}
