using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Master;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ELDANOR.IR.Startup.UC
{
    public partial class UCZIP : UCUMaster
    {
        public UCZIP()
        {
            InitializeComponent();
        }
        protected override List<string> Executing(System.ComponentModel.DoWorkEventArgs e)
        {
            List<string> list = new List<string>();

            try
            {
                ArrayList updateFiles = new ArrayList();
                #region rar
                string downloadFile = FormHelper.RootDirectory + "\\setup\\app\\";
                //不存在
                if (!Directory.Exists(downloadFile))
                {
                    // A missing folder shows a message and returns before anything is compressed
                    // or deleted.
                    MessageHelper.ELDANORMessageBox("TheCompressedFolderDoesNotExist", "压缩文件夹不存在【{0}】", "setup\\app");

                    return list;
                }

                // The label is set through BeginInvoke, which queues the change on the control's
                // own thread without waiting for it to run.
                this.BeginInvoke(new MethodInvoker(() => { lblState.Text = LanguageHelper.Language("GetCompressedFile", "获取压缩文件…"); }));
                ZipHelper.SearchDirectory(downloadFile, out updateFiles);
                #region 删除
                ArrayList deleteFiles = new ArrayList();

                //不存在
                string upgradeFile = FormHelper.RootDirectory + "\\setup\\upgrade\\";
                if (!Directory.Exists(upgradeFile))
                {
                    MessageHelper.ELDANORMessageBox("TheCompressedFolderDoesNotExist", "压缩文件夹不存在【{0}】", "setup\\upgrade");

                    return list;
                }
                this.BeginInvoke(new MethodInvoker(() => { lblState.Text = LanguageHelper.Language("GetCompressedFile", "获取压缩文件…"); }));
                ZipHelper.SearchDirectory(upgradeFile, out deleteFiles);
                // Both file lists are merged so that the final loop deletes the sources of both
                // archives.
                updateFiles.AddRange(deleteFiles);
                #endregion
                bgwWork.ReportProgress(10);
                this.BeginInvoke(new MethodInvoker(() => { lblState.Text = LanguageHelper.Language("InCompression", "压缩中…"); }));
                if (Directory.Exists(downloadFile))
                {
                    ZipHelper.Compress(downloadFile, FormHelper.RootDirectory + "\\app.rar");
                }
                bgwWork.ReportProgress(80);
                this.BeginInvoke(new MethodInvoker(() => { lblState.Text = LanguageHelper.Language("InCompression", "压缩中…"); }));
                if (Directory.Exists(upgradeFile))
                {
                    ZipHelper.Compress(upgradeFile, FormHelper.RootDirectory + "\\upgrade.rar");
                }
                bgwWork.ReportProgress(98);
                // Deletion runs only after both Compress calls return; an exception from either
                // one jumps to the catch and leaves every source file in place. Only files are
                // deleted here; the folders stay.
                foreach (string updateFile in updateFiles)
                {
                    if (File.Exists(updateFile))
                    {
                        File.Delete(updateFile);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The full exception text is shown under the "API" key, and the empty list is
                // still returned.
                MessageHelper.ELDANORMessageBox("API", ex.ToString());
            }

            return list;
        }
        protected override void NextStepAction()
        {
            Btn_Click(this);
        }
    }
}
