/*
 * Runs a subclass's work on a background worker and shows its progress and status on the download
 * panel. LoadData wires the worker's handlers and starts it. RunExecuting calls the overridable
 * Executing off the UI thread, bracketed by progress reports of 10 and 98. Status objects arriving
 * through BlockQueueHelper_OnReadData update the label and step the bar on the UI thread.
 * CompleteWork then chooses RollbackAction or NextStepAction and clears the queue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ELDANOR.IR.Startup.Helpers;

namespace ELDANOR.IR.Startup.Master
{
    /// <summary>
    /// 下载画面基类
    /// </summary>
    public partial class UCUMaster : UCMaster
    {
        /// <summary>
        /// 进度
        /// </summary>
        private static readonly int percentProgress;

        /// <summary>
        /// 页面加载消息数量
        /// </summary>
        private int pProgress = 0;

        public UCUMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="obj"></param>
        protected override void BlockQueueHelper_OnReadData(object obj)
        {
            if (obj != null)
            {
                // Blocks the calling thread for 15 ms before each status update is queued to the
                // UI.
                System.Threading.Thread.Sleep(15);
                // The label, log, counter and ReportProgress all run on the UI thread, so
                // pProgress is only touched there.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.lblState.Text = obj.ToString();
                    LogHelper.WriteLogType("UpdateFile", obj.ToString());

                    pProgress++;
                    // Keeps the reported value within 0 to 100; percentProgress is never assigned,
                    // so it is 0, and the 101st message drops the bar back to 0.
                    if (pProgress > 100)
                    {
                        pProgress = percentProgress;
                    }
                    try
                    {
                        // Messages that arrive before the worker starts or after it ends only
                        // change the label and log.
                        if (this.bgwWork.IsBusy)
                        {
                            this.bgwWork.ReportProgress(pProgress);
                        }
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("【Error】" + e.ToString());
                    }
                }));
            }
        }

        /// <summary>
        /// 初始化图片，文字，大小,绑定页面数据
        /// 异步线程
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();
            this.bgwWork.WorkerReportsProgress = true;
            this.bgwWork.WorkerSupportsCancellation = true;
            // Removing each handler before adding it means a repeated LoadData leaves one
            // subscription per event.
            this.bgwWork.DoWork -= new DoWorkEventHandler(this.DoWork);
            this.bgwWork.DoWork += new DoWorkEventHandler(this.DoWork);
            this.bgwWork.ProgressChanged -= new ProgressChangedEventHandler(this.ProgressChanged);
            this.bgwWork.ProgressChanged += new ProgressChangedEventHandler(this.ProgressChanged);
            this.bgwWork.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.CompleteWork);
            this.bgwWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompleteWork);
            // DoWork then runs on a pool thread, while ProgressChanged and CompleteWork are raised
            // through the worker.
            bgwWork.RunWorkerAsync();
        }

        /// <summary>
        /// 异步线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            RunExecuting(this.bgwWork, e);
        }

        /// <summary>
        /// 线程进度报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Receives the fixed 10 and 98 from RunExecuting as well as the message counter
            // values.
            this.prgProgressbar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// 工作完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                MessageHelper.ELDANORMessageBox("Cancel", "取消");
            }
            else if (e.Error != null)
            {
                MessageHelper.ELDANORMessageBox("Abnormal", "异常");
            }
            else
            {
                // RunExecuting sets the "Abort" result when Executing throws, which routes
                // completion to RollbackAction.
                if (e.Result != null && "Abort".Equals(e.Result.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    this.RollbackAction();
                }
                else
                {
                    this.NextStepAction();
                }
            }
            // Empties the shared queue after every outcome, including cancel and error.
            BlockQueueHelper.Clear();
        }

        /// <summary>
        /// 异步线程,进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RunExecuting(object sender, DoWorkEventArgs e)
        {
            try
            {
                // ReportProgress is safe to call here because LoadData enabled
                // WorkerReportsProgress.
                this.bgwWork.ReportProgress(10);
                List<string> listMsg = this.Executing(e);
                if (listMsg != null && listMsg.Count > 0)
                {                   
                    // The message box is queued to the UI thread, so the worker goes on to report
                    // 98 without waiting for it to close.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        MessageHelper.ELDANORMessageBox("API", string.Join("\r\n", listMsg));
                    }));
                }
                this.bgwWork.ReportProgress(98);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                // The exception is caught here, so it does not reach the completion handler as an
                // error; the result string carries it instead.
                e.Result = "Abort";
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    MessageHelper.ELDANORMessageBox("API", ex.ToString());
                }));
            }
        }

        /// <summary>
        /// 异常回退
        /// </summary>
        protected virtual void RollbackAction() { }
        /// <summary>
        /// 下一步动作
        /// </summary>
        protected virtual void NextStepAction() { }

        /// <summary>
        /// Subclasses do their work here on the worker thread; null or an empty list means there
        /// are no messages to show.
        /// </summary>
        protected virtual List<string> Executing(DoWorkEventArgs e) { return null; }
    }
}
