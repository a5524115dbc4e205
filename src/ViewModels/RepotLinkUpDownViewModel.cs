/*
 * Backs a Prism popup that reports a link up/down event. The RepotLinkUpDownNotification handed in
 * through Notification supplies a camera history record. On the view's Loaded command, two row
 * collections are rebuilt from that record and the opinion and handling texts are copied. The
 * product rows come from the record's CamProductinfo. The event rows come from its startup date, a
 * fixed file name and its OriginalDataUtc text. The output command passes snapshots of both
 * collections and the two texts to OutputCSV.ReortLinkUpDownOutPut and shows a message box on
 * success, and the close command calls FinishInteraction.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Notifications;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Reactive.Bindings;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly; it has the same
    /// shape as ReportProductViewModel but a different notification type and different row sources.
    /// </summary>
    class RepotLinkUpDownViewModel : BindableBase, IInteractionRequestAware
    {
        #region ---初期化
        public ReactiveCommand LoadedCommand { get; private set; } = new ReactiveCommand();
        public InteractionRequest<MessageBoxNotification> MessageBoxNotificationRequest { get; } = new InteractionRequest<MessageBoxNotification>();
        /// <summary>
        /// Product rows, 18 in a fixed order, rebuilt by BasicInfoSet on every Loaded.
        /// </summary>
        public ObservableCollection<ReportMasterViewModel> ReportBootInfo { get; set; } = new ObservableCollection<ReportMasterViewModel>();
        /// <summary>
        /// Three event rows: occurrence date, log file name and log content.
        /// </summary>
        public ObservableCollection<ReportMasterViewModel> LinkUpDownInfo { get; set; } = new ObservableCollection<ReportMasterViewModel>();
        /// <summary>
        /// Opinion text shown in the view and written to the CSV.
        /// </summary>
        public ReactiveProperty<string> ViewData { get; set; } = new ReactiveProperty<string>();
        public ReactiveProperty<string> DealData { get; set; } = new ReactiveProperty<string>();
        public ReactiveCommand ReportLinkUpDownOutputCSV { get; set; }

        #endregion

        #region---ReactivePropertyとReactiveCommandの定義

        /// <summary>
        /// Default instance until the popup action assigns one through Notification; rows are read
        /// from whichever instance is here when Loaded fires.
        /// </summary>
        private RepotLinkUpDownNotification notification  = new RepotLinkUpDownNotification();
        /// <summary>
        /// Runs RepotClose, which ends the popup interaction.
        /// </summary>
        public ReactiveCommand ReportProductWindowCloseCommand { get; private set; } = new ReactiveCommand();  //ViewModelの画面Unloadedイベント
        public ReactiveProperty<int> ItemWidth { get; set; } = new ReactiveProperty<int>() { Value = 862 };  //結果表示欄横幅
        #endregion

        #region ---React通知登録
        /// <summary>
        /// The setter casts to RepotLinkUpDownNotification, so any other INotification type throws
        /// InvalidCastException.
        /// </summary>
        public INotification Notification
        {
            get { return this.notification; }
            set { SetProperty(ref this.notification, (RepotLinkUpDownNotification)value); }
        }

        /// <summary>
        /// Assigned by the hosting popup action; invoking it closes the popup.
        /// </summary>
        public Action FinishInteraction { get; set; }

        public RepotLinkUpDownViewModel()
        {
            //ViewModelの画面Loadedイベント
            this.LoadedCommand.Subscribe(_ => this.LoadedExecute());
            //ViewModelの画面Unloadedイベント
            this.ReportProductWindowCloseCommand.Subscribe(_ => this.RepotClose());
            ReportLinkUpDownOutputCSV = new ReactiveCommand();
            this.ReportLinkUpDownOutputCSV.Subscribe(a => this.ReportLinkUpDownOutputCsvEvent(a));
        }
        #endregion

        #region ---処理
        /// <summary>
        /// Opinion and Coping hold objects, and only their Self strings are copied. The null checks
        /// test the object, not Self, so a non-null object whose Self is null sets the property to
        /// null rather than empty.
        /// </summary>
        public void LoadedExecute()
        {
            //Viewの初期化処理
            BasicInfoSet();
            ViewData.Value = "";
            DealData.Value = "";
            if (notification.CamHist.Opinion.Value != null)
            {
                ViewData.Value = notification.CamHist.Opinion.Value.Self;
            }
            if (notification.CamHist.Coping.Value != null)
            {
                DealData.Value = notification.CamHist.Coping.Value.Self;
            }
        }

        /// <summary>
        /// Unlike the product report, these rows read CamProductinfo fields directly and copy no
        /// IsDiff flag. Most rows leave IsItem at its default, and only the CPU-load row sets it to
        /// false explicitly.
        /// </summary>
        private void BasicInfoSet()
        {
            //リセット
            ReportBootInfo.Clear();
            //LINK Up/Downの場合はCamProductinfo
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_CAMNAME,
                ItemData = this.notification.CamHist.CamProductinfo.Value.ProductName.Item,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_IPADDRESS,
                ItemData = this.notification.CamHist.CamProductinfo.Value.IpAddress
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_APL,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersion.Item,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_1STLOADER,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersion1stLoder.Item,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_UBOOT,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionUboot.Item,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_SAFE,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionSafe.Item,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_LASTTVERSION_APL,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionPrevious,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_1STLOADER,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersion1stLoderPrevious,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_UBOOT,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionUbootPrevious,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_SAFE,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionSafePrevious,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_SERIALNO,
                ItemData = this.notification.CamHist.CamProductinfo.Value.SerialNumber.Item

            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_MAKEDATE,
                ItemData = this.notification.CamHist.CamProductinfo.Value.ProductDate.Item,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_REBOOTCOUNT,
                ItemData = this.notification.CamHist.CamProductinfo.Value.BootCount,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_ACTIVETIME,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamActiveTime.Item,
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_CPULOAD,
                ItemData = this.notification.CamHist.CamProductinfo.Value.CamCpu.CpuLoadData,
                IsItem = false
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_MACADDRESS,
                ItemData = this.notification.CamHist.CamProductinfo.Value.MacAddress
            }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_TIMESTAMP,
                ItemData = this.notification.CamHist.CamProductinfo.Value.TimeStamp
            }));
            // The file path comes from the history record itself, not from CamProductinfo.
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_BASICINFO_FILEPATH,
                ItemData = this.notification.CamHist.FilePath.Value
            }));

            //リセット
            LinkUpDownInfo.Clear();
            //LINK Up/Downの場合
            LinkUpDownInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_LINKUPDOWN_HAPPENDATE,
                ItemData = this.notification.CamHist.StartupDate.Value
            }));
            // The file name is the fixed AllConfig.FILENAME_LINKINFO value, not a field of the
            // record.
            LinkUpDownInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_LINKUPDOWN_FILENAME,
                ItemData = AllConfig.FILENAME_LINKINFO
            }));
            // The whole OriginalDataUtc value goes into a single row, unlike the one-row-per-line
            // CPU section of the product report.
            LinkUpDownInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTLINKUPDOWNVIEW_MESSAGE.REPORT_LINKUPDOWN_LOGINFO,
                ItemData = this.notification.CamHist.OriginalDataUtc.Value
            }));

        }


        /// <summary>
        /// Same flow as the product report's output: wait cursor, snapshot lists,
        /// OutputCSV.ReortLinkUpDownOutPut, a message box only when it returns true, then the arrow
        /// cursor.
        /// </summary>
        private void ReportLinkUpDownOutputCsvEvent(object isFilter)
        {
            Mouse.SetCursor(Cursors.Wait);
            //バインディング用の一時素
            var ReportProductInfoData = new System.Collections.Generic.List<ReportMasterViewModel>();
            foreach (var item in ReportBootInfo)
            {
                ReportProductInfoData.Add(item);
            }
            var ReportCpuInfoData = new System.Collections.Generic.List<ReportMasterViewModel>();
            foreach (var item in LinkUpDownInfo)
            {
                ReportCpuInfoData.Add(item);
            }
            if (OutputCSV.ReortLinkUpDownOutPut(ReportProductInfoData, ReportCpuInfoData, ViewData.Value, DealData.Value) == true)
            {
                this.MessageBoxNotificationRequest.Raise(new MessageBoxNotification()
                {
                    Title = AllConfig.MESSAGEBOXNOTIFICATION_MESSAGE.MESSAGEBOXNOTIFICATION_FINISHED,
                    TitleUserSet = AllConfig.MESSAGEBOXNOTIFICATION_MESSAGE.MESSAGEBOXNOTIFICATION_FINISHED,
                    Message = AllConfig.MESSAGEBOXNOTIFICATION_MESSAGE.MESSAGEBOXNOTIFICATION_SAVED,
                    MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK,
                });
            }
            Mouse.SetCursor(Cursors.Arrow);
        }

        /// <summary>
        /// Calls the FinishInteraction callback assigned by the popup host, which closes the popup.
        /// </summary>
        public void RepotClose()
        {
            this.FinishInteraction();
        }
        #endregion
    }
}
