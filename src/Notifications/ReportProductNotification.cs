/*
 * Carries one CameraProductInfoViewModel, in ReportProductInfo, through a Prism interaction
 * request; it stays null unless the sender sets it.
 */
using CameraLogAnalysisAssistTool.ViewModels;
using Prism.Interactivity.InteractionRequest;

namespace CameraLogAnalysisAssistTool.Notifications
{
    public class ReportProductNotification : Notification
    {
        public CameraProductInfoViewModel ReportProductInfo { get; set; } = null;
    }
}
