/*
 * Carries one CameraBootHistoryViewModel, in CamHist, through a Prism interaction request; it
 * stays null unless the sender sets it.
 */
using CameraLogAnalysisAssistTool.ViewModels;
using Prism.Interactivity.InteractionRequest;

namespace CameraLogAnalysisAssistTool.Notifications
{
    public class ReportBootNotification : Notification
    {
        public CameraBootHistoryViewModel CamHist { get; set; } = null;
    }
}
