/*
 * Hands a job to a progress window: DoWork has BackgroundWorker's DoWorkEventHandler signature,
 * and ProgressMaxGage sets the bar's maximum, starting at 0.
 */
using Prism.Interactivity.InteractionRequest;
using System;
using System.ComponentModel;

namespace CameraLogAnalysisAssistTool.Notifications
{
    public class ProgressWindowNotification : Notification
    {
        /// <summary>
        /// 処理対象のデリゲート
        /// </summary>
        public DoWorkEventHandler DoWork { get; set; }

        /// <summary>
        /// プログレスバーゲージのMax数
        /// </summary>
        public int ProgressMaxGage { get; set; } = 0;

        /// <summary>
        /// 処理中に発生した例外（正常終了時はnull）
        /// </summary>
        public Exception Error { get; set; }
    }
}
