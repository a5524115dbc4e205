/*
 * Code-behind for a control holding cancelButton; the constructor only loads the XAML and wires no
 * handlers.
 */
using System.Windows;
using System.Windows.Controls;

namespace CameraLogAnalysisAssistTool.Views
{
    /// <summary>
    /// ProgressWindowView.xaml の相互作用ロジック
    /// </summary>
    public partial class ProgressWindowView : UserControl
    {
        public ProgressWindowView()
        {
            InitializeComponent();
        }
    }
}
