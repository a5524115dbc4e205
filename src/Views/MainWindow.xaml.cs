/*
 * Code-behind for the main window that routes grid, canvas and checkbox events to the
 * MainWindowViewModel taken from DataContext, while keeping only view-specific work here. The
 * constructor builds the comparison grid's columns in code and may start an automatic load. The
 * Loaded handler then hands the window itself to the view model. The canvas click handler maps a
 * vertical click position to a row of dataGridDataInfo. The two sort handlers replace the
 * DataGrid's built-in sorting with sorting done by the view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.ViewModels;
using MahApps.Metro.Controls;
using CameraLogAnalysisAssistTool.Properties;
using System.Threading;

namespace CameraLogAnalysisAssistTool.Views
{
    public partial class MainWindow : MetroWindow
    {
        public MainWindow()
        {
            // InitializeComponent must run first, because comparaDataGridDataMake reads
            // DataContext and adds columns to comparaDataGrid; if DataContext is still null at
            // that point, no columns are built and no automatic start happens.
            this.InitializeComponent();
            this.Loaded += this_loaded;

            //比較タブ部分表示データ作成
            comparaDataGridDataMake();

        }

        //画面表示行番号
        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers show a 1-based position, so the row at index 0 is labelled "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        //初回表示時
        private void this_loaded(object sender, RoutedEventArgs e)
        {
            //mainWindowViewModelにビューを登録
            ////mainWindowViewModelを取得
            MainWindowViewModel mainWindowViewModel = (MainWindowViewModel)DataContext;
            // This is done in Loaded rather than the constructor, so the window is fully built
            // before the view model is given a reference to it.
            mainWindowViewModel.MainWindowViewData = this;

            AdminModeItemSet();

        }


        private void AdminModeItemSet()
        {
        }

        //データグリッドサイズ変更
        private void DataGrid_SizeChanged(object sender, RoutedEventArgs e)
        {
            ////キャンバスの設定をする。
            //ViewModelのキャンバスコントロールを取得する

            ((MainWindowViewModel)this.DataContext).ScrollCanvasSeting();
        }

        //キャンバスのクリック位置からデータグリッドを移動する
        private void Canvas_MouseClick(object sender, MouseButtonEventArgs e)
        {
            //クリック位置を取得する
            Point point = e.GetPosition(canvas);

            //データグリッドの登録行数を取得する
            int gridRowNum = 0;
            // The rows are counted by walking ItemsSource, so the count reflects the bound source
            // rather than Items.
            foreach (var d in dataGridDataInfo.ItemsSource)
            {
                // Example: with ActualHeight 530, ColumnHeaderHeight 30 and 100 rows, each row
                // maps to 5 px, so a click at Y=42 gives floor(8.4) = 8, the ninth row.
                gridRowNum++;
            }

            //クリックした位置から整数化したindex値を作る。異常値の場合は0か登録数（１減の状態）にする
            int clickRowIndex = (int)Math.Floor(point.Y / ((dataGridDataInfo.ActualHeight - dataGridDataInfo.ColumnHeaderHeight) / gridRowNum));
            //補正
            //最大値
            if(clickRowIndex > dataGridDataInfo.Items.Count-1)
            {
                // A click below the last mapped row is clamped to the last item. With an empty
                // grid this yields -1, which the next check raises to 0.
                clickRowIndex = dataGridDataInfo.Items.Count-1;
            }
            //最小値
            if(clickRowIndex < 0)
            {
                // Both following steps are guarded by Items.Count > 0, so index 0 is never used on
                // an empty grid.
                clickRowIndex = 0;
            }

            //dataGridDataInfoのindex値をクリックした値にする
            dataGridDataInfo.Focus();
            if (dataGridDataInfo.Items.Count > 0)
            {
                // Scrolling first brings the target row into view; then the current cell (first
                // column) and the selected index are set, so keyboard focus and selection agree.
                dataGridDataInfo.ScrollIntoView(dataGridDataInfo.Items[clickRowIndex]);
            }

            if (dataGridDataInfo.Items.Count > 0)
            {
                DataGridCellInfo select = new DataGridCellInfo(dataGridDataInfo.Items[clickRowIndex], dataGridDataInfo.Columns[0]);
                dataGridDataInfo.CurrentCell = select;
                dataGridDataInfo.SelectedIndex = clickRowIndex;
            }
        }

        //ソート機能
        private void BootDataGridSort(object sender, DataGridSortingEventArgs e)
        {
            //ソートのタイプを変えておく
            if (null == e.Column.SortDirection || e.Column.SortDirection == ListSortDirection.Descending)
            {
                // The direction toggles: an unsorted or descending column becomes ascending, and
                // an ascending column becomes descending.
                e.Column.SortDirection = ListSortDirection.Ascending;
            }
            else
            {
                e.Column.SortDirection = ListSortDirection.Descending;
            }

            //ソート項目
            ListSortDirection? sortDirection = e.Column.SortDirection;

            //ソート項目の列数
            int sortColumnIndex = e.Column.DisplayIndex;

            // Sorting is delegated by DisplayIndex, which is the column's position as currently
            // shown, and Handled = true stops the DataGrid from applying its own sort on top.
            MainWindowViewModel mainWindowViewModel = (MainWindowViewModel)DataContext;
            mainWindowViewModel.DataGridSort(sortColumnIndex, sortDirection);

            //既定のソートを止める
            e.Handled = true;
        }

        //ソート機能
        private void ProductDataGridSort(object sender, DataGridSortingEventArgs e)
        {
            //ソートのタイプを変えておく
            if (null == e.Column.SortDirection || e.Column.SortDirection == ListSortDirection.Descending)
            {
                // This uses the same ascending/descending toggle as BootDataGridSort.
                e.Column.SortDirection = ListSortDirection.Ascending;
            }
            else
            {
                e.Column.SortDirection = ListSortDirection.Descending;
            }

            //ソート項目
            ListSortDirection? sortDirection = e.Column.SortDirection;

            //ソート項目の列名
            string sortColumnHeader = e.Column.Header.ToString();

            // This grid identifies the column by its header text rather than its position before
            // delegating the sort to the view model.
            MainWindowViewModel mainWindowViewModel = (MainWindowViewModel)DataContext;
            mainWindowViewModel.ProductDataGridInfo(sortColumnHeader, sortDirection);

            //既定のソートを止める
            e.Handled = true;
        }


        //データ比較タブのデータグリッドを作成する
        private void comparaDataGridDataMake()
        {
            //データ作成はmaxの256で作る。
            MainWindowViewModel mainWindowViewModel = (MainWindowViewModel)DataContext;

            if (mainWindowViewModel != null)
            {

                // One column is built per comparison slot, up to AllConfig.CONFIGTAB_ITEM_MAXNUM.
                // Each column binds by index into HikakuItem.Value, so column i shows
                // Value[i].Item.
                for (int i = 0; i < AllConfig.CONFIGTAB_ITEM_MAXNUM; i++)
                {
                    //汎用使用するString
                    string tStr;

                    //下地作成Column
                    DataGridTextColumn addColum = new DataGridTextColumn();
                    // Each column gets its own new Style, so the per-index triggers added below
                    // are not shared between columns.
                    addColum.CellStyle = new Style();

                    //設定
                    addColum.Width = 250;

                    //ヘッダー
                    tStr = Properties.Resources.ConfigHeader_Comparison + (i + 1);
                    // Headers are numbered from 1, so for i = 0 the header is the comparison
                    // resource text followed by "1".
                    addColum.Header = tStr;

                    //バインド方法
                    tStr = "HikakuItem.Value[" + i + "].Item";
                    addColum.Binding = new Binding(tStr);

                    //fucus時のトリガー
                    Trigger focusTrigger = new Trigger();
                    // A selected cell gets a light blue background.
                    focusTrigger.Property = DataGridCell.IsSelectedProperty;
                    focusTrigger.Value = true;
                    focusTrigger.Setters.Add(new Setter(BackgroundProperty, new SolidColorBrush(Colors.LightBlue)));
                    addColum.CellStyle.Triggers.Add(focusTrigger);

                    //差分ありのトリガー設定
                    DataTrigger diffTrigger = new DataTrigger();
                    tStr = "HikakuItem.Value[" + i + "].IsDiff";
                    // When Value[i].IsDiff is true the text turns red; the following trigger sets
                    // it back to black when IsDiff is false.
                    diffTrigger.Binding = new Binding(tStr);
                    diffTrigger.Value = true;
                    diffTrigger.Setters.Add(new Setter(ForegroundProperty, new SolidColorBrush(Colors.Red)));

                    //diffTriggerをスタイルに追加する。
                    addColum.CellStyle.Triggers.Add(diffTrigger);

                    //差分なしのトリガー設定
                    diffTrigger = new DataTrigger();
                    tStr = "HikakuItem.Value[" + i + "].IsDiff";
                    diffTrigger.Binding = new Binding(tStr);
                    diffTrigger.Value = false;
                    diffTrigger.Setters.Add(new Setter(ForegroundProperty, new SolidColorBrush(Colors.Black)));

                    //diffTriggerをスタイルに追加する。
                    addColum.CellStyle.Triggers.Add(diffTrigger);

                    //線引き
                    addColum.CellStyle.Setters.Add(new Setter(BorderThicknessProperty, new Thickness(0.0)));

                    //カラムリストに追加する
                    comparaDataGrid.Columns.Add(addColum);
                }
                //初回でログファイルが登録済みだったら、ロード処理を始める
                if (0 < AllConfig.LogFilePathList.Count)
                {
                    //自動開始用スレッドを建てる
                    Task task = new Task(() =>
                    {
                        //一秒スリープ
                        Thread.Sleep(1000);
                        // AutoStartProcess runs on a pool thread after a one-second sleep, not on
                        // the UI thread, and the constructor returns without waiting for it.
                        mainWindowViewModel.AutoStartProcess();
                        return;
                    });

                    //スレッドスタート
                    task.Start();
                }
            }
        }

        //多言語言語変更
        private void MulchLangage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both checks are needed because this handler can fire while the window is still
            // loading, before the data context or the grid exists.
            if (((MainWindowViewModel)DataContext != null) && (comparaDataGrid != null))
            {
                // The numbering counter advances only for comparison columns. Columns whose header
                // equals the category, subcategory or master-data text keep their header and are
                // skipped.
                int cnt = 1;
                for (int i = 0;i < comparaDataGrid.Columns.Count;i++)
                {
                    if(comparaDataGrid.Columns[i].Header.ToString() != Properties.Resources.ConfigHeader_Catergory &&
                        comparaDataGrid.Columns[i].Header.ToString() != Properties.Resources.ConfigHeader_SubCatergory &&
                        comparaDataGrid.Columns[i].Header.ToString() != Properties.Resources.ConfigHeader_MasterData)
                    {
                        // Headers are rebuilt from the resource text currently in effect, so they
                        // follow the newly selected language.
                        comparaDataGrid.Columns[i].Header = Properties.Resources.ConfigHeader_Comparison + cnt;
                        cnt++;
                    }
                    
                }
            }
        }

        //configタブの、allチェックボックスを変更した場合の処理
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The "all" box's checked state is passed to the view model, which applies it to the
            // update checks of the individual config items.
            MainWindowViewModel mainWindowViewModel = (MainWindowViewModel)DataContext;
            if (mainWindowViewModel != null)
            {
                //内部のすべてupdateするチェックを連動させる。
                mainWindowViewModel.ConfigTabCheckChangeAll(ConfigTabAllCheck.IsChecked.Value);
            }
        }
    }
} 
