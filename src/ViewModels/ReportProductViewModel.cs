/*
 * Backs a Prism popup that shows a product report. The ReportProductNotification handed in through
 * Notification supplies the data. When the view's Loaded command fires, LoadedExecute rebuilds the
 * basic-information and CPU-load row collections from it and copies the warning and handling
 * texts. Each row is a ReportMasterViewModel built from a title, a data string and an IsItem flag,
 * and IsItem carries the model's IsDiff flag where the model has one. The output command passes
 * snapshots of both collections and the two texts to OutputCSV and shows a message box on success,
 * and the close command ends the interaction through FinishInteraction.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Notifications;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Reactive.Bindings;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// Implements IInteractionRequestAware so Prism's popup action can pass in the notification and
    /// the close callback; BindableBase supplies the SetProperty used by Notification.
    /// </summary>
    public class ReportProductViewModel : BindableBase, IInteractionRequestAware
    {
        public ReactiveCommand LoadedCommand { get; private set; } = new ReactiveCommand();
        public InteractionRequest<MessageBoxNotification> MessageBoxNotificationRequest { get; } = new InteractionRequest<MessageBoxNotification>();
        /// <summary>
        /// Rows of the basic-information grid; BasicInfoSet clears and refills them on every
        /// Loaded, so any rows added elsewhere are dropped at that point.
        /// </summary>
        public ObservableCollection<ReportMasterViewModel> ReportProductInfo { get; set; } = new ObservableCollection<ReportMasterViewModel>();
        /// <summary>
        /// Rows of the CPU-load section: a timestamp row, a file-name row, then one row per log
        /// line.
        /// </summary>
        public ObservableCollection<ReportMasterViewModel> ReportCpuInfo { get; set; } = new ObservableCollection<ReportMasterViewModel>();
        /// <summary>
        /// Shown in the view and written to the CSV; LoadedExecute sets it to an empty string
        /// rather than null when the model holds no warning.
        /// </summary>
        public ReactiveProperty<string> WarningData { get; set; } = new ReactiveProperty<string>();
        public ReactiveProperty<string> DealData { get; set; } = new ReactiveProperty<string>();
        /// <summary>
        /// Created and subscribed in the constructor; whatever parameter the view passes on
        /// execution is handed to ReportProductOutputCsvEvent.
        /// </summary>
        public ReactiveCommand ReportProductOutputCSV { get; set; }

        /// <summary>
        /// Default instance until the popup action assigns the real notification through the
        /// Notification property; BasicInfoSet reads whichever instance is here when Loaded fires.
        /// </summary>
        private ReportProductNotification notification = new ReportProductNotification();
        public ReactiveCommand ReportProductWindowCloseCommand { get; private set; } = new ReactiveCommand();  //ViewModelの画面Unloadedイベント
        public ReactiveProperty<int> ItemWidth { get; set; } = new ReactiveProperty<int>() { Value = 862 };  //結果表示欄横幅

        /// <summary>
        /// The setter casts to ReportProductNotification, so assigning any other INotification type
        /// throws InvalidCastException; SetProperty raises PropertyChanged only when the new value
        /// differs.
        /// </summary>
        public INotification Notification
        {
            get { return this.notification; }
            set { SetProperty(ref this.notification, (ReportProductNotification)value); }
        }

        /// <summary>
        /// Assigned by the hosting popup action; invoking it closes the popup window.
        /// </summary>
        public Action FinishInteraction { get; set; }

        /// <summary>
        /// Connects each command to its handler, so executing the command from the view runs the
        /// matching method.
        /// </summary>
        public ReportProductViewModel()
        {
            //ViewModelの画面Loadedイベント
            this.LoadedCommand.Subscribe(_ => this.LoadedExecute());
            //ViewModelの画面Unloadedイベント
            this.ReportProductWindowCloseCommand.Subscribe(_ => this.RepotClose());
            ReportProductOutputCSV = new ReactiveCommand();
            this.ReportProductOutputCSV.Subscribe(a => ReportProductOutputCsvEvent(a));
        }

        /// <summary>
        /// Rebuilds both row collections first, then clears the two texts before copying. A null
        /// model value therefore leaves an empty string, not the text left over from an earlier
        /// load.
        /// </summary>
        public void LoadedExecute()
        {
            //Viewの初期化処理
            BasicInfoSet();
            WarningData.Value = "";
            DealData.Value = "";
            if (notification.ReportProductInfo.Warning.Value != null)
            {
                WarningData.Value = notification.ReportProductInfo.Warning.Value;
            }
            if (notification.ReportProductInfo.Deal.Value != null)
            {
                DealData.Value = notification.ReportProductInfo.Deal.Value;
            }
        }

        /// <summary>
        /// Clears and refills ReportProductInfo with 18 rows in a fixed order, then does the same
        /// for ReportCpuInfo. This order is both the display order and the order handed to the CSV
        /// output. Only the seven rows read from compared values take IsItem from IsDiff: product
        /// name, the four current versions, serial number and make date. All other rows get false.
        /// </summary>
        private void BasicInfoSet()
        {
            //リセット
            ReportProductInfo.Clear();
            // IsItem copies the model's IsDiff flag for this value.
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_CAMNAME,
                ItemData = this.notification.ReportProductInfo.ProductName.Value.Item,
                IsItem = this.notification.ReportProductInfo.ProductName.Value.IsDiff
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_IPADDRESS,
                ItemData = this.notification.ReportProductInfo.IpAddress.Value,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_APL,
                ItemData = this.notification.ReportProductInfo.CamVersion.Value.Item,
                IsItem = this.notification.ReportProductInfo.CamVersion.Value.IsDiff
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_1STLOADER,
                ItemData = this.notification.ReportProductInfo.CamVersion1stLoder.Value.Item,
                IsItem = this.notification.ReportProductInfo.CamVersion1stLoder.Value.IsDiff
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_UBOOT,
                ItemData = this.notification.ReportProductInfo.CamVersionUboot.Value.Item,
                IsItem = this.notification.ReportProductInfo.CamVersionUboot.Value.IsDiff
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_SAFE,
                ItemData = this.notification.ReportProductInfo.CamVersionSafe.Value.Item,
                IsItem = this.notification.ReportProductInfo.CamVersionSafe.Value.IsDiff
            }));
            // Previous-version values are plain strings with no IsDiff, so these four rows always
            // get IsItem false.
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_LASTTVERSION_APL,
                ItemData = this.notification.ReportProductInfo.CamVersionPrevious.Value,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_1STLOADER,
                ItemData = this.notification.ReportProductInfo.CamVersion1stLoderPrevious.Value,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_UBOOT,
                ItemData = this.notification.ReportProductInfo.CamVersionUbootPrevious.Value,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_SAFE,
                ItemData = this.notification.ReportProductInfo.CamVersionSafePrevious.Value,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_SERIALNO,
                ItemData = this.notification.ReportProductInfo.SerialNumber.Value.Item,
                IsItem = this.notification.ReportProductInfo.SerialNumber.Value.IsDiff
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_MAKEDATE,
                ItemData = this.notification.ReportProductInfo.ProductDate.Value.Item,
                IsItem = this.notification.ReportProductInfo.ProductDate.Value.IsDiff
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_REBOOTCOUNT,
                ItemData = this.notification.ReportProductInfo.BootCount.Value,
                IsItem = false
            }));
            // Active time is read through .Item like a compared value, but its IsDiff is not
            // carried over; IsItem stays false.
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_ACTIVETIME,
                ItemData = this.notification.ReportProductInfo.CamActiveTime.Value.Item,
                IsItem = false
            }));
            // The load summary comes from the same CamCpu value whose LogInfo lines fill the CPU
            // section below.
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_CPULOAD,
                ItemData = this.notification.ReportProductInfo.CamCpu.Value.CpuLoadData,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_MACADDRESS,
                ItemData = this.notification.ReportProductInfo.MacAddress.Value,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_TIMESTAMP,
                ItemData = this.notification.ReportProductInfo.TimeStamp.Value,
                IsItem = false
            }));
            ReportProductInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_BASICINFO_FILEPATH,
                ItemData = this.notification.ReportProductInfo.FilePath.Value,
                IsItem = false
            }));

            //リセット
            ReportCpuInfo.Clear();

            // With no log lines the section still gets three rows. The last is the log-info title
            // with empty data, and that row leaves IsItem at its default.
            if (this.notification.ReportProductInfo.CamCpu.Value.LogInfo.Count <= 0)
            {
                ReportCpuInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
                {
                    ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_CPULOAD_TIMESTAMP,
                    ItemData = this.notification.ReportProductInfo.CamCpu.Value.LogGetTime,
                    IsItem = false
                }));
                ReportCpuInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
                {
                    ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_CPULOAD_FILENAME,
                    ItemData = this.notification.ReportProductInfo.CamCpu.Value.FileName,
                    IsItem = false
                }));
                ReportCpuInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
                {
                    ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_CPULOAD_LOGINFO,
                    ItemData = ""
                }));
                // Returning here skips the per-line loop below.
                return;
            }

            ReportCpuInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_CPULOAD_TIMESTAMP,
                ItemData = this.notification.ReportProductInfo.CamCpu.Value.LogGetTime,
                IsItem = false
            }));
            ReportCpuInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
            {
                ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_CPULOAD_FILENAME,
                ItemData = this.notification.ReportProductInfo.CamCpu.Value.FileName,
                IsItem = false
            }));
            // Pairs each log line with its position. Only the first line carries the log-info
            // title, and later lines get an empty title so they read as continuation rows.
            // Example: lines A, B and C give LOGINFO/A, ""/B and ""/C after the timestamp and
            // file-name rows, five rows in all.
            foreach (var a in this.notification.ReportProductInfo.CamCpu.Value.LogInfo.Select((value, index) => new { value, index }))
            {
                if (a.index == 0)
                {
                    this.ReportCpuInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
                    {
                        ItemTitle = AllConfig.REPORTPRODUCTVIEW_MESSAGE.REPORT_CPULOAD_LOGINFO,
                        ItemData = a.value,
                        IsItem = false
                    }));
                }
                else
                {
                    this.ReportCpuInfo.Add(ReportMasterViewModel.Create(new ReportMasterView()
                    {
                        ItemTitle = "",
                        ItemData = a.value,
                        IsItem = false
                    }));
                }
            }
        }


        /// <summary>
        /// Sets the wait cursor, copies both collections into new lists and passes them with the
        /// warning and handling texts to OutputCSV.ReortProductOutPut. A true result raises an OK
        /// message box with the finished title and the saved message; a false result shows nothing.
        /// The arrow cursor is restored afterwards.
        /// </summary>
        private void ReportProductOutputCsvEvent(object isFilter)
        {
            Mouse.SetCursor(Cursors.Wait);
            //バインディング用の一時素
            var ReportProductInfoData = new System.Collections.Generic.List<ReportMasterViewModel>();
            // The new lists hold the same ReportMasterViewModel instances; only the list objects
            // are new.
            foreach (var item in ReportProductInfo)
            {
                ReportProductInfoData.Add(item);
            }
            var ReportCpuInfoData = new System.Collections.Generic.List<ReportMasterViewModel>();
            foreach (var item in ReportCpuInfo)
            {
                ReportCpuInfoData.Add(item);
            }
            if (OutputCSV.ReortProductOutPut(ReportProductInfoData, ReportCpuInfoData, WarningData.Value, DealData.Value) == true)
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
        /// Target of the close command; calls FinishInteraction, which the popup host assigns.
        /// </summary>
        public void RepotClose()
        {
            this.FinishInteraction();
        }
    }
}
