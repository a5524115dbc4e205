/*
 * Code-behind for a report view with five data grids of title/value rows. On load it scrolls the
 * outer viewer to the top. It then focuses each grid in turn, selects the grid's first row and
 * cell, and scrolls the grid toward its new-item row. Menu handlers copy either the selected row
 * or all rows of one grid to the clipboard as tab-separated text, reading each row as a
 * ReportMasterViewModel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CameraLogAnalysisAssistTool.ViewModels;

namespace CameraLogAnalysisAssistTool.Views
{
    /// <summary>
    /// ReportBootView.xaml の相互作用ロジック
    /// </summary>
    public partial class ReportBootView : UserControl
    {
        public ReportBootView()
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
            // Each call takes keyboard focus in turn. When every Focus call succeeds, the last
            // grid listed, factorDataGridCGI, is the one left focused.
            DataGrid_FocusToTop(comparaDataGrid);
            DataGrid_FocusToTop(rebootDataGrid);
            DataGrid_FocusToTop(lastPowerOffDataGrid);
            DataGrid_FocusToTop(factorDataGrid);
            DataGrid_FocusToTop(factorDataGridCGI);
        }

        /// <summary>
        /// DataGridに対するフォーカス処理
        /// </summary>
        /// <param name="dGrid"></param>
        private void DataGrid_FocusToTop(DataGrid dGrid)
        {

            // DataGridにフォーカスを設定
            dGrid.Focus();

            // An empty grid is only focused and gets no current cell or selection. The scroll to
            // the new-item placeholder below is issued in every case, after the scroll to the
            // first row.
            if (dGrid.Items.Count > 0)
            {
                // DataGridの先頭にスクロール
                dGrid.ScrollIntoView(dGrid.Items[0]);

                // 先頭行選択状態と同時に先頭セル選択
                DataGridCellInfo cellInf = new DataGridCellInfo(dGrid.Items[0], dGrid.Columns[0]);

                //先頭セルに移動
                dGrid.CurrentCell = cellInf;
                // Selecting index 0 makes the first row the SelectedItem that the single-row copy
                // reads.
                dGrid.SelectedIndex = 0;
            }

            //DataGridの「新規行」の行の末尾をスクロール
            dGrid.ScrollIntoView(CollectionView.NewItemPlaceholder);

        }
        #endregion

        #region DataGridMenuItem

        /// <summary>
        /// Each handler only passes one named grid to the shared copy helper, so a new grid needs
        /// its own pair of handlers.
        /// </summary>
        private void ComparaDataGridMenuItem_Click(object sender, RoutedEventArgs e)
        {
            DataGridClipboardCopy(comparaDataGrid);
        }
        private void RebootDataGridMenuItem_Click(object sender, RoutedEventArgs e)
        {
            DataGridClipboardCopy(rebootDataGrid);
        }
        private void LastPowerOffDataGridMenuItem_Click(object sender, RoutedEventArgs e)
        {
            DataGridClipboardCopy(lastPowerOffDataGrid);
        }
        private void FactorDataGridMenuItem_Click(object sender, RoutedEventArgs e)
        {
            DataGridClipboardCopy(factorDataGrid);
        }
        private void FactorDataGridCGIMenuItem_Click(object sender, RoutedEventArgs e)
        {
            DataGridClipboardCopy(factorDataGridCGI);
        }
        /// <summary>
        /// Copies only the selected row as title, tab, value, with no trailing newline. It returns
        /// without touching the clipboard when no row is selected or the selection is not a
        /// ReportMasterViewModel.
        /// </summary>
        private void DataGridClipboardCopy(DataGrid dGrid)
        {
            // This mode governs only the grid's built-in copy command. The text passed to SetText
            // is built by hand and never includes headers.
            dGrid.ClipboardCopyMode = DataGridClipboardCopyMode.ExcludeHeader;

            ReportMasterViewModel item = dGrid.SelectedItem as ReportMasterViewModel;
            if (item == null)
            {
                return;
            }
            // Example: the title Reboot count with the value 3 puts Reboot count, a tab, then 3 on
            // the clipboard.
            System.Windows.Clipboard.SetText(item.ItemTitle.Value + "\t" + item.ItemData.Value);
        }

        private void ComparaDataGridMenuItem_AllCopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardAllCopy(comparaDataGrid);
        }
        private void RebootDataGridMenuItem_AllCopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardAllCopy(rebootDataGrid);
        }
        private void LastPowerOffDataGridMenuItem_AllCopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardAllCopy(lastPowerOffDataGrid);
        }
        private void FactorDataGridMenuItem_AllCopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardAllCopy(factorDataGrid);
        }
        private void FactorDataGridCGIMenuItem_AllCopyClick(object sender, RoutedEventArgs e)
        {
            DataGridClipboardAllCopy(factorDataGridCGI);
        }


        /// <summary>
        /// Copies every row in order as one title-tab-value line. Every line ends with a newline,
        /// including the last, and the result replaces the whole clipboard text.
        /// </summary>
        private void DataGridClipboardAllCopy(DataGrid dGrid)
        {
            dGrid.ClipboardCopyMode = DataGridClipboardCopyMode.ExcludeHeader;

            if(dGrid.Items != null)
            {
                String s = string.Empty;
                // Items follows the grid's current view, so a user sort changes the order of the
                // copied lines.
                for (int i=0;i< dGrid.Items.Count;i++)
                {
                    ReportMasterViewModel item = dGrid.Items[i] as ReportMasterViewModel;
                    // Example: rows (A, 1) and (B, 2) build A tab 1 newline, then B tab 2 newline.
                    s += item.ItemTitle.Value + "\t" + item.ItemData.Value + "\n";
                }
                System.Windows.Clipboard.SetText(s);
            }
        }

        #endregion


    }
}
