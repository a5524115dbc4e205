/*
 * Code-behind for a report view with two data grids of title/value rows, a product grid and a CPU
 * grid. On load it scrolls the outer viewer to the top, then focuses each grid and selects its
 * first row and cell. Menu handlers copy the selected row or all rows of one grid to the clipboard
 * as tab-separated text built from ReportMasterViewModel rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CameraLogAnalysisAssistTool.ViewModels;

namespace CameraLogAnalysisAssistTool.Views
{
    /// <summary>
    /// ReportProductView.xaml の相互作用ロジック
    /// </summary>
    public partial class ReportProductView : UserControl
    {
        public ReportProductView()
        {
            this.InitializeComponent();
        }

        #region Treatment

        private void ScrollView_Load(object sender, RoutedEventArgs e)
        {
            scrollVar.ScrollToTop();
            DataGridLoad();
        }

        /// <summary>
        /// DataGridに対する初期フォーカス処理
        /// </summary>
        private void DataGridLoad()
        {
            // The CPU grid is handled second, so it keeps focus when both Focus calls succeed.
            DataGrid_FocusToTop(productDataGrid);
            DataGrid_FocusToTop(cpuDataGrid);
        }

        /// <summary>
        /// DataGridに対するフォーカス処理
        /// </summary>
        /// <param name="dGrid"></param>
        private void DataGrid_FocusToTop(DataGrid dGrid)
        {

            // DataGridにフォーカスを設定
            dGrid.Focus();

            // An empty grid is only focused and keeps no current cell or selection, so a later
            // single-row copy from it does nothing.
            if (dGrid.Items.Count > 0)
            {
                // DataGridの先頭にスクロール
                dGrid.ScrollIntoView(dGrid.Items[0]);

                // 先頭行選択状態と同時に先頭セル選択
                DataGridCellInfo cellInf = new DataGridCellInfo(dGrid.Items[0], dGrid.Columns[0]);

                //先頭セルに移動
                dGrid.CurrentCell = cellInf;
                dGrid.SelectedIndex = 0;
            }


        }
        #endregion

        #region DataGridMenuItem

        private void ProductDataGrid_CopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardCopy(productDataGrid);
        }
        private void CpuDataGrid_CopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardCopy(cpuDataGrid);
        }

        /// <summary>
        /// Copies the selected row as title, tab, value, with no trailing newline. It returns early
        /// when nothing is selected or the selection is not a ReportMasterViewModel.
        /// </summary>
        private void DataGridClipboardCopy(DataGrid dGrid)
        {
            // This mode affects only the grid's own copy command. The text below is assembled by
            // hand and has no headers either way.
            dGrid.ClipboardCopyMode = DataGridClipboardCopyMode.ExcludeHeader;

            ReportMasterViewModel item = dGrid.SelectedItem as ReportMasterViewModel;
            if (item == null)
            {
                return;
            }
            System.Windows.Clipboard.SetText(item.ItemTitle.Value + "\t" + item.ItemData.Value);
        }

        #endregion

        #region DataGridAllCopy

        private void ProductDataGrid_AllCopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardAllCopy(productDataGrid);
        }

        private void CpuDataGrid_AllCopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardAllCopy(cpuDataGrid);
        }

        /// <summary>
        /// Builds one newline-terminated line per row, in the grid's current Items order, and then
        /// replaces the clipboard with the whole text.
        /// </summary>
        private void DataGridClipboardAllCopy(DataGrid dGrid)
        {
            dGrid.ClipboardCopyMode = DataGridClipboardCopyMode.ExcludeHeader;

            if (dGrid.Items != null)
            {
                String s = string.Empty;
                for (int i = 0; i < dGrid.Items.Count; i++)
                {
                    ReportMasterViewModel item = dGrid.Items[i] as ReportMasterViewModel;
                    // Example: rows (Model, X1) and (Serial, 42) produce Model tab X1 newline,
                    // then Serial tab 42 newline.
                    s += item.ItemTitle.Value + "\t" + item.ItemData.Value + "\n";
                }
                System.Windows.Clipboard.SetText(s);
            }
        }



        #endregion
    }
}
