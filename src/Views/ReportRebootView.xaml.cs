/*
 * Code-behind whose constructor only loads the control's XAML through InitializeComponent, with no
 * handlers or other logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace CameraLogAnalysisAssistTool.Views
{
    /// <summary>
    /// ReportRebootView.xaml の相互作用ロジック
    /// </summary>
    public partial class ReportRebootView : UserControl
    {
        public ReportRebootView()
        {
            this.InitializeComponent();
        }
    }
}
