/*
 * Runs a caller-supplied job on a BackgroundWorker while a modal progress form shows how far the
 * job has got. Set TotalCount, MessageInfo and BackgroundWork, subscribe to
 * BackgroundWorkerCompleted, and then call Start. The job receives ReportProgress as its callback,
 * and each report updates the form as "done/total". On completion the form is closed and either
 * the error is shown or the event is raised.
 */
using System;
using GALDALIA.SmartCoding.Plugin.Model;
using System.Windows.Forms;
using System.ComponentModel;
using GALDALIA.SmartCoding.Plugin.Common;
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity.NetworkChannel;
using Aliyun.OSS;
using GALDALIA.Plugin.Entity.ConfigModel;

namespace GALDALIA.SmartCoding.Plugin.Common
{
    public class ProgressUtil
    {
        /// <summary>
        /// 总的数量
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 消息文本
        /// </summary>
        public string MessageInfo { get; set; }

        /// <summary>
        /// 异步任务
        /// </summary>
        public Action<Action<int>> BackgroundWork { get; set; }

        /// <summary>
        /// 异步任务完成
        /// </summary>
        public event EventHandler<EventArgs> BackgroundWorkerCompleted;

        /// <summary>
        /// 进度窗体实例
        /// </summary>
        private FrmProgress processForm = new FrmProgress();

        /// <summary>
        /// 异步任务对象
        /// </summary>
        private BackgroundWorker backgroundWorker;

        public ProgressUtil()
        {
            backgroundWorker = new BackgroundWorker();
            // Progress reporting must be enabled here; otherwise the ReportProgress calls made by
            // the job would throw InvalidOperationException.
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.DoWork += backgroundWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
        }
        private void ReportProgress(int progressValue)
        {
            backgroundWorker.ReportProgress(progressValue);
        }

        /// <summary>
        /// The reported value is a count, not a percentage. With TotalCount 50, reporting 12 shows
        /// "12/50" and moves the bar to 12, while reporting 51 updates only the text.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            processForm.StatusInfo = e.ProgressPercentage.ToString() + "/" + TotalCount;
            if (e.ProgressPercentage <= TotalCount)
            {
                processForm.ProcessValue = e.ProgressPercentage;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (processForm.Visible)
            {
                processForm.Visible = false;
                processForm.Close();
            }

            // A failed work shows its error instead of raising the completion event.
            if (e.Error != null)
            {
                FrmMessage frmMessage = new FrmMessage();
                frmMessage.LoadMessage("处理过程中出现异常，请重试。" + e.Error.Message);
                frmMessage.ShowDialog();
                frmMessage.Dispose();
                return;
            }

            // Subscribers receive null for both the sender and the event args.
            if (BackgroundWorkerCompleted != null)
                BackgroundWorkerCompleted(null, null);
        }

        /// <summary>
        /// BackgroundWorker catches any exception thrown by the job and passes it to the completion
        /// handler as e.Error.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (BackgroundWork != null)
                BackgroundWork(ReportProgress);
        }

        /// <summary>
        /// The worker is started before the dialog so that the job runs while the form is modal.
        /// ShowDialog blocks the caller until the form is closed.
        /// </summary>
        public void Start()
        {
            processForm.TotalCount = TotalCount;
            processForm.MessageInfo = MessageInfo;
            backgroundWorker.RunWorkerAsync();
            processForm.ShowDialog();

        }

    }
}
