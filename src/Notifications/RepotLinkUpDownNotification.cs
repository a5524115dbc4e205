/*
 * Has the same payload shape as ReportBootNotification: a CameraBootHistoryViewModel in CamHist,
 * null until set.
 */
using CameraLogAnalysisAssistTool.ViewModels;
using Prism.Interactivity.InteractionRequest;

namespace CameraLogAnalysisAssistTool.Notifications
{
    public class RepotLinkUpDownNotification : Notification
    {
        public CameraBootHistoryViewModel CamHist { get; set; } = null;
    }
}
