using Prism.Interactivity.InteractionRequest;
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
    }
}
