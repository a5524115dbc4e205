/*
 * Code-behind for a control with one TextBox named textBlock; the constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace CameraLogAnalysisAssistTool.Views
{
    /// <summary>
    /// RawDataView.xaml の相互作用ロジック
    /// </summary>
    public partial class RawDataView : UserControl
    {
        public RawDataView()
        {
            InitializeComponent();
        }
    }
}
