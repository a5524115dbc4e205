/*
 * The static import of CameraRebootInfo lets its nested CameraRebootRawLog be named directly; the
 * payload is either a list of those logs or a single text, and both are null by default.
 */
using static CameraLogAnalysisAssistTool.Models.CameraRebootInfo;
using Prism.Interactivity.InteractionRequest;
using System.Collections.Generic;

namespace CameraLogAnalysisAssistTool.Notifications
{
    /// <summary>
    /// ファクター該当箇所ログ情報のダイアログ通信
    /// </summary>
    public class RawDataNotification : Notification
    {
        public List<CameraRebootRawLog> RawDataList { get; set; } = null;
        public string RawData { get; set; } = null;
    }
}
