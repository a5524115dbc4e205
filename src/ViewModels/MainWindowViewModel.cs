/*
 * Reads camera log files in parallel through CameraLogManager and turns each successfully read log
 * into a product row in cameraProductInfo. Checking product rows fills the boot-history grid,
 * which can be sorted, time filtered, toggled by error kind and mark, copied to the clipboard,
 * exported to CSV, and painted as coloured strips on the window's canvas. A second flow makes one
 * checked product the master and others numbered comparison slots, building rows of configuration
 * values side by side. Most handlers read grids or selections from MainWindowViewData and return
 * early while it is null. Bulk checkbox changes set isAllCheack first, so per-row subscriptions
 * skip their own rebuild and one rebuild runs at the end.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Notifications;
using CameraLogAnalysisAssistTool.Properties;
using CameraLogAnalysisAssistTool.Views;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// Commands are wired to private handlers in the constructor, and the handlers share the window
    /// reference, the selection guards and the config-slot counters declared below.
    /// </summary>
    public class MainWindowViewModel : BindableBase
    {
        /// <summary>
        /// Each InteractionRequest is raised by a handler below with a notification object that
        /// carries the title and data for a dialog; the progress request also carries the DoWork
        /// delegate and a completion callback.
        /// </summary>
        public InteractionRequest<MessageBoxNotification> MessageBoxNotificationRequest { get; } = new InteractionRequest<MessageBoxNotification>();

        public InteractionRequest<ProgressWindowNotification> ProgressWindowNotificationRequest { get; } = new InteractionRequest<ProgressWindowNotification>();

        public InteractionRequest<ReportProductNotification> ReportProductNotificationRequest { get; } = new InteractionRequest<ReportProductNotification>();

        public InteractionRequest<ReportBootNotification> ReportBootNotificationRequest { get; } = new InteractionRequest<ReportBootNotification>();

        public InteractionRequest<RepotLinkUpDownNotification> RepotLinkUpDownNotificationRequest { get; } = new InteractionRequest<RepotLinkUpDownNotification>();

        public InteractionRequest<RawDataNotification> RawDataNotificationRequest { get; } = new InteractionRequest<RawDataNotification>();

        public ReactiveProperty<string> ApplicationName { get; private set; }

        public ReactiveProperty<string> BootCounter { get; private set; }

        /// <summary>
        /// Holds the number of error-kind histories as a plain number string; DataGridSort
        /// recomputes it on every rebuild and CheckChangeAll resets it to "0".
        /// </summary>
        public ReactiveProperty<string> ErrorBootCounter { get; private set; }

        public ReactiveProperty<string> BootHistoryLimit { get; private set; }

        /// <summary>
        /// The three counters hold a localized label followed by a number, so they are rebuilt from
        /// Properties.Resources whenever the number changes or the culture is switched.
        /// </summary>
        public ReactiveProperty<string> ReadCompleteCounter { get; private set; }

        public ReactiveProperty<string> ReadFailureCounter { get; private set; }

        public ReactiveProperty<string> SelectCounter { get; private set; }

        /// <summary>
        /// Projection of languageManager.Language; the constructor selects entry 0 for Japanese
        /// start-up and entry 1 otherwise, so the order of that source list matters.
        /// </summary>
        public ReadOnlyReactiveCollection<LanguageDisplayViewModel> LanguageDisplay { get; private set; }

        /// <summary>
        /// Read-only mirror of cameraBootHistory; DataGridSort clears and refills the backing
        /// collection, and SelectedIndex of dataGridDataInfo is used as an index into that backing
        /// collection.
        /// </summary>
        public ReadOnlyReactiveCollection<CameraBootHistoryViewModel> CameraBootHistory { get; private set; }

        public ReactiveProperty<FilterContentViewModel> FilterContent { get; private set; }

        /// <summary>
        /// Read-only mirror of cameraReadResultInfo, which the file-reading workers refill with one
        /// line per failed file, or with a single success or cancel line.
        /// </summary>
        public ReadOnlyReactiveCollection<CameraReadResultViewModel> CameraReadResultInfo { get; private set; }

        /// <summary>
        /// Same instance as cameraProductInfo; the product grids' SelectedIndex values are used
        /// directly as indexes into it, so its order must match the order the grid shows.
        /// </summary>
        public ObservableCollection<CameraProductInfoViewModel> CameraProductInfo { get; private set; }

        /// <summary>
        /// Rows of the configuration comparison grid; each row has a master value and one value per
        /// comparison slot, added by AddConpaireItem and removed by DeleteConpaireItem.
        /// </summary>
        public ObservableCollection<ConfigTabContentListItemViewModel> ConfigTabCamdata { get; private set; }

        public ObservableCollection<ConfigTabMasterViewModel> ConfigTabMasterData { get; private set; }

        /// <summary>
        /// Slot list for the comparison: index 0 is the master, and indexes from 1 are comparison
        /// slots whose CompareLink equals their index. Deleting a slot blanks its fields but leaves
        /// it in the list so its number can be reused.
        /// </summary>
        public ObservableCollection<ConfigTabMasterViewModel> ConfigTabItemData { get; private set; }

        public ReactiveProperty<LanguageDisplayViewModel> SelectedLanguageDisplay
        {
            get; private set;
        }

        public ReactiveProperty<int> SelectCameraProductInfoItemIndex { get; set; }

        private LanguageManager languageManager = LanguageManager.Instance;

        private CameraLogManager logManager = CameraLogManager.Instance;

        private ObservableCollection<CameraProductInfoViewModel> cameraProductInfo;

        private ObservableCollection<ConfigTabContentListItemViewModel> configTabCamdata;

        private ObservableCollection<ConfigTabMasterViewModel> configTabMasterData;

        private ObservableCollection<ConfigTabMasterViewModel> configTabItemData;

        public ReactiveCommand LoadedCommand { get; }

        public ReactiveCommand WindowDropCommand { get; }

        public ReadOnlyReactiveCollection<TimeAxisChangedViewModel> TimeAxisList { get; private set; }

        private TimeAxisManager timeAxisManager = TimeAxisManager.Instance;

        public ReactiveProperty<int> SelectTimeAxisIndex { get; set; }

        /// <summary>
        /// Backing list for CameraBootHistory; it stays null until the constructor creates it,
        /// which CheckChangeAll checks for.
        /// </summary>
        public ObservableCollection<CameraBootHistoryViewModel> cameraBootHistory;

        public ReactiveProperty<FilterContentViewModel> filterContent;

        public ObservableCollection<CameraReadResultViewModel> cameraReadResultInfo;

        private FilterContentModel filterContentItem = FilterContentModel.Instance;

        public ReactiveProperty<bool> IsAllChecked { get; set; }

        public ReactiveCommand ErrorFilterCommand { get; set; }

        public ReactiveProperty<bool> IsErrorFilter { get; set; }

        public ReactiveCommand LinkFilterCommand { get; set; }

        public ReactiveProperty<bool> IsLinkFilter { get; set; }

        public ReactiveCommand MarkFilterCommand { get; set; }

        public ReactiveProperty<bool> IsMarkFilter { get; set; }

        public ReactiveCommand RawDataCommand { get; set; }

        public CameraProductInfoViewModel RawDataCommandParam { get; set; }

        public ReactiveCommand ReportProductCommand { get; set; }

        public CameraProductInfoViewModel ReportProductParam { get; set; }

        public ReactiveCommand ReportRebootAndLinkupDownCommand { get; set; }

        public CameraBootInfo ReportRebootAndLinkupDownParam { get; set; }

        public ReactiveCommand BootInfoOutputCSV { get; set; }

        public ReactiveCommand ProductInfoOutputCSV { get; set; }

        public ReactiveCommand ConfigTabOutputCSV { get; set; }

        /// <summary>
        /// Guard raised around bulk changes of IsItemSelect or IsConfigTabItemSelect;
        /// ChangedBootInfo and ConfigTabCheckChanged return at once while it is true, so one bulk
        /// change does not trigger a rebuild per row.
        /// </summary>
        public bool isAllCheack;

        /// <summary>
        /// Holds the drop payload between WindowDropExecute and ReadFileDoWork, which runs later
        /// and reads the dropped paths from it again.
        /// </summary>
        private IDataObject dragDropData;

        /// <summary>
        /// True only after FilterUpdate runs; DataGridSort applies FilterValid only while it is
        /// true, and any per-row check change or bulk check resets it to false.
        /// </summary>
        private bool isFilterUpdate;

        /// <summary>
        /// Reference to the window, set from outside; the handlers read its grids and canvas, and
        /// most of them return early while it is null.
        /// </summary>
        public MainWindow MainWindowViewData { get; set; }

        public ReactiveProperty<SolidColorBrush> ScrollColor { get; set; }

        public ReactiveProperty<double> ScrollStrokTickNess { get; set; }

        public ReactiveProperty<int> DataGridWidth { get; set; }

        public ReactiveCommand FilterUpdate { get; set; }

        public ReactiveCommand FilterContentClear { get; set; }

        public ReactiveCommand IsFilterTimeCommand { get; set; }

        public ReactiveProperty<bool> IsFilterTime { get; set; }

        public ReactiveCommand ConfigTab_ItemDeleteCommand { get; set; }

        public ReactiveCommand ConfigTab_AllDeleteCommand { get; set; }

        /// <summary>
        /// Number of the next comparison slot to append; it starts at 1 because slot 0 is the
        /// master, and AllDeleteEvent resets it to 1.
        /// </summary>
        private int configTabItemPosition = 1;

        /// <summary>
        /// True once a master has been placed in slot 0; ItemAddEvent then treats further additions
        /// as comparisons, and deleting slot 0 or deleting all sets it back to false.
        /// </summary>
        public bool isMasterAdd;

        private string configTabItemName = string.Empty;

        private string configTabItemVersion = string.Empty;

        public ReactiveCommand ConfigNextButtonCommand { get; set; }

        public ReactiveCommand ConfigBackButtonCommand { get; set; }

        public bool ConfigTabAllChecked;

        public ReactiveProperty<bool> IsAdminMode { get; set; }

        public ReactiveProperty<Visibility> AdminModeVisibilty { get; set; }

        public ReactiveCommand SingleCopyCommand { get; private set; }

        public ReactiveCommand AllCopyCommand { get; private set; }

        public ReactiveCommand MarkOnOffCommand { get; private set; }

        public ReactiveCommand MarkAllOffCommand { get; private set; }
        /// <summary>
        /// Shared backing field of both ComboHour and ComboMinuteSecound, so assigning either
        /// property changes what both getters return.
        /// </summary>
        public IEnumerable comboItem;

        public MainWindowViewModel()
        {
            // Title text is the fixed tool name followed by the version from GetAssemblyVersion.
            ApplicationName = new ReactiveProperty<string>("Camera Log Analysis Assist Tool ver " + this.GetAssemblyVersion(), ReactivePropertyMode.Default);
            WindowDropCommand = new ReactiveCommand();
            // The command parameter is expected to be the drop IDataObject, which
            // WindowDropExecute casts directly.
            WindowDropCommand.Subscribe(x => WindowDropExecute(x));
            LanguageDisplay = languageManager.Language.ToReadOnlyReactiveCollection(x => new LanguageDisplayViewModel(x));
            SelectedLanguageDisplay = new ReactiveProperty<LanguageDisplayViewModel>();
            // With the default ReactiveProperty mode the subscription fires immediately with the
            // current null value, which MulchLanguageChanged ignores; the real switch happens when
            // the value is set further down.
            SelectedLanguageDisplay.Subscribe(x => MulchLanguageChanged(x));
            this.cameraProductInfo = new ObservableCollection<CameraProductInfoViewModel>();
            CameraProductInfo = cameraProductInfo;
            // Starts at -1, the grid convention for no selection.
            SelectCameraProductInfoItemIndex = new ReactiveProperty<int>(-1, ReactivePropertyMode.Default);
            ReadCompleteCounter = new ReactiveProperty<string>(Properties.Resources.Label_ReadComplete + 0, ReactivePropertyMode.Default);
            ReadFailureCounter = new ReactiveProperty<string>(Properties.Resources.Label_ReadFailure + 0, ReactivePropertyMode.Default);
            SelectCounter = new ReactiveProperty<string>(Properties.Resources.Label_SelectCount + 0, ReactivePropertyMode.Default);

            IsAllChecked = new ReactiveProperty<bool>(false, ReactivePropertyMode.Default);
            // This subscription fires at once with false, before cameraBootHistory and
            // ErrorBootCounter exist, which is why CheckChangeAll checks cameraBootHistory for
            // null.
            IsAllChecked.Subscribe(x => CheckChangeAll(x));

            ConfigTabAllChecked = false;

            BootCounter = new ReactiveProperty<string>(String.Empty, ReactivePropertyMode.Default);
            ErrorBootCounter = new ReactiveProperty<string>(String.Empty, ReactivePropertyMode.Default);
            BootHistoryLimit = new ReactiveProperty<string>(String.Empty, ReactivePropertyMode.Default);
            this.cameraBootHistory = new ObservableCollection<CameraBootHistoryViewModel>();
            // The read-only wrapper follows Add, Clear and replacement on cameraBootHistory, so
            // only the backing list needs to be changed.
            CameraBootHistory = this.cameraBootHistory.ToReadOnlyReactiveCollection();

            ErrorFilterCommand = new ReactiveCommand();
            ErrorFilterCommand.Subscribe(x => ErrorFilterEvent(x));
            IsErrorFilter = new ReactiveProperty<bool>(false, ReactivePropertyMode.Default);

            LinkFilterCommand = new ReactiveCommand();
            LinkFilterCommand.Subscribe(x => LinkFilterEvent(x));
            IsLinkFilter = new ReactiveProperty<bool>(false, ReactivePropertyMode.Default);

            MarkFilterCommand = new ReactiveCommand();
            MarkFilterCommand.Subscribe(x => MarkFilterEvent(x));
            IsMarkFilter = new ReactiveProperty<bool>(false, ReactivePropertyMode.Default);

            RawDataCommand = new ReactiveCommand();
            RawDataCommand.Subscribe(x => RawDataEvent(x));
            RawDataCommandParam = new CameraProductInfoViewModel();

            ReportProductCommand = new ReactiveCommand();
            ReportProductCommand.Subscribe(x => ReportProductDraw(x));
            ReportProductParam = new CameraProductInfoViewModel();

            ReportRebootAndLinkupDownCommand = new ReactiveCommand();
            ReportRebootAndLinkupDownCommand.Subscribe(x => ReportRebootLinkupDownDraw(x));
            ReportRebootAndLinkupDownParam = new CameraBootInfo();

            cameraReadResultInfo = new ObservableCollection<CameraReadResultViewModel>();
            CameraReadResultInfo = cameraReadResultInfo.ToReadOnlyReactiveCollection();

            // Setting the selection runs MulchLanguageChanged, which switches the thread culture;
            // StartLanguage equal to Japanese picks entry 0, and any other value picks entry 1.
            if (AllConfig.StartLanguage == (int)AllConfig.LANGUAGE_LIST.Japanese)
            {
                SelectedLanguageDisplay.Value = LanguageDisplay[0];
            }
            else
            {
                SelectedLanguageDisplay.Value = LanguageDisplay[1];
            }
            // The counter labels are read again after the culture switch above so that they appear
            // in the chosen language rather than the one active when they were first created.
            ReadCompleteCounter.Value = Properties.Resources.Label_ReadComplete + 0;
            ReadFailureCounter.Value = Properties.Resources.Label_ReadFailure + 0;
            SelectCounter.Value = Properties.Resources.Label_SelectCount + 0;

            TimeAxisList = timeAxisManager.TimeAxis.ToReadOnlyReactiveCollection(x => new TimeAxisChangedViewModel(x));
            SelectTimeAxisIndex = new ReactiveProperty<int>();
            // The index is loaded from the manager before the change subscription is attached, and
            // PropertyChangedAsObservable reports only later changes, so start-up does not call
            // ChangeTimeZone.
            SelectTimeAxisIndex.Value = logManager.TimeZone;
            SelectTimeAxisIndex.PropertyChangedAsObservable().Subscribe(_ => TimeAxisSelectChange());

            BootInfoOutputCSV = new ReactiveCommand();
            BootInfoOutputCSV.Subscribe(a => BootInfoOutputCsvEvent(a));
            ProductInfoOutputCSV = new ReactiveCommand();
            ProductInfoOutputCSV.Subscribe(a => ProductInfoOutputCsvEvent(a));
            ConfigTabOutputCSV = new ReactiveCommand();
            ConfigTabOutputCSV.Subscribe(a => ConfigTabOutputCsvEvent(a));

            ScrollColor = new ReactiveProperty<SolidColorBrush>();

            ScrollStrokTickNess = new ReactiveProperty<double>();
            FilterContent = new ReactiveProperty<FilterContentViewModel>();
            // The filter panel is built from the FilterContentModel singleton; FilterClear builds
            // it again from the same object to reset the panel.
            FilterContent.Value = FilterContentViewModel.Create(filterContentItem);
            FilterUpdate = new ReactiveCommand();
            FilterUpdate.Subscribe(x => FilterUpdateEvent(x));
            FilterContentClear = new ReactiveCommand();
            FilterContentClear.Subscribe(_ => FilterClear());
            IsFilterTimeCommand = new ReactiveCommand();
            IsFilterTimeCommand.Subscribe(_ => FilterTimeUse());
            IsFilterTime = new ReactiveProperty<bool>(false, ReactivePropertyMode.Default);

            ConfigTab_ItemDeleteCommand = new ReactiveCommand();
            // Passing false makes ItemDeleteEvent take the slot from the item grid's selection
            // rather than from the product grid.
            ConfigTab_ItemDeleteCommand.Subscribe(_ => ItemDeleteEvent(false));
            ConfigTab_AllDeleteCommand = new ReactiveCommand();
            ConfigTab_AllDeleteCommand.Subscribe(a => AllDeleteEvent(a));

            this.configTabCamdata = new ObservableCollection<ConfigTabContentListItemViewModel>();
            ConfigTabCamdata = configTabCamdata;

            this.configTabMasterData = new ObservableCollection<ConfigTabMasterViewModel>();
            ConfigTabMasterData = configTabMasterData;

            this.configTabItemData = new ObservableCollection<ConfigTabMasterViewModel>();
            ConfigTabItemData = configTabItemData;
            ConfigNextButtonCommand = new ReactiveCommand();
            ConfigNextButtonCommand.Subscribe(_ => ScrollDiffItem(true));
            ConfigBackButtonCommand = new ReactiveCommand();
            ConfigBackButtonCommand.Subscribe(_ => ScrollDiffItem(false));

            SingleCopyCommand = new ReactiveCommand();
            SingleCopyCommand.Subscribe(_ => SingleCopy());
            AllCopyCommand = new ReactiveCommand();
            AllCopyCommand.Subscribe(_ => AllCopy());

            MarkOnOffCommand = new ReactiveCommand();
            MarkOnOffCommand.Subscribe(_ => MarkOnOff());
            MarkAllOffCommand = new ReactiveCommand();
            MarkAllOffCommand.Subscribe(_ => MarkAllOff());
            IsAdminMode = new ReactiveProperty<bool>();
            AdminModeVisibilty = new ReactiveProperty<Visibility>();

            // Special mode shows the admin-only controls and enables the report dialogs, which
            // ReportProductDraw and ReportRebootLinkupDownDraw check through IsAdminMode.
            if (AllConfig.IsSpecialMode)
            {
                IsAdminMode.Value = true;
                AdminModeVisibilty.Value = Visibility.Visible;
            }
            else
            {
                IsAdminMode.Value = false;
                AdminModeVisibilty.Value = Visibility.Collapsed;
            }

            TestCommand = new ReactiveCommand();
            string test = "aaabbb";
            TestCommand.Subscribe(_ => TestExecute(test));

            LoadedCommand = new ReactiveCommand();
            LoadedCommand.Subscribe(_ => LoadedExecute());
        }

        /// <summary>
        /// Productデータ表示に関する処理
        /// </summary>
        public void ProductDataGridInfo(string sortTarget, object sortKind)
        {
            // Reorders the product rows by one column: the rows are copied to tmp, tmp is sorted,
            // and the collection is cleared and refilled so the bound grid shows the new order.
            // sortTarget is matched against the PRODUCTHEADER_KIND string constants, and an
            // unmatched target refills the rows in their current order. In every branch, a null or
            // Ascending sortKind compares b with a and so yields descending key order, while any
            // other value compares a with b.
            if (MainWindowViewData == null)
            {
                return;
            }
            MainWindow view = MainWindowViewData;
            if (view == null)
            {
                return;
            }

            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);
            // The rows are copied first because cameraProductInfo is cleared below and List.Sort
            // needs a list to work on.
            List<CameraProductInfoViewModel> tmp = new List<CameraProductInfoViewModel>();
            foreach (var item in cameraProductInfo)
            {
                tmp.Add(item);
            }
            // Sorts on the slot text ItemAddEvent wrote, such as the master label or the
            // comparison label with its number, so rows that take part in the comparison group
            // together and rows with empty text gather at one end.
            if (sortTarget == AllConfig.PRODUCTHEADER_KIND.CONFIGTAB_ITEMKIND)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.ConfigTabAddItemStates.Value, a.ConfigTabAddItemStates.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.ConfigTabAddItemStates.Value, b.ConfigTabAddItemStates.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.CONFIGTAB_FILETHERE)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.CamConfData.Value.ConfigFileFlg, a.CamConfData.Value.ConfigFileFlg));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.CamConfData.Value.ConfigFileFlg, b.CamConfData.Value.ConfigFileFlg));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_ERROR)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.ErrorIdent.Value, a.ErrorIdent.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.ErrorIdent.Value, b.ErrorIdent.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_LINK)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.LinkIdent.Value, a.LinkIdent.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.LinkIdent.Value, b.LinkIdent.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_WARNING)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.WarningIdent.Value, a.WarningIdent.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.WarningIdent.Value, b.WarningIdent.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_BOOTHIST)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.BoothistIdent.Value, a.BoothistIdent.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.BoothistIdent.Value, b.BoothistIdent.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_CAMNAME)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.ProductName.Value.Item, a.ProductName.Value.Item));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.ProductName.Value.Item, b.ProductName.Value.Item));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_IPADDRESS)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    // Sorts on IpAddressSort rather than on the displayed address, so ordering
                    // follows whatever that separate key holds.
                    tmp.Sort((a, b) => string.Compare(b.IpAddressSort.Value, a.IpAddressSort.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.IpAddressSort.Value, b.IpAddressSort.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_CAMVERSION)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.CamVersion.Value.Item, a.CamVersion.Value.Item));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.CamVersion.Value.Item, b.CamVersion.Value.Item));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_CAMVERSION_1ST)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.CamVersion1stLoder.Value.Item, a.CamVersion1stLoder.Value.Item));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.CamVersion1stLoder.Value.Item, b.CamVersion1stLoder.Value.Item));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_CAMVERSION_UBOOT)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.CamVersionUboot.Value.Item, a.CamVersionUboot.Value.Item));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.CamVersionUboot.Value.Item, b.CamVersionUboot.Value.Item));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_CAMVERSION_SAFE)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.CamVersionSafe.Value.Item, a.CamVersionSafe.Value.Item));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.CamVersionSafe.Value.Item, b.CamVersionSafe.Value.Item));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_SERIALNO)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.SerialNumber.Value.Item, a.SerialNumber.Value.Item));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.SerialNumber.Value.Item, b.SerialNumber.Value.Item));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_MAKEDATE)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    // Both dates are parsed on every comparison with the current culture, which
                    // MulchLanguageChanged sets; a ProductDate text that does not parse throws
                    // FormatException and abandons the sort before the rows are rewritten.
                    tmp.Sort((a, b) => DateTime.Compare(DateTime.Parse(b.ProductDate.Value.Item), DateTime.Parse(a.ProductDate.Value.Item)));
                }
                else
                {
                    tmp.Sort((a, b) => DateTime.Compare(DateTime.Parse(a.ProductDate.Value.Item), DateTime.Parse(b.ProductDate.Value.Item)));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_BOOTCOUNT)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    // Parses the counts and subtracts them. Example with Ascending: a = "12" and b
                    // = "5" give 5 − 12 = −7, so "12" is placed before "5". A non-numeric count
                    // throws.
                    tmp.Sort((a, b) => int.Parse(b.BootCount.Value) - int.Parse(a.BootCount.Value));
                }
                else
                {
                    tmp.Sort((a, b) => int.Parse(a.BootCount.Value) - int.Parse(b.BootCount.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_CAMACTIVETIME)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    // Active time is parsed from InsideData as a TimeSpan, so a text such as
                    // "1.02:03:04" counts as one day and about two hours and sorts above
                    // "23:00:00".
                    tmp.Sort((a, b) => TimeSpan.Compare(TimeSpan.Parse(b.CamActiveTime.Value.InsideData), TimeSpan.Parse(a.CamActiveTime.Value.InsideData)));
                }
                else
                {
                    tmp.Sort((a, b) => TimeSpan.Compare(TimeSpan.Parse(a.CamActiveTime.Value.InsideData), TimeSpan.Parse(b.CamActiveTime.Value.InsideData)));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_CAMCPULOAD)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.CamCpu.Value.CpuLoadData, a.CamCpu.Value.CpuLoadData));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.CamCpu.Value.CpuLoadData, b.CamCpu.Value.CpuLoadData));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_MACADDRESS)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.MacAddress.Value, a.MacAddress.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.MacAddress.Value, b.MacAddress.Value));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_TIMESTAMP)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => DateTime.Compare(DateTime.Parse(b.TimeStamp.Value), DateTime.Parse(a.TimeStamp.Value)));
                }
                else
                {
                    tmp.Sort((a, b) => DateTime.Compare(DateTime.Parse(a.TimeStamp.Value), DateTime.Parse(b.TimeStamp.Value)));
                }
            }
            else if (sortTarget == AllConfig.PRODUCTHEADER_KIND.PRODUCT_HEADER_FILEPASS)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    tmp.Sort((a, b) => string.Compare(b.FilePath.Value, a.FilePath.Value));
                }
                else
                {
                    tmp.Sort((a, b) => string.Compare(a.FilePath.Value, b.FilePath.Value));
                }
            }
            // Clear and the re-adds happen on the same collection instance the grid is bound to,
            // so the binding stays in place and only its contents change.
            cameraProductInfo.Clear();
            foreach (var item in tmp)
            {
                cameraProductInfo.Add(item);
            }

            //カーソルを元に戻す
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// 各種フィルター機能によるチェック状態の変化
        /// </summary>
        public void ChangedBootInfo()
        {
            // Each product row's IsItemSelect subscription calls this method; bulk changes set
            // isAllCheack so that this per-row path does nothing and the bulk method rebuilds
            // once.
            if (isAllCheack)
            {
                return;
            }

            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);
            // A single check change drops the time and content filter, so the rebuilt list shows
            // all histories of the checked products until FilterUpdate is used again.
            isFilterUpdate = false;
            SelectCameraBootSet();

            //カーソルを元に戻す
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// Productデータチェックボッックスの一斉表示関数
        /// </summary>
        public void CheckChangeAll(bool isChecked)
        {
            // The guard stays up while every row changes, so each row's IsItemSelect subscription
            // returns without rebuilding; it is lowered only at the end.
            isAllCheack = true;
            isFilterUpdate = false;
            // The index from Select is not used; only each row's value is set to the new state.
            foreach (var (value, index) in CameraProductInfo.Select((value, index) => (value, index)))
            {
                if (isChecked)
                {
                    value.IsItemSelect.Value = true;
                }
                else
                {
                    value.IsItemSelect.Value = false;
                }
            }

            // Checking all runs one rebuild over every row. Unchecking all skips the rebuild,
            // empties the boot grid directly, resets the error count and blanks the canvas.
            if (isChecked)
            {
                SelectCameraBootSet();
            }
            else
            {
                // This is null only during the constructor's initial emission from IsAllChecked,
                // when the list and ErrorBootCounter have not been created yet.
                if (cameraBootHistory != null)
                {
                    cameraBootHistory.Clear();
                    ErrorBootCounter.Value = "0";
                    ScrollCanvasClear();
                }
                SelectCounter.Value = Properties.Resources.Label_SelectCount + 0;
            }
            isAllCheack = false;
        }

        /// <summary>
        /// BootInfo表示選択特別機能
        /// </summary>
        private void SelectCameraBootSet()
        {
            if (MainWindowViewData == null)
            {
                return;
            }

            // If any column of the boot grid already has a sort direction, the rebuild keeps that
            // column and direction; otherwise the default ordering below is used.
            bool selector = true;
            foreach (System.Windows.Controls.DataGridColumn item in MainWindowViewData.dataGridDataInfo.Columns)
            {
                if (item.SortDirection.HasValue == true)
                {
                    selector = false;
                    // The column's DisplayIndex is cast to a BOOTHEADER_KIND value, so the
                    // on-screen position of each column must match that numbering for the intended
                    // key to be sorted.
                    DataGridSort(item.DisplayIndex, item.SortDirection.Value);
                    break;
                }
            }

            if (selector)
            {
                // The default passes Descending, which DataGridSort's else branch compares as a
                // against b, so the rebuilt list starts with the oldest UtcDate.
                DataGridSort((int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_DAY, System.ComponentModel.ListSortDirection.Descending);
            }
        }

        /// <summary>
        /// BootInfo表示処理
        /// </summary>
        public void DataGridSort(int sortTarget, object sortKind)
        {
            // Rebuilds the boot grid: it gathers the histories of every checked product,
            // optionally filters them by the filter panel, applies the language, sorts by
            // sortTarget, applies the error, link and mark toggles, counts errors, and repaints
            // the canvas.
            if (MainWindowViewData == null)
            {
                return;
            }

            MainWindow view = MainWindowViewData;
            if (view == null)
            {
                return;
            }

            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);

            // 時間の取得
            DateTime startTime = new DateTime(FilterContent.Value.DayTimeBeforeFindKey.Value.Year,
                FilterContent.Value.DayTimeBeforeFindKey.Value.Month,
                FilterContent.Value.DayTimeBeforeFindKey.Value.Day,
                int.Parse(FilterContent.Value.HourBefore.Value),
                int.Parse(FilterContent.Value.MinuteBefore.Value),
                int.Parse(FilterContent.Value.SecondBefore.Value));
            // Both bounds are built from the date pickers plus the hour, minute and second
            // strings. int.Parse or the DateTime constructor throw when a part is empty,
            // non-numeric or out of range, such as hour "24", and this happens even when
            // isFilterUpdate is false and the bounds go unused.
            DateTime endTime = new DateTime(FilterContent.Value.DayTimeAfterFindKey.Value.Year,
                FilterContent.Value.DayTimeAfterFindKey.Value.Month,
                FilterContent.Value.DayTimeAfterFindKey.Value.Day,
                int.Parse(FilterContent.Value.HourAfter.Value),
                int.Parse(FilterContent.Value.MinuteAfter.Value),
                int.Parse(FilterContent.Value.SecondAfter.Value));

            List<CameraBootInfo.CameraBootHistory> list = new List<CameraBootInfo.CameraBootHistory>();
            int selectCounter = 0;
            // Every checked product adds to selectCounter, even when no loaded log has a matching
            // FilePath. The first CameraLogData whose FilePath matches supplies the histories, and
            // the inner break stops the search there.
            foreach (var (value, index) in CameraProductInfo.Select((value, index) => (value, index)))
            {
                if (value.IsItemSelect.Value == true)
                {
                    foreach (CameraLogData item in logManager.CameraLogData)
                    {
                        if (item.FilePath == value.FilePath.Value)
                        {
                            foreach (CameraBootInfo.CameraBootHistory history in item.BootInfo.BootHistory)
                            {
                                // With the filter active, FilterValid decides per history using
                                // both bounds and IsFilterTime; without it, every history of the
                                // checked product is taken.
                                if (isFilterUpdate)
                                {
                                    if (FilterContent.Value.FilterValid(history, startTime, endTime, IsFilterTime.Value))
                                    {
                                        // Each history gets its language-specific texts chosen
                                        // before it is turned into a row, so a language switch
                                        // becomes visible only after a rebuild.
                                        CameraBootInfo.CameraBootHistory hist = CameraBootLanguageChange(history);
                                        list.Add(hist);
                                    }
                                }
                                else
                                {
                                    CameraBootInfo.CameraBootHistory hist = CameraBootLanguageChange(history);
                                    list.Add(hist);
                                }
                            }
                            break;
                        }
                    }
                    selectCounter++;
                }
            }
            SelectCounter.Value = Properties.Resources.Label_SelectCount + selectCounter.ToString();

            // Boot columns use the same convention as the product sort: null or Ascending orders
            // by b against a and so descending, and any other value orders ascending.
            if (sortTarget == (int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_MARK)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    // Marked entries hold WINGDINGS_WORD_CHECK and unmarked entries hold an empty
                    // string, so the b-against-a order puts marked entries first.
                    list.Sort((a, b) => string.Compare(b.IsMark, a.IsMark));
                }
                else
                {
                    list.Sort((a, b) => string.Compare(a.IsMark, b.IsMark));
                }
            }
            else if (sortTarget == (int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_CAMNAME)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    list.Sort((a, b) => string.Compare(b.CamProductinfo.ProductName.Item, a.CamProductinfo.ProductName.Item));
                }
                else
                {
                    list.Sort((a, b) => string.Compare(a.CamProductinfo.ProductName.Item, b.CamProductinfo.ProductName.Item));
                }
            }
            else if (sortTarget == (int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_IPADDRESS)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    list.Sort((a, b) => string.Compare(b.CamProductinfo.IpAddress, a.CamProductinfo.IpAddress));
                }
                else
                {
                    list.Sort((a, b) => string.Compare(a.CamProductinfo.IpAddress, b.CamProductinfo.IpAddress));
                }
            }
            else if (sortTarget == (int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_DAY)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    // UtcDate is parsed on every comparison using the current culture, so a date
                    // text the culture cannot read throws and abandons the rebuild before the grid
                    // is cleared.
                    list.Sort((a, b) => DateTime.Compare(DateTime.Parse(b.UtcDate), DateTime.Parse(a.UtcDate)));
                }
                else
                {
                    list.Sort((a, b) => DateTime.Compare(DateTime.Parse(a.UtcDate), DateTime.Parse(b.UtcDate)));
                }
            }
            else if (sortTarget == (int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_ERRORLEVEL)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    list.Sort((a, b) => string.Compare(b.ErrorLevel, a.ErrorLevel));
                }
                else
                {
                    list.Sort((a, b) => string.Compare(a.ErrorLevel, b.ErrorLevel));
                }
            }
            else if (sortTarget == (int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_ERRORDETAIL)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    list.Sort((a, b) => string.Compare(b.Factor.Main, a.Factor.Main));
                }
                else
                {
                    list.Sort((a, b) => string.Compare(a.Factor.Main, b.Factor.Main));
                }
            }
            else if (sortTarget == (int)AllConfig.BOOTHEADER_KIND.BOOT_HEADER_FACTORDETAIL)
            {
                if (sortKind == null || sortKind.ToString() == ListSortDirection.Ascending.ToString())
                {
                    list.Sort((a, b) => string.Compare(b.FactorDetail.Main, a.FactorDetail.Main));
                }
                else
                {
                    list.Sort((a, b) => string.Compare(a.FactorDetail.Main, b.FactorDetail.Main));
                }
            }

            cameraBootHistory.Clear();
            int countError = 0;
            // The three toggles decide which histories become rows. With error and link both off,
            // link-up/down entries are hidden and every other kind is shown. Link on with error
            // off shows every kind. Error on shows only error entries, plus link-up/down entries
            // when link is also on. Mark on further keeps only entries whose IsMark equals
            // WINGDINGS_WORD_CHECK. For example, error on, link off and mark on shows marked
            // errors only.
            foreach (CameraBootInfo.CameraBootHistory histroy in list)
            {
                if (IsErrorFilter.Value == false)
                {
                    if (IsLinkFilter.Value == false)
                    {
                        if (IsMarkFilter.Value == false)
                        {
                            if (histroy.ErrorKind != AllConfig.LOGERROR_KIND.linkupDown.ToString())
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                        }
                        else
                        {
                            if (histroy.ErrorKind != AllConfig.LOGERROR_KIND.linkupDown.ToString() && histroy.IsMark == AllConfig.WINGDINGS_WORD_CHECK)
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                        }
                    }
                    else
                    {
                        if (IsMarkFilter.Value == false)
                        {
                            cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                        }
                        else
                        {
                            if (histroy.IsMark == AllConfig.WINGDINGS_WORD_CHECK)
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                        }
                    }
                }
                else
                {
                    if (IsLinkFilter.Value == false)
                    {
                        if (IsMarkFilter.Value == false)
                        {
                            if (histroy.ErrorKind == AllConfig.LOGERROR_KIND.error.ToString())
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                        }
                        else
                        {
                            if (histroy.ErrorKind == AllConfig.LOGERROR_KIND.error.ToString() && histroy.IsMark == AllConfig.WINGDINGS_WORD_CHECK)
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                        }
                    }
                    else
                    {
                        if (IsMarkFilter.Value == false)
                        {
                            if (histroy.ErrorKind == AllConfig.LOGERROR_KIND.error.ToString()
                                || histroy.ErrorKind == AllConfig.LOGERROR_KIND.linkupDown.ToString())
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                        }
                        else
                        {
                            if (histroy.ErrorKind == AllConfig.LOGERROR_KIND.error.ToString() && histroy.IsMark == AllConfig.WINGDINGS_WORD_CHECK)
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                            else if (histroy.ErrorKind == AllConfig.LOGERROR_KIND.linkupDown.ToString() && histroy.IsMark == AllConfig.WINGDINGS_WORD_CHECK)
                            {
                                cameraBootHistory.Add(CameraBootHistoryViewModel.Create(histroy));
                            }
                        }
                    }
                }

                // Errors are counted over the whole sorted list, before the toggles are applied,
                // so hiding rows with a toggle does not lower ErrorBootCounter; the time filter,
                // applied earlier, does lower it.
                if (histroy.ErrorKind == AllConfig.LOGERROR_KIND.error.ToString())
                {
                    countError += 1;
                }
            }

            ErrorBootCounter.Value = countError.ToString();

            // The canvas is painted only while the error toggle is off; ScrollCanvasSeting would
            // also stop after blanking the canvas when the toggle is on.
            if (IsErrorFilter.Value == false)
            {
                ScrollCanvasSeting();
            }

            //カーソルを元に戻す
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// ブートデータの言語化処理
        /// </summary>
        /// <param name="camBoot"></param>
        /// <returns></returns>
        private CameraBootInfo.CameraBootHistory CameraBootLanguageChange(CameraBootInfo.CameraBootHistory camBoot)
        {
            // Copies the japanese or english text into defoltUse for the error detail, remarks and
            // inside info, based on the selected language's Index. Any index other than English
            // falls back to the Japanese text.
            switch (SelectedLanguageDisplay.Value.Index.Value)
            {
                case (int)AllConfig.LANGUAGE_LIST.Japanese:
                    camBoot.ErrorDetail.defoltUse = camBoot.ErrorDetail.japanese;
                    camBoot.Remarks.defoltUse = camBoot.Remarks.japanese;
                    camBoot.InsideInfo.defoltUse = camBoot.InsideInfo.japanese;
                    break;
                case (int)AllConfig.LANGUAGE_LIST.English:
                    camBoot.ErrorDetail.defoltUse = camBoot.ErrorDetail.english;
                    camBoot.Remarks.defoltUse = camBoot.Remarks.english;
                    camBoot.InsideInfo.defoltUse = camBoot.InsideInfo.english;
                    break;
                default:
                    camBoot.ErrorDetail.defoltUse = camBoot.ErrorDetail.japanese;
                    camBoot.Remarks.defoltUse = camBoot.Remarks.japanese;
                    camBoot.InsideInfo.defoltUse = camBoot.InsideInfo.japanese;
                    break;
            }

            return camBoot;
        }

        /// <summary>
        /// スクロールバーのマーキング処理
        /// </summary>
        public void ScrollCanvasSeting()
        {
            // Blanks the canvas first and returns with only that blank while the error toggle is
            // on, so strips are drawn only for unfiltered lists.
            ScrollCanvasClear();

            if (IsErrorFilter.Value == true)
            {
                return;
            }

            if (MainWindowViewData == null)
            {
                return;
            }

            MainWindow view = MainWindowViewData;
            // Each row gets an equal share of the grid body height. Example: ActualHeight 525,
            // header 25 and 100 rows give rowHeight 5, so row 10 is drawn at top 50. With no rows
            // the loop below never runs, so the division result is not used.
            var rowHeight = (view.dataGridDataInfo.ActualHeight - view.dataGridDataInfo.ColumnHeaderHeight) / cameraBootHistory.Count;

            //error表示
            foreach (var (value, index) in cameraBootHistory.Select((value, index) => (value, index)))
            {
                var top = index * rowHeight;

                System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle();
                // A negative width or height would be rejected by WPF, so negative values are
                // clamped to zero before the rectangle is sized.
                if (view.canvas.ActualWidth >= 0)
                {
                    rect.Width = view.canvas.ActualWidth;
                }
                else
                {
                    rect.Width = 0;
                }
                if (rowHeight < 0)
                {
                    rowHeight = 0;
                }
                rect.Height = rowHeight;
                Canvas.SetLeft(rect, 0);
                Canvas.SetTop(rect, top);

                // Error rows get a fixed tinted brush, rows with no error get white, and
                // link-up/down rows get LightSteelBlue; any other kind leaves the rectangle with
                // no brush, so it draws nothing.
                if (value.ErrorKind.Value == AllConfig.LOGERROR_KIND.error.ToString())
                {
                    rect.Stroke = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEF7774"));
                    rect.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEF7774"));
                }
                else if (value.ErrorKind.Value == AllConfig.LOGERROR_KIND.noError.ToString())
                {
                    rect.Stroke = new SolidColorBrush(Colors.White);
                    rect.Fill = new SolidColorBrush(Colors.White);
                }
                else if(value.ErrorKind.Value == AllConfig.LOGERROR_KIND.linkupDown.ToString())
                {
                    rect.Stroke = new SolidColorBrush(Colors.LightSteelBlue);
                    rect.Fill = new SolidColorBrush(Colors.LightSteelBlue);
                }

                // Strips are only ever added; clearing is done by adding an opaque white rectangle
                // over the whole area, so earlier children stay in view.canvas underneath.
                view.canvas.Children.Add(rect);
            }
        }

        /// <summary>
        /// スクロールバーのマーキング初期化
        /// </summary>
        public void ScrollCanvasClear()
        {
            if (MainWindowViewData == null)
            {
                return;
            }
            MainWindow view = MainWindowViewData;

            System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle();
            rect.Width = view.canvas.ActualWidth;
            // The cover height is the grid body height, the grid's actual height minus its header;
            // it is clamped to zero when the grid is smaller than its header.
            if ((view.dataGridDataInfo.ActualHeight - view.dataGridDataInfo.ColumnHeaderHeight) >= 0)
            {
                rect.Height = view.dataGridDataInfo.ActualHeight - view.dataGridDataInfo.ColumnHeaderHeight;
            }
            else
            {
                rect.Height = 0;
            }
            Canvas.SetLeft(rect, 0);
            Canvas.SetTop(rect, 0);
            rect.Stroke = new SolidColorBrush(Colors.White);
            rect.Fill = new SolidColorBrush(Colors.White);
            view.canvas.Children.Add(rect);
        }

        /// <summary>
        /// フィルター更新
        /// </summary>
        private void FilterUpdateEvent(object isFilter)
        {
            // Turns the panel filter on and rebuilds with the current sort column, so FilterValid
            // is applied to every checked product's histories.
            isFilterUpdate = true;
            SelectCameraBootSet();
        }

        /// <summary>
        /// フィルタークリア
        /// </summary>
        private void FilterClear()
        {
            // Replaces the filter panel with a fresh view model built from the same singleton and
            // rebuilds without the panel filter.
            FilterContent.Value = FilterContentViewModel.Create(filterContentItem);
            isFilterUpdate = false;
            SelectCameraBootSet();
        }

        /// <summary>
        /// 時間によるフィルター
        /// </summary>
        private void FilterTimeUse()
        {
            // Only flips the flag; the change takes effect at the next FilterUpdate, since
            // DataGridSort reads IsFilterTime only while isFilterUpdate is true.
            IsFilterTime.Value = !IsFilterTime.Value;
        }


        /// <summary>
        /// Errorのフィルター
        /// </summary>
        private void ErrorFilterEvent(object isFilter)
        {
            // Flips the toggle, rebuilds so the grid reflects the new combination, then repaints
            // the canvas to match the new rows.
            if (IsErrorFilter.Value == false)
            {
                IsErrorFilter.Value = true;
            }
            else
            {
                IsErrorFilter.Value = false;
            }

            SelectCameraBootSet();
            ScrollCanvasSeting();
        }

        /// <summary>
        /// Linkupdownのフィルター
        /// </summary>
        /// <param name="isFilter"></param>
        private void LinkFilterEvent(object isFilter)
        {
            if (IsLinkFilter.Value == false)
            {
                IsLinkFilter.Value = true;
            }
            else
            {
                IsLinkFilter.Value = false;
            }

            SelectCameraBootSet();
            ScrollCanvasSeting();
        }

        /// <summary>
        /// Mark済のフィルター
        /// </summary>
        /// <param name="isFilter"></param>
        private void MarkFilterEvent(object isFilter)
        {
            if (IsMarkFilter.Value == false)
            {
                IsMarkFilter.Value = true;
            }
            else
            {
                IsMarkFilter.Value = false;
            }

            SelectCameraBootSet();
            ScrollCanvasSeting();
        }

        /// <summary>
        /// Configチェック状態変化
        /// </summary>
        /// <param name="isChecked"></param>
        public void ConfigTabCheckChanged(bool isChecked)
        {
            // Reached from each product row's IsConfigTabItemSelect subscription. The product row
            // is taken from prodactListDataGrid's current selection, not from the item whose
            // checkbox changed, so a check on an unselected row acts on the selected one.
            if (isAllCheack)
            {
                return;
            }

            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);
            if (isChecked)
            {
                int selIndex = MainWindowViewData.prodactListDataGrid.SelectedIndex;
                ItemAddEvent(selIndex);
            }
            else
            {
                ItemDeleteEvent(true);
            }
            //カーソルを元に戻す
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// Configデータチェックボッックスの一斉表示処理
        /// </summary>
        public void ConfigTabCheckChangeAll(bool isChecked)
        {
            // Raising the guard keeps each row's IsConfigTabItemSelect subscription from calling
            // ItemAddEvent or ItemDeleteEvent once per row.
            isAllCheack = true;

            foreach (var (value, index) in CameraProductInfo.Select((value, index) => (value, index)))
            {
                // Only products that have a configuration file, with a non-empty ConfigFileFlg,
                // take part; other rows keep their checkbox state.
                if (value.CamConfData.Value.ConfigFileFlg.Length > 0)
                {
                    if (isChecked)
                    {
                        value.IsConfigTabItemSelect.Value = true;
                    }
                    else
                    {
                        value.IsConfigTabItemSelect.Value = false;
                    }
                }
            }

            if (isChecked)
            {
                //カーソルを砂時計にする
                Mouse.SetCursor(Cursors.Wait);
                foreach (var (value, index) in CameraProductInfo.Select((value, index) => (value, index)))
                {
                    // Adds checked products that have no slot text yet, in list order. The first
                    // one becomes the master when none is set, and the rest become comparison
                    // slots, up to the slot limit.
                    if (value.CamConfData.Value.ConfigFileFlg.Length > 0 &&
                        value.IsConfigTabItemSelect.Value == true &&
                        value.ConfigTabAddItemStates.Value.Length <= 0)
                    {
                        ItemAddEvent(index);
                    }
                }
                //カーソルを元に戻す
                Mouse.SetCursor(Cursors.Arrow);
            }
            else
            {
                // Unchecking all removes the master, every comparison and all comparison rows at
                // once.
                AllDeleteEvent(null);
            }
            isAllCheack = false;
        }

        /// <summary>
        /// Configデータリストの取り込みイベント
        /// </summary>
        /// <param name="selIndex"></param>
        private void ItemAddEvent(int selIndex)
        {
            ConfigTabContentListItem confItemList;

            if (MainWindowViewData == null)
            {
                return;
            }

            // A negative index means nothing is selected in the product grid, so an error box is
            // shown instead of adding.
            if (selIndex < 0)
            {
                this.MessageBoxNotificationRequest.Raise(
                    new MessageBoxNotification()
                    {
                        Title = CameraLogAnalysisAssistTool.Properties.Resources.MessageBoxView_Error_Title,
                        TitleUserSet = CameraLogAnalysisAssistTool.Properties.Resources.MessageBoxView_Error_Title,
                        Message = CameraLogAnalysisAssistTool.Properties.Resources.MessageBoxView_SelectData,
                        MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                    }
                );
                return;
            }

            // With no master yet, the selected product becomes the master: the comparison rows are
            // rebuilt from its configuration, and any comparison slots still filled are attached
            // to the new rows.
            if (isMasterAdd == false)
            {
                this.configTabCamdata.Clear();

                const int startPosition = 0;
                // Slot 0 is created on first use and overwritten afterwards, so the comparison
                // slots keep their indexes when the master changes.
                if (ConfigTabItemData.Count <= 0)
                {
                    configTabItemName = cameraProductInfo[selIndex].ProductName.Value.Item;
                    configTabItemVersion = cameraProductInfo[selIndex].CamVersion.Value.Item;

                    this.ConfigTabItemData.Add(ConfigTabMasterViewModel.Create(new ConfigTabMasterItem()
                    {
                        CompareLink = startPosition,
                        DataKind = Properties.Resources.ConfigItem_MasterData,
                        ProductLink = this.cameraProductInfo[selIndex].FilePath.Value,
                        ProductName = cameraProductInfo[selIndex].ProductName.Value.Item,
                        ProductVersion = this.cameraProductInfo[selIndex].CamVersion.Value.Item
                    }));
                }
                else
                {
                    this.ConfigTabItemData[startPosition].CompareLink.Value = startPosition;
                    this.ConfigTabItemData[startPosition].DataKind.Value = Properties.Resources.ConfigItem_MasterData;
                    this.ConfigTabItemData[startPosition].ProductLink.Value = this.cameraProductInfo[selIndex].FilePath.Value;
                    this.ConfigTabItemData[startPosition].ProductName.Value = cameraProductInfo[selIndex].ProductName.Value.Item;
                    this.ConfigTabItemData[startPosition].ProductVersion.Value = this.cameraProductInfo[selIndex].CamVersion.Value.Item;
                }

                // Marks the product as master both in its config data flag and in the text shown
                // in its slot column, which sorting and ItemDeleteEvent rely on.
                cameraProductInfo[selIndex].CamConfData.Value.ConfigAddedFileFlg = (int)AllConfig.CONFIGTAB_MASTER_ITEM_STATES.MASTERADD;
                cameraProductInfo[selIndex].ConfigTabAddItemStates.Value = Properties.Resources.ConfigItem_MasterData;

                this.isMasterAdd = true;
                confItemList = new ConfigTabContentListItem(AllConfig.CONFIGTAB_ITEM_MAXNUM);
                List<string> categoryList = cameraProductInfo[selIndex].CamConfData.Value.CategoryList;
                List<string> subCategoryList = cameraProductInfo[selIndex].CamConfData.Value.SubCategoryList;
                List<string> memuList = cameraProductInfo[selIndex].CamConfData.Value.MainItem;

                // One row per entry of the category list; MakeMasterItem reads the category,
                // subcategory and main-item lists at the same index, so the three lists line up
                // entry for entry.
                for (int i = 0; i < categoryList.Count; i++)
                {
                    confItemList = ConfigTabContentListItemViewModel.MakeMasterItem(categoryList, subCategoryList, memuList, i, AllConfig.CONFIGTAB_ITEM_MAXNUM);
                    //UIスレッド上で行う処理
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        configTabCamdata.Add(ConfigTabContentListItemViewModel.Create(confItemList));
                    })
                    );
                }

                // Filled comparison slots are attached to the new master rows: each slot's product
                // is found by file path, and its value is placed in every row whose category and
                // subcategory pair matches, using the slot's index as the column.
                if (ConfigTabItemData.Count > 1)
                {
                    for (int itemIndex = 1; itemIndex < ConfigTabItemData.Count; itemIndex++)
                    {
                        if (ConfigTabItemData[itemIndex].DataKind.Value.Length > 0)
                        {
                            for (int i = 0; i < cameraProductInfo.Count; i++)
                            {
                                if (cameraProductInfo[i].FilePath.Value == ConfigTabItemData[itemIndex].ProductLink.Value)
                                {
                                    List<string> itemCategoryList = cameraProductInfo[i].CamConfData.Value.CategoryList;
                                    List<string> itemSubCategoryList = cameraProductInfo[i].CamConfData.Value.SubCategoryList;
                                    List<string> itemList = cameraProductInfo[i].CamConfData.Value.MainItem;
                                    for (int confIndex = 0; confIndex < configTabCamdata.Count; confIndex++)
                                    {
                                        var itemString = string.Empty;
                                        for (int itemIndex2 = 0; itemIndex2 < itemCategoryList.Count; itemIndex2++)
                                        {
                                            // Only the first matching pair is used per row; rows
                                            // with no matching pair get no value for this slot.
                                            if (configTabCamdata[confIndex].Content.Value.Item == itemCategoryList[itemIndex2]
                                                && configTabCamdata[confIndex].SubContent.Value.Item == itemSubCategoryList[itemIndex2])
                                            {
                                                itemString = itemList[itemIndex2];
                                                configTabCamdata[confIndex] = ConfigTabContentListItemViewModel.AddConpaireItem(configTabCamdata[confIndex], itemIndex, itemString);
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                List<string> categoryList = cameraProductInfo[selIndex].CamConfData.Value.CategoryList;
                List<string> subCategoryList = cameraProductInfo[selIndex].CamConfData.Value.SubCategoryList;
                List<string> memuList = cameraProductInfo[selIndex].CamConfData.Value.MainItem;
                var itemString = string.Empty;
                bool isAdd = false;

                // The default slot number is the next one to append; a freed slot found below
                // takes precedence.
                int conpaireNumber = configTabItemPosition;
                // Freed slots, those with an empty ProductLink, are reused lowest index first.
                // Example: with slots 1 to 3 filled and slot 2 deleted, the next add fills slot 2
                // and configTabItemPosition stays at 4.
                for (int i = 1; i < ConfigTabItemData.Count; i++)
                {
                    if (ConfigTabItemData[i].ProductLink.Value.Length <= 0)
                    {
                        conpaireNumber = i;
                        this.ConfigTabItemData[conpaireNumber].CompareLink.Value = conpaireNumber;
                        ConfigTabItemData[conpaireNumber].DataKind.Value = Properties.Resources.ConfigItem_ComparisonData + conpaireNumber.ToString();
                        this.ConfigTabItemData[conpaireNumber].ProductLink.Value = this.cameraProductInfo[selIndex].FilePath.Value;
                        this.ConfigTabItemData[conpaireNumber].ProductName.Value = this.cameraProductInfo[selIndex].ProductName.Value.Item;
                        this.ConfigTabItemData[conpaireNumber].ProductVersion.Value = this.cameraProductInfo[selIndex].CamVersion.Value.Item;
                        isAdd = true;
                        break;
                    }
                }

                if (isAdd == false)
                {
                    // Appending is refused once the next number would exceed
                    // CONFIGTAB_ITEM_MAXNUM, so at most that many comparison slots exist beside
                    // the master.
                    if (configTabItemPosition > AllConfig.CONFIGTAB_ITEM_MAXNUM)
                    {
                        this.MessageBoxNotificationRequest.Raise(
                            new MessageBoxNotification()
                            {
                                Title = Properties.Resources.MessageBoxView_Error_Title,
                                TitleUserSet = CameraLogAnalysisAssistTool.Properties.Resources.MessageBoxView_Error_Title,
                                Message = Properties.Resources.MessageBoxView_NumberUpperLimit,
                                MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                            }
                        );
                        return;
                    }

                    this.ConfigTabItemData.Add(ConfigTabMasterViewModel.Create(new ConfigTabMasterItem()
                    {
                        CompareLink = conpaireNumber,
                        DataKind = Properties.Resources.ConfigItem_ComparisonData + conpaireNumber.ToString(),
                        ProductLink = this.cameraProductInfo[selIndex].FilePath.Value,
                        ProductName = this.cameraProductInfo[selIndex].ProductName.Value.Item,
                        ProductVersion = this.cameraProductInfo[selIndex].CamVersion.Value.Item
                    }));
                    // Advances only when a new slot is appended, not when a freed slot is reused.
                    configTabItemPosition++;
                }

                ConfigTabContentListItemViewModel models = new ConfigTabContentListItemViewModel();
                // Values of the new comparison are placed under its slot number in every row whose
                // category and subcategory match; rows with no match get no value for this slot.
                for (int confIndex = 0; confIndex < configTabCamdata.Count; confIndex++)
                {
                    itemString = string.Empty;
                    for (int itemIndex = 0; itemIndex < categoryList.Count; itemIndex++)
                    {
                        if (configTabCamdata[confIndex].Content.Value.Item == categoryList[itemIndex]
                            && configTabCamdata[confIndex].SubContent.Value.Item == subCategoryList[itemIndex])
                        {
                            itemString = memuList[itemIndex];
                            configTabCamdata[confIndex] = ConfigTabContentListItemViewModel.AddConpaireItem(configTabCamdata[confIndex], conpaireNumber, itemString);
                            break;
                        }
                    }
                }
                // The product's flag and slot text record which slot it fills; ItemDeleteEvent
                // later finds the slot by comparing this text with DataKind.
                cameraProductInfo[selIndex].CamConfData.Value.ConfigAddedFileFlg = (int)AllConfig.CONFIGTAB_MASTER_ITEM_STATES.ITEMADD;
                cameraProductInfo[selIndex].ConfigTabAddItemStates.Value = Properties.Resources.ConfigItem_ComparisonData + conpaireNumber.ToString();
            }
        }

        /// <summary>
        /// Configデータ削除イベント
        /// </summary>
        private void ItemDeleteEvent(bool isCheckOff)
        {
            // Removes one slot. The slot is found either from the product grid's selected row,
            // when isCheckOff is true, or from the selected row of the slot grid.
            if (ConfigTabItemData.Count <= 0)
            {
                return;
            }

            if (MainWindowViewData == null)
            {
                return;
            }

            int selIndex = -1;
            if (isCheckOff == true)
            {
                int prodactSelectIndex = MainWindowViewData.prodactListDataGrid.SelectedIndex;
                if (prodactSelectIndex == -1)
                {
                    return;
                }

                for (int index = 0; index < ConfigTabItemData.Count; index++)
                {
                    // The slot is found by matching DataKind with the product's slot text, so both
                    // must keep the exact label ItemAddEvent wrote.
                    if (ConfigTabItemData[index].DataKind.Value == this.cameraProductInfo[prodactSelectIndex].ConfigTabAddItemStates.Value)
                    {
                        selIndex = index;
                        break;
                    }
                }

                if (selIndex == -1)
                {
                    return;
                }
            }
            else
            {
                selIndex = MainWindowViewData.itemDataListDataGrid.SelectedIndex;

                if (selIndex < 0)
                {
                    this.MessageBoxNotificationRequest.Raise(
                        new MessageBoxNotification()
                        {
                            Title = Properties.Resources.MessageBoxView_Error_Title,
                            TitleUserSet = Properties.Resources.MessageBoxView_Error_Title,
                            Message = Properties.Resources.MessageBoxView_SelectDelete,
                            MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                        }
                    );
                    return;
                }

            }

            // Deleting slot 0 clears isMasterAdd, so the next add becomes a master; the comparison
            // rows stay until that add clears them.
            if (selIndex == 0)
            {
                isMasterAdd = false;
            }

            string fileLink = this.ConfigTabItemData[selIndex].ProductLink.Value;
            var conpaireLink = this.ConfigTabItemData[selIndex].CompareLink.Value;
            ConfigTabContentListItemViewModel models = new ConfigTabContentListItemViewModel();
            // Every comparison row drops the value stored under this slot's CompareLink.
            for (int confIndex = 0; confIndex < ConfigTabCamdata.Count; confIndex++)
            {
                models = this.configTabCamdata[confIndex];
                this.ConfigTabCamdata[confIndex] = ConfigTabContentListItemViewModel.DeleteConpaireItem(models, conpaireLink);
            }

            if (MainWindowViewData == null)
            {
                return;
            }

            for (int i = 0; i < cameraProductInfo.Count; i++)
            {
                if (cameraProductInfo[i].FilePath.Value == fileLink)
                {
                    cameraProductInfo[i].CamConfData.Value.ConfigAddedFileFlg = (int)AllConfig.CONFIGTAB_MASTER_ITEM_STATES.NONE;
                    cameraProductInfo[i].ConfigTabAddItemStates.Value = string.Empty;
                    // The guard stops the checkbox change below from calling ConfigTabCheckChanged
                    // and removing a slot again.
                    isAllCheack = true;
                    cameraProductInfo[i].IsConfigTabItemSelect.Value = false;
                    isAllCheack = false;
                    break;
                }
            }
            // The slot stays in ConfigTabItemData with empty fields, which marks it as free for
            // ItemAddEvent to reuse.
            ConfigTabItemData[selIndex].DataKind.Value = "";
            ConfigTabItemData[selIndex].ProductName.Value = "";
            ConfigTabItemData[selIndex].ProductVersion.Value = "";
            ConfigTabItemData[selIndex].ProductLink.Value = "";
        }

        /// <summary>
        /// Configデータを全て削除する
        /// </summary>
        private void AllDeleteEvent(object isFilter)
        {
            if (ConfigTabItemData.Count <= 0)
            {
                return;
            }

            if (MainWindowViewData == null)
            {
                return;
            }

            // With no comparison rows, an error box is shown and the slots are left as they are.
            if (ConfigTabCamdata.Count <= 0)
            {
                this.MessageBoxNotificationRequest.Raise(
                    new MessageBoxNotification()
                    {
                        Title = Properties.Resources.MessageBoxView_Error_Title,
                        TitleUserSet = Properties.Resources.MessageBoxView_Error_Title,
                        Message = Properties.Resources.MessageBoxView_DeleteAll,
                        MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                    }
                );
                return;
            }

            this.ConfigTabCamdata.Clear();
            configTabItemName = "";
            configTabItemVersion = "";

            if (MainWindowViewData == null)
            {
                return;
            }

            // Every product named by a slot gets its flag, slot text and checkbox reset, with the
            // guard up so the checkbox changes do not re-enter the delete path.
            for (int i = 0; i < this.ConfigTabItemData.Count; i++)
            {
                for (int i1 = 0; i1 < this.cameraProductInfo.Count; i1++)
                {
                    if (this.cameraProductInfo[i1].FilePath.Value == ConfigTabItemData[i].ProductLink.Value)
                    {
                        this.cameraProductInfo[i1].CamConfData.Value.ConfigAddedFileFlg = (int)AllConfig.CONFIGTAB_MASTER_ITEM_STATES.NONE;
                        this.cameraProductInfo[i1].ConfigTabAddItemStates.Value = string.Empty;
                        isAllCheack = true;
                        this.cameraProductInfo[i1].IsConfigTabItemSelect.Value = false;
                        isAllCheack = false;
                        break;
                    }
                }
            }
            // Slots are removed rather than blanked, so numbering restarts at 1 and the next add
            // becomes a master.
            this.ConfigTabItemData.Clear();
            configTabItemPosition = 1;
            isMasterAdd = false;
        }

        /// <summary>
        /// 選択アイテムのスクロール処理
        /// </summary>
        /// <param name="isNext"></param>
        public void ScrollDiffItem(bool isNext)
        {
            // Moves the comparison grid's selection to the next or previous row whose master item
            // is marked as different; when there is none in that direction, nothing changes.
            if (MainWindowViewData == null)
            {
                return;
            }

            MainWindow view = MainWindowViewData;

            // With no selection the search starts from row 0, so Next begins at row 1 and Back
            // finds nothing.
            int selectIndex = 0;
            if (view.comparaDataGrid != null && view.comparaDataGrid.SelectedIndex >= 0)
            {
                selectIndex = view.comparaDataGrid.SelectedIndex;
            }

            int index = 0;
            bool set = false;
            if (isNext)
            {
                for (int i = selectIndex + 1; i < ConfigTabCamdata.Count; i++)
                {
                    if (ConfigTabCamdata[i].MasterItem.Value.IsDiff == true)
                    {
                        index = i;
                        set = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = selectIndex - 1; i >= 0; i--)
                {
                    if (ConfigTabCamdata[i].MasterItem.Value.IsDiff == true)
                    {
                        index = i;
                        set = true;
                        break;
                    }
                }
            }

            if (set)
            {
                // The grid gets focus and its current cell and selection are set to the found row,
                // so the highlight is visible and the next search starts from there.
                view.comparaDataGrid.Focus();
                view.comparaDataGrid.ScrollIntoView(index);
                DataGridCellInfo cell;
                if (view.comparaDataGrid.Items.Count > 0)
                {
                    cell = new DataGridCellInfo(
                            view.comparaDataGrid.Items[index],
                            view.comparaDataGrid.Columns[0]);
                    view.comparaDataGrid.CurrentCell = cell;
                    view.comparaDataGrid.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Configタブ比較リストのCSV出力処置
        /// </summary>
        /// <param name="isFilter"></param>
        private void ConfigTabOutputCsvEvent(object isFilter)
        {
            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);
            // The bound rows are copied into a plain list before being passed to OutputCSV. The
            // completion box appears only when the export returns true.
            List<ConfigTabContentListItemViewModel> listModel = new List<ConfigTabContentListItemViewModel>();
            foreach (var item in ConfigTabCamdata)
            {
                listModel.Add(item);
            }
            if (OutputCSV.ConfigComparisonOutPut(listModel, AllConfig.CONFIGTAB_ITEM_MAXNUM))
            {
                this.MessageBoxNotificationRequest.Raise(
                new MessageBoxNotification()
                {
                    Title = Properties.Resources.MessageBoxView_Completion_Title,
                    TitleUserSet = Properties.Resources.MessageBoxView_Completion_Title,
                    Message = Properties.Resources.MessageBoxView_Save,
                    MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                }
            );
            }
            //カーソルを元に戻す
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// ProductDataリストのCSV出力処置
        /// </summary>
        /// <param name="isFilter"></param>
        private void ProductInfoOutputCsvEvent(object isFilter)
        {
            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);
            // The rows are exported in their current grid order, since cameraProductInfo is
            // reordered in place by ProductDataGridInfo.
            List<CameraProductInfoViewModel> listModel = new List<CameraProductInfoViewModel>();
            foreach (var item in cameraProductInfo)
            {
                listModel.Add(item);
            }
            if (OutputCSV.ProductInfoOutPut(listModel))
            {
                this.MessageBoxNotificationRequest.Raise(
                new MessageBoxNotification()
                {
                    Title = Properties.Resources.MessageBoxView_Completion_Title,
                    TitleUserSet = Properties.Resources.MessageBoxView_Completion_Title,
                    Message = Properties.Resources.MessageBoxView_Save,
                    MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                }
            );
            }
            //カーソルを元に戻す
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// BootInfoリストのCSV出力処置
        /// </summary>
        /// <param name="isFilter"></param>
        private void BootInfoOutputCsvEvent(object isFilter)
        {
            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);
            // Only the rows currently shown are exported, after the toggles and panel filter have
            // been applied.
            List<CameraBootHistoryViewModel> listModel = new List<CameraBootHistoryViewModel>();
            foreach (var item in cameraBootHistory)
            {
                listModel.Add(item);
            }
            if (OutputCSV.BootInfoOutPut(listModel))
            {
                this.MessageBoxNotificationRequest.Raise(
                new MessageBoxNotification()
                {
                    Title = Properties.Resources.MessageBoxView_Completion_Title,
                    TitleUserSet = Properties.Resources.MessageBoxView_Completion_Title,
                    Message = Properties.Resources.MessageBoxView_Save,
                    MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                }
            );
            }
            //カーソルを元に戻す
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// 報告データの描画処理
        /// </summary>
        private void ReportProductDraw(object rawData)
        {
            // The product report opens only with a selected product row and admin mode on;
            // otherwise the command does nothing, with no message.
            if (MainWindowViewData == null)
            {
                return;
            }

            if (MainWindowViewData.ProductDataGridInfo.SelectedIndex < 0)
            {
                return;
            }

            if (IsAdminMode.Value == false)
            {
                return;
            }

            int selectedIndexNo = MainWindowViewData.ProductDataGridInfo.SelectedIndex;
            ReportProductNotificationRequest.Raise(
            new ReportProductNotification()
            {
                Title = cameraProductInfo[selectedIndexNo].ProductName.Value.Item,
                ReportProductInfo = cameraProductInfo[selectedIndexNo]
            }
        );
        }

        /// <summary>
        /// 報告データの描画処理
        /// </summary>
        private void ReportRebootLinkupDownDraw(object rawData)
        {
            if (MainWindowViewData == null)
            {
                return;
            }

            if (MainWindowViewData.dataGridDataInfo.SelectedIndex < 0)
            {
                return;
            }

            int selectedIndexNo = MainWindowViewData.dataGridDataInfo.SelectedIndex;
            // Link-up/down rows open their dialog in any mode, while every other kind needs admin
            // mode; the selected index is used directly on cameraBootHistory.
            if (cameraBootHistory[selectedIndexNo].ErrorKind.Value == AllConfig.LOGERROR_KIND.linkupDown.ToString())
            {
                RepotLinkUpDownNotificationRequest.Raise(
                    new RepotLinkUpDownNotification()
                    {
                        Title = cameraBootHistory[selectedIndexNo].CamProductinfo.Value.ProductName.Item,
                        CamHist = cameraBootHistory[selectedIndexNo]
                    }
                );
            }
            else
            {
                if (IsAdminMode.Value == false)
                {
                    return;
                }

                ReportBootNotificationRequest.Raise(
                    new ReportBootNotification()
                    {
                        Title = cameraBootHistory[selectedIndexNo].CamProductinfo.Value.ProductName.Item,
                        CamHist = cameraBootHistory[selectedIndexNo]
                    }
            );
            }
        }

        /// <summary>
        /// RAWデータの描画
        /// </summary>
        private void RawDataEvent(object rawData)
        {
            if (MainWindowViewData == null)
            {
                return;
            }

            // The raw data dialog needs a selected product row; without one, an error box is shown
            // instead.
            int selectedIndex = MainWindowViewData.ProductDataGridInfo.SelectedIndex;
            if (selectedIndex < 0)
            {
                this.MessageBoxNotificationRequest.Raise(
                    new MessageBoxNotification()
                    {
                        Title = Properties.Resources.MessageBoxView_Error_Title,
                        TitleUserSet = Properties.Resources.MessageBoxView_Error_Title,
                        Message = Properties.Resources.MessageBoxView_SelectMasterName,
                        MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                    }
                );
                return;
            }

            Mouse.SetCursor(Cursors.Wait);
            RawDataNotificationRequest.Raise(
                new RawDataNotification()
                {
                    Title = cameraProductInfo[selectedIndex].ProductName.Value.Item,
                    RawDataList = cameraProductInfo[selectedIndex].RawDataList.Value,
                }
            );
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// ファイルのRead処理
        /// </summary>
        /// <param name="param"></param>
        private void WindowDropExecute(object param)
        {
            // The payload is kept in dragDropData because ReadFileDoWork runs later and reads the
            // dropped paths from it again; drops that carry no files are ignored.
            dragDropData = (IDataObject)param;
            if (!dragDropData.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            // The gauge maximum is the number of dropped paths, matching the one ReportProgress
            // call per path in ReadFileDoWork, and ReadFileFinished runs when the work is done.
            this.ProgressWindowNotificationRequest.Raise(
                new ProgressWindowNotification()
                {
                    Title = "Now Loading",
                    DoWork = ReadFileDoWork,
                    ProgressMaxGage = ((string[])dragDropData.GetData(DataFormats.FileDrop)).Length
                },
                ReadFileFinished
            );
        }

        /// <summary>
        /// Runs as the progress notification's DoWork handler with a BackgroundWorker as sender,
        /// reading every dropped path in parallel and reporting one progress step per path.
        /// </summary>
        private void ReadFileDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;

            // The manager is given the selected time axis before reading, so newly read logs use
            // it.
            logManager.TimeZone = SelectTimeAxisIndex.Value;

            ReadOnlyObservableCollection<CameraLogData> info = logManager.CameraLogData;
            // count starts at the number of logs the manager already holds; each successful read
            // on the UI thread wraps info[count] and then advances count, pairing new rows with
            // the manager's entries by position.
            int count = info.Count;
            int progressCount = 0;
            int readErroCount = 0;
            CameraReadResult camread = new CameraReadResult();

            // Result lines from an earlier read are discarded before this batch reports its own.
            if (cameraReadResultInfo.Count > 0)
            {
                cameraReadResultInfo.Clear();
            }

            // Log出力用文字リスト
            ConcurrentQueue<string> logMessages = new ConcurrentQueue<string>();
            // A ConcurrentQueue is used because parallel bodies append to it at the same time; the
            // first line is a localized header, and the queue is written out as the log file
            // afterwards.
            logMessages.Enqueue(Properties.Resources.ReadResult);

            // キャンセルトークン用のソースクラス
            CancellationTokenSource cts = new CancellationTokenSource();
            // At most four files are read at once, and the token lets a cancel request stop
            // further iterations.
            ParallelOptions option = new ParallelOptions();
            // Parallel.ForEachの最大並列実行数
            option.MaxDegreeOfParallelism = 4;
            // キャンセルトークンの設定
            option.CancellationToken = cts.Token;
            // Each body checks the token first, then reads one file and sorts the outcome into
            // success, normal or error. Exceptions thrown by a read are caught per file, so one
            // bad file does not stop the others.
            try
            {

                // 並列処理
                Parallel.ForEach((string[])dragDropData.GetData(DataFormats.FileDrop), option, filePath =>
                {
                    // キャンセルチェック
                    // OperationCanceledExceptionがスローされる
                    option.CancellationToken.ThrowIfCancellationRequested();
                    string readResult;

                    try
                    {
                        readResult = string.Empty;
                        string readMes = string.Empty;
                        logManager.Read(filePath, ref readResult, ref readMes);

                        // Only a "sucsess" result creates a product row. The row, its
                        // subscriptions and the count change all run on the UI thread through the
                        // dispatcher, one at a time.
                        if (readResult == AllConfig.READFILE_KIND.sucsess.ToString())
                        {
                            //UIスレッド上で行う処理
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                cameraProductInfo.Add(CameraProductInfoViewModel.Create(info[count].ProductInfo, info[count].FilePath));
                                // The new row's checkboxes are wired to the boot-grid rebuild and
                                // to the config comparison add/delete path.
                                cameraProductInfo[count].IsItemSelect.Subscribe(_ => ChangedBootInfo());
                                cameraProductInfo[count].IsConfigTabItemSelect.Subscribe(x => ConfigTabCheckChanged(x));
                                count += 1;
                            })
                            );
                            logMessages.Enqueue(Properties.Resources.ReadResult_Success2 + filePath + " → " + readMes);
                        }
                        else if (readResult == AllConfig.READFILE_KIND.normal.ToString())
                        {
                            logMessages.Enqueue(Properties.Resources.ReadResult_Success2 + filePath + " → " + readMes);
                        }
                        else if (readResult == AllConfig.READFILE_KIND.error.ToString())
                        {
                            // Interlocked keeps the shared failure counter correct when bodies on
                            // several threads fail at once.
                            Interlocked.Increment(ref readErroCount);
                            //UIスレッド上で行う処理
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                // The same camread object is filled for each failure on the UI
                                // thread, and a row view model is created from it at once.
                                camread.FilePathTemp = filePath + " → " + readMes;
                                camread.Result = Properties.Resources.ReadResult_Failure + camread.FilePathTemp;
                                camread.IsResult = false;
                                cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                            })
                            );
                            logMessages.Enqueue(Properties.Resources.ReadResult_Failure + filePath + " → " + readMes);
                        }
                    }
                    catch (Exception exception)
                    {
                        Interlocked.Increment(ref readErroCount);
                        //UIスレッド上で行う処理
                        Application.Current.Dispatcher.Invoke((Action)(() =>
                        {
                            camread.Result = Properties.Resources.ReadResult_Failure + filePath + " → " + exception.Message;
                            camread.IsResult = false;
                            cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                        })
                        );
                        logMessages.Enqueue(Properties.Resources.ReadResult_Failure + filePath + " → " + exception.Message);
                    }
                    // Interlocked.Increment returns the new total, so progress values run from 1
                    // up to the number of paths whatever order the files finish in.
                    worker.ReportProgress(Interlocked.Increment(ref progressCount));

                    // キャンセルボタンがクリックされたか確認
                    // ProgressWindowViewModelからキャンセルのイベントを拾う
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        // ループを抜ける
                        cts.Cancel();
                    }

                });
            }
            // 並列処理でキャンセルされた場合
            catch (AggregateException ex)
            {
                // Both catches only write to the console; the method carries on to write the log
                // and update the counters.
                System.Console.WriteLine(ex.Message);
            }
            // キャンセルトークン発行時
            catch (OperationCanceledException ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                cts.Dispose();
            }

            try
            {
                // Logの記録
                if (e.Cancel)
                {
                    logMessages.Enqueue(Properties.Resources.ReadResult_Cancel);
                }
                // The log is written to a CameraLogAnalysisAssistTool folder on the desktop,
                // created if missing, under a 14-digit timestamp name. Two reads in the same
                // second write to the same name, and the later one replaces the earlier. Write
                // failures go only to the console.
                string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + System.IO.Path.DirectorySeparatorChar + "CameraLogAnalysisAssistTool";
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                File.WriteAllLines(path + System.IO.Path.DirectorySeparatorChar + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log", logMessages);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }


            // The completed count is the total number of product rows, including earlier batches,
            // while the failure count covers this batch only.
            ReadCompleteCounter.Value = Properties.Resources.Label_ReadComplete + cameraProductInfo.Count.ToString();
            ReadFailureCounter.Value = Properties.Resources.Label_ReadFailure + readErroCount.ToString();

            // After a cancel, the result list is replaced by a single cancel line, hiding any
            // per-file failures gathered before it.
            if (worker.CancellationPending)
            {
                //UIスレッド上で行う処理
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    cameraReadResultInfo.Clear();
                    camread.Result = Properties.Resources.ReadResult_Cancel;
                    camread.IsResult = false;
                    cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                })
                );
                return;
            }

            // A success line is added only when no file failed; otherwise the list holds one
            // failure line per failed file.
            if (readErroCount == 0)
            {
                //UIスレッド上で行う処理
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    camread.Result = Properties.Resources.ReadResult_Success;
                    camread.IsResult = true;
                    cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                })
                );
            }
        }

        /// <summary>
        /// 読み込み処理が例外で終わった場合は、その内容を知らせる
        /// </summary>
        private void ReadFileFinished(ProgressWindowNotification notification)
        {
            // When the finished notification carries an Error, its message is shown in an error
            // box; otherwise nothing is shown.
            if (notification.Error != null)
            {
                this.MessageBoxNotificationRequest.Raise(
                    new MessageBoxNotification()
                    {
                        Title = Properties.Resources.MessageBoxView_Error_Title,
                        TitleUserSet = Properties.Resources.MessageBoxView_Error_Title,
                        Message = notification.Error.Message,
                        MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK
                    }
                );
            }
        }

        /// <summary>
        /// 起動したファイルの処理
        /// </summary>
        public void AutoStartProcess()
        {
            CameraReadResult camread = new CameraReadResult();

            //UIスレッド上で行う処理
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                // Raising through Dispatcher.Invoke lets this method be called from any thread
                // while the dialog request still runs on the UI thread.
                this.ProgressWindowNotificationRequest.Raise(
                    new ProgressWindowNotification()
                    {
                        Title = "Now Loading",
                        DoWork = AutoStartReadFileDoWork,
                        ProgressMaxGage = AllConfig.LogFilePathList.Count
                    },
                    ReadFileFinished
                );
            })
            );
        }

        /// <summary>
        /// Same read, logging and result steps as ReadFileDoWork, but the paths come from
        /// AllConfig.LogFilePathList instead of a drop.
        /// </summary>
        public void AutoStartReadFileDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;

            logManager.TimeZone = SelectTimeAxisIndex.Value;

            ReadOnlyObservableCollection<CameraLogData> info = logManager.CameraLogData;
            // count keeps rows and manager entries paired by position, starting after the logs
            // already loaded.
            int count = info.Count;
            int progressCount = 0;
            int readErroCount = 0;
            CameraReadResult camread = new CameraReadResult();

            if (cameraReadResultInfo.Count > 0)
            {
                cameraReadResultInfo.Clear();
            }

            // Log出力用文字リスト
            ConcurrentQueue<string> logMessages = new ConcurrentQueue<string>();
            logMessages.Enqueue(Properties.Resources.ReadResult);

            // キャンセルトークン用のソースクラス
            CancellationTokenSource cts = new CancellationTokenSource();
            ParallelOptions option = new ParallelOptions();
            // Parallel.ForEachの最大並列実行数
            option.MaxDegreeOfParallelism = 4;
            // キャンセルトークンの設定
            option.CancellationToken = cts.Token;

            // The gauge maximum set in AutoStartProcess is this list's count, so each path
            // advances progress by one step.
            List<string> logList = AllConfig.LogFilePathList;

            try
            {

                // 並列処理
                Parallel.ForEach(logList, option, filePath =>
                {
                    // キャンセルチェック
                    // OperationCanceledExceptionがスローされる
                    option.CancellationToken.ThrowIfCancellationRequested();
                    string readResult;

                    try
                    {
                        readResult = string.Empty;
                        string readMes = string.Empty;
                        logManager.Read(filePath, ref readResult, ref readMes);

                        if (readResult == AllConfig.READFILE_KIND.sucsess.ToString())
                        {
                            //UIスレッド上で行う処理
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                cameraProductInfo.Add(CameraProductInfoViewModel.Create(info[count].ProductInfo, info[count].FilePath));
                                cameraProductInfo[count].IsItemSelect.Subscribe(_ => ChangedBootInfo());
                                cameraProductInfo[count].IsConfigTabItemSelect.Subscribe(x => ConfigTabCheckChanged(x));
                                count += 1;
                            })
                            );
                            logMessages.Enqueue(Properties.Resources.ReadResult_Success2 + filePath + " → " + readMes);
                        }
                        else if (readResult == AllConfig.READFILE_KIND.normal.ToString())
                        {
                            logMessages.Enqueue(Properties.Resources.ReadResult_Success2 + filePath + " → " + readMes);
                        }
                        else if (readResult == AllConfig.READFILE_KIND.error.ToString())
                        {
                            Interlocked.Increment(ref readErroCount);
                            //UIスレッド上で行う処理
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                camread.FilePathTemp = filePath + " → " + readMes;
                                camread.Result = Properties.Resources.ReadResult_Failure + camread.FilePathTemp;
                                camread.IsResult = false;
                                cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                            })
                            );
                            logMessages.Enqueue(Properties.Resources.ReadResult_Failure + filePath + " → " + readMes);
                        }
                    }
                    catch (Exception exception)
                    {
                        Interlocked.Increment(ref readErroCount);
                        //UIスレッド上で行う処理
                        Application.Current.Dispatcher.Invoke((Action)(() =>
                        {
                            camread.Result = Properties.Resources.ReadResult_Failure + filePath + " → " + exception.Message;
                            camread.IsResult = false;
                            cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                        })
                        );
                        logMessages.Enqueue(Properties.Resources.ReadResult_Failure + filePath + " → " + exception.Message);
                    }
                    // Progress is reported once per path, success or failure, so the gauge reaches
                    // the list's count unless the read is cancelled.
                    worker.ReportProgress(Interlocked.Increment(ref progressCount));

                    // キャンセルボタンがクリックされたか確認
                    // ProgressWindowViewModelからキャンセルのイベントを拾う
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        // ループを抜ける
                        cts.Cancel();
                    }
                });
            }
            // 並列処理でキャンセルされた場合
            catch (AggregateException ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            // キャンセルトークン発行時
            catch (OperationCanceledException ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                cts.Dispose();
            }

            try
            {
                // Logの記録
                if (e.Cancel)
                {
                    logMessages.Enqueue(Properties.Resources.ReadResult_Cancel);
                }
                string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + System.IO.Path.DirectorySeparatorChar + "CameraLogAnalysisAssistTool";
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                File.WriteAllLines(path + System.IO.Path.DirectorySeparatorChar + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log", logMessages);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }


            // Counters are rebuilt with the localized labels; the completed count covers all rows
            // held so far.
            ReadCompleteCounter.Value = Properties.Resources.Label_ReadComplete + cameraProductInfo.Count.ToString();
            ReadFailureCounter.Value = Properties.Resources.Label_ReadFailure + readErroCount.ToString();

            if (worker.CancellationPending)
            {
                //UIスレッド上で行う処理
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    cameraReadResultInfo.Clear();
                    camread.Result = Properties.Resources.ReadResult_Cancel;
                    camread.IsResult = false;
                    cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                })
                );
                return;
            }

            if (readErroCount == 0)
            {
                //UIスレッド上で行う処理
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    camread.Result = Properties.Resources.ReadResult_Success;
                    camread.IsResult = true;
                    cameraReadResultInfo.Add(CameraReadResultViewModel.Create(camread));
                })
                );
            }
        }

        /// <summary>
        /// 言語切り替え時の表記変化
        /// </summary>
        private void ReadResultSet()
        {
            // After a language switch, each result line is rebuilt from the new culture's
            // resources. Failure lines reuse their stored FilePathTemp, and every other line gets
            // the success text.
            foreach (var (value, index) in cameraReadResultInfo.Select((value, index) => (value, index)))
            {
                if (!value.IsResult.Value)
                {
                    this.cameraReadResultInfo[index].Result.Value = Properties.Resources.ReadResult_Failure + this.cameraReadResultInfo[index].FilePathTemp.Value;
                }
                else
                {
                    this.cameraReadResultInfo[index].Result.Value = Properties.Resources.ReadResult_Success;
                }
            }
        }

        /// <summary>
        /// 選択のコピー
        /// </summary>
        private void SingleCopy()
        {
            // Copies the selected boot row as one CSV line; nothing happens without a selection.
            if (MainWindowViewData == null ||
                MainWindowViewData.dataGridDataInfo.SelectedIndex < 0)
            {
                return;
            }

            int selectedIndexNo = MainWindowViewData.dataGridDataInfo.SelectedIndex;
            var item1 = cameraBootHistory[selectedIndexNo].CamProductinfo.Value.ProductName.Item;
            var item2 = cameraBootHistory[selectedIndexNo].CamProductinfo.Value.IpAddress;
            var item5 = cameraBootHistory[selectedIndexNo].StartupDate.Value;
            // The boot-factor column is copied as "〇" when the row has any boot-factor text, and
            // as empty otherwise.
            var item7 = cameraBootHistory[selectedIndexNo].BootFactor.Value.Length > 0 ? "〇" : "";
            var item8= cameraBootHistory[selectedIndexNo].Factor.Value.Main;
            var item9 = cameraBootHistory[selectedIndexNo].FactorDetail.Value.Main;

            string delimiter = ",";
            // Every field is wrapped in quotes with inner quotes doubled, so a value ab"c becomes
            // "ab""c", and each field, the last included, is followed by a comma.
            Func<string, string> delimiterCheck = str => $"\"{str.Replace("\"", "\"\"")}\"";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append($"{delimiterCheck(item1)}{delimiter}");
            sb.Append($"{delimiterCheck(item2)}{delimiter}");
            sb.Append($"{delimiterCheck(item5)}{delimiter}");
            sb.Append($"{delimiterCheck(item7)}{delimiter}");
            sb.Append($"{delimiterCheck(item8)}{delimiter}");
            sb.Append($"{delimiterCheck(item9)}{delimiter}");
            Clipboard.SetText(sb.ToString());

        }

        /// <summary>
        /// 全体のコピー
        /// </summary>
        private void AllCopy()
        {
            // Copies every shown boot row, one CSV line each, in grid order, but still needs a
            // selected row before it copies anything.
            if (MainWindowViewData == null ||
                MainWindowViewData.dataGridDataInfo.SelectedIndex < 0)
            {
                return;
            }

            int selectedIndexNo = MainWindowViewData.dataGridDataInfo.SelectedIndex;
            string delimiter = ",";
            Func<string, string> delimiterCheck = str => $"\"{str.Replace("\"", "\"\"")}\"";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (var (value, index) in cameraBootHistory.Select((value, index) => (value, index)))
            {
                var item1 = cameraBootHistory[index].CamProductinfo.Value.ProductName.Item;
                var item2 = cameraBootHistory[index].CamProductinfo.Value.IpAddress;
                var item5 = cameraBootHistory[index].StartupDate.Value;
                var item7 = cameraBootHistory[index].BootFactor.Value.Length > 0 ? "〇" : "";
                var item8 = cameraBootHistory[index].Factor.Value.Main;
                var item9 = cameraBootHistory[index].FactorDetail.Value.Main;

                sb.Append($"{delimiterCheck(item1)}{delimiter}");
                sb.Append($"{delimiterCheck(item2)}{delimiter}");
                sb.Append($"{delimiterCheck(item5)}{delimiter}");
                sb.Append($"{delimiterCheck(item7)}{delimiter}");
                sb.Append($"{delimiterCheck(item8)}{delimiter}");
                sb.Append($"{delimiterCheck(item9)}{delimiter}");
                // AppendLine ends each row, so the clipboard text has one line per row, each with
                // six quoted fields and a trailing comma.
                sb.AppendLine();
            }
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Mark表示のオンオフ
        /// </summary>
        private void MarkOnOff()
        {
            if (MainWindowViewData == null ||
                MainWindowViewData.dataGridDataInfo.SelectedIndex < 0)
            {
                return;
            }

            int selectedIndexNo = MainWindowViewData.dataGridDataInfo.SelectedIndex;
            // Toggles the mark on the selected row between empty and WINGDINGS_WORD_CHECK.
            cameraBootHistory[selectedIndexNo].IsMark.Value = cameraBootHistory[selectedIndexNo].IsMark.Value == string.Empty ? AllConfig.WINGDINGS_WORD_CHECK : string.Empty;

            // The list is rebuilt only while the mark filter is on, so a row just unmarked leaves
            // the filtered view; with the filter off, the row just changes in place.
            if (IsMarkFilter.Value)
            {
                SelectCameraBootSet();
                ScrollCanvasSeting();
            }
        }

        /// <summary>
        /// 全てのMarkオフ処理
        /// </summary>
        private void MarkAllOff()
        {
            // Clears the mark on every shown row; as with MarkOnOff, the grid is rebuilt only when
            // the mark filter is on.
            foreach (var (value, index) in cameraBootHistory.Select((value, index) => (value, index)))
            {
                cameraBootHistory[index].IsMark.Value = string.Empty;
            }

            if (IsMarkFilter.Value)
            {
                SelectCameraBootSet();
                ScrollCanvasSeting();
            }
        }

        /// <summary>
        /// 時間軸の切り替え処理
        /// </summary>
        private void TimeAxisSelectChange()
        {
            // The manager gets the new time axis and converts the logs it holds through
            // ChangeTimeZone.
            logManager.TimeZone = SelectTimeAxisIndex.Value;
            logManager.ChangeTimeZone();
        }

        /// <summary>
        /// Static, so it holds for every instance in the process, as the metadata override it
        /// guards is process-wide.
        /// </summary>
        private static bool isLanguageMetadataSet;

        /// <summary>
        /// 言語を切り替える
        /// </summary>
        private void MulchLanguageChanged(LanguageDisplayViewModel ldv)
        {
            // Returns on the initial null emission from the constructor's subscription.
            if (SelectedLanguageDisplay.Value == null)
            {
                return;
            }
            AllConfig.SELECTED_LANGUAGE = SelectedLanguageDisplay.Value.Name.Value;

            //カーソルを砂時計にする
            Mouse.SetCursor(Cursors.Wait);
            // English selects en-US and any other name selects ja-JP, for both the resource
            // service and the thread culture. The thread culture also decides how the
            // DateTime.Parse and TimeSpan.Parse calls in the sorts read date text.
            if (SelectedLanguageDisplay.Value.Name.Value == AllConfig.LANGUAGE_LIST.English.ToString())
            {
                ResourceService.Current.ChangeCulture("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            else
            {
                ResourceService.Current.ChangeCulture("ja-JP");
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("ja-JP");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ja-JP");
            }
            // WPF は言語メタデータを型ごとに一度しか受け付けない（二度目は例外になる）ため、最初の一度だけ設定する
            if (!isLanguageMetadataSet)
            {
                FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
                isLanguageMetadataSet = true;
            }

            // Result lines are relabelled and the boot grid is rebuilt so CameraBootLanguageChange
            // picks the texts for the new language.
            ReadResultSet();
            SelectCameraBootSet();

            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// ウインドウ初回起動イベント処理
        /// </summary>
        private void LoadedExecute()
        {
        }

        /// <summary>
        /// アプリケーションのバージョン
        /// </summary>
        /// <returns></returns>
        public string GetAssemblyVersion()
        {
            string ver1 = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ver1 = ver1.Substring(0, ver1.Length - 2);
            return ver1;
        }

        /// <summary>
        /// ComboBox用コレクション変数(時)
        /// </summary>
        public IEnumerable ComboHour
        {
            get
            {
                // Until a collection is assigned, the getter returns a fresh sequence of hours "0"
                // to "23"; after assignment, the stored collection is returned instead.
                if (comboItem == null)
                {
                    return from i in Enumerable.Range(0, 24)
                           select new TimeSetToComboBox()
                           {
                               ComboTimeItem = i.ToString()
                           };
                }
                else
                {
                    return comboItem;
                }
            }
            set
            {
                // SetProperty writes the field shared with ComboMinuteSecound and raises the
                // change notification only when the value differs.
                SetProperty(ref comboItem, value);
            }
        }

        /// <summary>
        /// ComboBox用コレクション変数(分・秒)
        /// </summary>
        public IEnumerable ComboMinuteSecound
        {
            get
            {
                // Until a collection is assigned, the getter returns "0" to "59"; any assignment
                // through either property replaces this list for both.
                if (comboItem == null)
                {
                    return from i in Enumerable.Range(0, 60)
                           select new TimeSetToComboBox()
                           {
                               ComboTimeItem = i.ToString()
                           };
                }
                else
                {
                    return comboItem;
                }
            }
            set
            {
                SetProperty(ref comboItem, value);
            }
        }

        // テスト用コマンド
        public ReactiveCommand TestCommand { get; private set; }
        private void TestExecute(object param)
        {
            this.MessageBoxNotificationRequest.Raise(
                new MessageBoxNotification()
                {
                    Title = "aaa",
                    TitleUserSet = "aaaaaaa",
                    Message = "message",
                    MessageBoxButton = MessageBoxNotification.MessageBoxButtons.YesNoCancel
                }
            );
        }
    }
}
