/*
 * Code-behind for an empty user control; the constructor only loads its XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace CameraLogAnalysisAssistTool.Views
{
    /// <summary>
    /// MessageBoxView.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageBoxView : UserControl
    {
        public MessageBoxView()
        {
            InitializeComponent();
        }
    }
}
