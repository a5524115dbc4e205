/*
 * Backs a report dialog that shows one camera boot or reboot record as labeled rows and can save
 * it as CSV. The record arrives through the Notification property. Its CamHist data is read when
 * LoadedCommand fires: LoadedExecute first rebuilds the five row collections, then copies the
 * opinion and response text into ViewData and DealData. The CSV command copies those five
 * collections and both texts into lists for OutputCSV and shows a completion message box when that
 * call returns true. The close command ends the interaction through FinishInteraction. Each row is
 * a ReportMasterViewModel built from a ReportMasterView.
 */
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Notifications;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Reactive.Bindings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// Dialog content view model; as an IInteractionRequestAware it receives its
    /// ReportBootNotification and close callback from the interaction request that opens it, and
    /// both must be set before LoadedCommand or the close command runs.
    /// </summary>
    public class ReportBootViewModel : BindableBase, IInteractionRequestAware
    {
        #region 呼び出して使うメソッド

        /// <summary>
        /// CsvOutputボタンの動作
        /// </summary>
        public ReactiveCommand ReportBootOutputCSV { get; set; }

        #endregion 呼び出して使うメソッド

        /// <summary>
        /// Starts as a fresh instance so the Notification getter never returns null before the
        /// setter runs; every row and text built here is read from its CamHist.
        /// </summary>
        private ReportBootNotification notification = new ReportBootNotification();

        // 外部から直接いじれないプロパティ
        public ReactiveCommand LoadedCommand { get; private set; } = new ReactiveCommand();

        #region public readonly 変数
        /// <summary>
        /// MessageBox型のNotification
        /// </summary>
        public InteractionRequest<MessageBoxNotification> MessageBoxNotificationRequest { get; } = new InteractionRequest<MessageBoxNotification>();

        #endregion public readonly 変数

        #region フィルターリスト

        /// <summary>
        /// Row collections bound to the dialog's lists; BasicInfoSet clears and refills all five on
        /// each load, so loading again replaces rows instead of appending duplicates.
        /// </summary>
        public ObservableCollection<ReportMasterViewModel> ReportBootInfo { get; set; } = new ObservableCollection<ReportMasterViewModel>();  // フィルターリストに表示する一時リスト
        public ObservableCollection<ReportMasterViewModel> ReportReBootInfo { get; set; } = new ObservableCollection<ReportMasterViewModel>();  // フィルターリストに表示する一時リスト
        public ObservableCollection<ReportMasterViewModel> ReportLastPowerOff { get; set; } = new ObservableCollection<ReportMasterViewModel>();  // フィルターリストに表示する一時リスト
        public ObservableCollection<ReportMasterViewModel> ReportFactor { get; set; } = new ObservableCollection<ReportMasterViewModel>();  // フィルターリストに表示する一時リスト
        public ObservableCollection<ReportMasterViewModel> ReportFactorCGI { get; set; } = new ObservableCollection<ReportMasterViewModel>();  // フィルターリストに表示する一時リスト

        #endregion フィルターリスト

        //対策
        public ReactiveProperty<string> ViewData { get; set; } = new ReactiveProperty<string>();    //見解
        /// <summary>
        /// Both ViewData and DealData are editable text passed straight into the CSV output, so
        /// edits made in the dialog are what gets saved.
        /// </summary>
        public ReactiveProperty<string> DealData { get; set; } = new ReactiveProperty<string>();    //対応
        public ReactiveCommand ReportProductWindowCloseCommand { get; private set; } = new ReactiveCommand();    //ウインドウを閉じる

        /// <summary>
        /// OpinionタグのVisibility
        /// </summary>
        public ReactiveProperty<Visibility> TabVisible { get; set; } = new ReactiveProperty<Visibility>();

        /// <summary>
        /// 横幅
        /// </summary>
        public ReactiveProperty<int> ItemWidth { get; set; } = new ReactiveProperty<int>( 862, ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe);

        #region  **** MainWindowの動き　****

        /// <summary>
        /// Notification
        /// </summary>
        public INotification Notification
        {
            get
            {
                return this.notification;
            }
            set
            {
                // The cast means only a ReportBootNotification can be assigned; any other
                // INotification throws InvalidCastException, and SetProperty raises a change
                // notification only when the reference differs.
                this.SetProperty(ref this.notification, (ReportBootNotification)value);
            }
        }

        /// <summary>
        /// Filled in by the interaction request; RepotClose invokes it without a null check, so
        /// closing before it is set throws NullReferenceException.
        /// </summary>
        public System.Action FinishInteraction { get; set; }

        /// <summary>
        /// Listに値渡し
        /// </summary>
        public ReportBootViewModel()
        {
            // Loading work runs only when the view executes LoadedCommand, which lets the
            // notification be assigned first.
            this.LoadedCommand.Subscribe(_ => this.LoadedExecute());

            ReportProductWindowCloseCommand.Subscribe(_ => RepotClose());

            ReportBootOutputCSV = new ReactiveCommand();
            // The command parameter is forwarded as an object to the CSV handler.
            ReportBootOutputCSV.Subscribe(a => ReportBootOutputCsvEvent(a));
        }
        /// <summary>
        /// LoadCommand Load完了時に実行。
        /// UIを弄るときはこっち使う
        /// </summary>
        public void LoadedExecute()
        {
            // Rows are built before the opinion and response text; the two steps read separate
            // parts of CamHist, so either can fail alone if its data is missing.
            BasicInfoSet();
            DealViewDataSet();
        }

        /// <summary>
        /// Copies the opinion and response text from CamHist into the editable properties;
        /// Opinion.Value and Coping.Value must be non-null or the Main lookups throw.
        /// </summary>
        public void DealViewDataSet()
        {
            // Reset first so that a null Main leaves an empty string instead of text left over
            // from an earlier load.
            ViewData.Value = "";
            DealData.Value = "";

            if (this.notification.CamHist.Opinion.Value.Main != null)
            {
                ViewData.Value = this.notification.CamHist.Opinion.Value.Main;
            }
            
            if (this.notification.CamHist.Coping.Value.Main != null)
            {
                DealData.Value = this.notification.CamHist.Coping.Value.Main;

            }

        }

        /// <summary>
        /// カメラの情報
        /// </summary>
        private void BasicInfoSet()
        {
            // Eighteen fixed rows of camera identity, version, counter and file data, in display
            // and CSV order; most values come from an Item sub-property, the rest are read
            // directly.
            ReportBootInfo.Clear();
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_CAMNAME, ItemData = this.notification.CamHist.CamProductinfo.Value.ProductName.Item }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_IPADDRESS, ItemData = this.notification.CamHist.CamProductinfo.Value.IpAddress }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_APL, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersion.Item }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_1STLOADER, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersion1stLoder.Item }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_UBOOT, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionUboot.Item }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_CURRENTVERSION_SAFE, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionSafe.Item }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_LASTTVERSION_APL, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionPrevious }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_1STLOADER, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersion1stLoderPrevious }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_UBOOT, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionUbootPrevious }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_LASTVERSION_SAFE, ItemData = this.notification.CamHist.CamProductinfo.Value.CamVersionSafePrevious }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_SERIALNO, ItemData = this.notification.CamHist.CamProductinfo.Value.SerialNumber.Item }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_MAKEDATE, ItemData = this.notification.CamHist.CamProductinfo.Value.ProductDate.Item }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_REBOOTCOUNT, ItemData = this.notification.CamHist.CamProductinfo.Value.BootCount }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_ACTIVETIME, ItemData = this.notification.CamHist.CamProductinfo.Value.CamActiveTime.Item }));
            // The CPU load row is the only one here that sets IsItem explicitly, to false.
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_CPULOAD, ItemData = this.notification.CamHist.CamProductinfo.Value.CamCpu.CpuLoadData, IsItem = false }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_MACADDRESS, ItemData = this.notification.CamHist.CamProductinfo.Value.MacAddress }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_TIMESTAMP, ItemData = this.notification.CamHist.CamProductinfo.Value.TimeStamp }));
            ReportBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_BASICINFO_FILEPATH, ItemData = this.notification.CamHist.FilePath.Value }));

            // Three reboot rows: startup time, boot log file name and the original UTC log line.
            ReportReBootInfo.Clear();
            ReportReBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_REBOOTINFO_REBOOTDATETIME, ItemData = this.notification.CamHist.StartupDate.Value }));
            ReportReBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_REBOOTINFO_FILENAME, ItemData = this.notification.CamHist.BootFileName.Value }));
            ReportReBootInfo.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_REBOOTINFO_LOGINFO, ItemData = this.notification.CamHist.OriginalDataUtc.Value }));


            ReportLastPowerOff.Clear();

            // An empty OldSystemOffTime gives three titled rows with empty data; a null value is
            // not equal to "" and takes the filled branch instead.
            if (this.notification.CamHist.ReportContent.Value.OldSystemOffTime == "")
            {
                ReportLastPowerOff.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_LASTPOWEROFF_POWEROFFDATE, ItemData = "" }));
                ReportLastPowerOff.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_LASTPOWEROFF_FILENAME, ItemData = "" }));
                ReportLastPowerOff.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_LASTPOWEROFF_LOGINFO, ItemData = "" }));


            }
            else
            {
                ReportLastPowerOff.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_LASTPOWEROFF_POWEROFFDATE, ItemData = this.notification.CamHist.ReportContent.Value.OldSystemOffTime }));
                ReportLastPowerOff.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_LASTPOWEROFF_FILENAME, ItemData = this.notification.CamHist.ReportContent.Value.OldSystemOffFileName }));
                ReportLastPowerOff.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_LASTPOWEROFF_LOGINFO, ItemData = this.notification.CamHist.ReportContent.Value.OldSystemOffLogInfo }));

            }

            // Cause rows depend on ErrorKind compared as text with the enum names; if it matches
            // neither noError nor error, ReportFactor is left with zero rows.
            ReportFactor.Clear();

            if (this.notification.CamHist.ErrorKind.Value == AllConfig.LOGERROR_KIND.noError.ToString())
            {
                ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_PRESUMFACTOR, ItemData = "" }));
                ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_FILENAME, ItemData = "" }));
                ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_KEYWORD, ItemData = "" }));
                ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_LOGINFO, ItemData = "" }));
            }
            else if (this.notification.CamHist.ErrorKind.Value == AllConfig.LOGERROR_KIND.error.ToString())
            {
                // Error case uses the Self values of the factor, file name and keywords; the CGI
                // section below uses the Cgi values of the same objects.
                ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_PRESUMFACTOR, ItemData = this.notification.CamHist.Factor.Value.Self }));
                ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_FILENAME, ItemData = this.notification.CamHist.RebootFileName.Value.Self }));
                // Keywords are bracketed and space-separated with a trailing space, e.g. A, B, C
                // gives "[A] [B] [C] ".
                ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_KEYWORD, ItemData = "[" + this.notification.CamHist.ReportContent.Value.Keyword1.Self + "] "
                                                                                                                                                                    + "[" + this.notification.CamHist.ReportContent.Value.Keyword2.Self + "] "
                                                                                                                                                                    + "[" + this.notification.CamHist.ReportContent.Value.Keyword3.Self + "] " }));
                
                // Pairs each log entry with its zero-based position; entry keys become row text
                // and entry values become IsItem.
                foreach (var z in this.notification.CamHist.ReportContent.Value.LogList.Select((value, index) => new { value, index }))
                {
                    // Only the first log row carries the log-info title; later rows get an empty
                    // title so they read as continuation lines. With an empty LogList no log-info
                    // row is added, giving three rows.
                    if (z.index == 0)
                    {
                        ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_CONTENT_LOGINFO, ItemData = z.value.Key, IsItem = z.value.Value }));
                    }
                    else
                    {
                        ReportFactor.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = "", ItemData = z.value.Key, IsItem = z.value.Value }));
                    }
                }

            }

            // The CGI section is chosen first by whether LogListCGI has entries, then by
            // ErrorKind.
            ReportFactorCGI.Clear();
            if (this.notification.CamHist.ReportContent.Value.LogListCGI.Count > 0)
            {
                // With CGI entries present but no error, four titled rows with empty data are
                // shown.
                if (this.notification.CamHist.ErrorKind.Value == AllConfig.LOGERROR_KIND.noError.ToString())
                {
                    ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_PRESUMFACTOR, ItemData = "" }));
                    ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_FILENAME, ItemData = "" }));
                    ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_KEYWORD, ItemData = "" }));
                    ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_LOGINFO, ItemData = "" }));
                }
                else if (this.notification.CamHist.ErrorKind.Value == AllConfig.LOGERROR_KIND.error.ToString())
                {
                    // Error case mirrors the cause section using the Cgi values, e.g. keywords X,
                    // Y, Z give "[X] [Y] [Z] ".
                    ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_PRESUMFACTOR, ItemData = this.notification.CamHist.FactorDetail.Value.Cgi }));
                    ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_FILENAME, ItemData = this.notification.CamHist.RebootFileName.Value.Cgi }));
                    ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() {ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_KEYWORD,
                                                                                                                                                                ItemData = "["+this.notification.CamHist.ReportContent.Value.Keyword1.Cgi+"] " 
                                                                                                                                                                    +"["+ this.notification.CamHist.ReportContent.Value.Keyword2.Cgi + "] " 
                                                                                                                                                                    + "[" + this.notification.CamHist.ReportContent.Value.Keyword3.Cgi + "] " }));

                 
                    // Same numbering rule as LogList: the title on index 0 only, IsItem from each
                    // entry value.
                    foreach (var z in this.notification.CamHist.ReportContent.Value.LogListCGI.Select((value, index) => new { value, index }))
                    {
                        if (z.index == 0)
                        {
                            ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_LOGINFO, ItemData = z.value.Key, IsItem = z.value.Value }));
                        }
                        else
                        {
                            ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = "", ItemData = z.value.Key, IsItem = z.value.Value }));
                        }
                    }
                }
            }
            else
            {
                // No CGI log entries gives four titled blank rows whatever ErrorKind is.
                ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_PRESUMFACTOR, ItemData = "" }));
                ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_FILENAME, ItemData = "" }));
                ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_KEYWORD, ItemData = "" }));
                ReportFactorCGI.Add(ReportMasterViewModel.Create(new ReportMasterView() { ItemTitle = AllConfig.REPORTBOOTVIEW_MESSAGE.REPORT_DETAIL_LOGINFO, ItemData = "" }));
            }
        }

        #endregion  **** MainWindowの動き　****

        #region 出力系

        /// <summary>
        /// Writes the current rows and both texts through OutputCSV and reports success; the
        /// parameter is not read.
        /// </summary>
        private void ReportBootOutputCsvEvent(object isFilter)
        {

            // Wait cursor covers the OutputCSV call and is set back to the arrow after the message
            // box is dismissed.
            Mouse.SetCursor(Cursors.Wait);
            // Each collection is copied into a List in display order because OutputCSV takes List
            // arguments; the row objects themselves are shared, not copied.
            List<ReportMasterViewModel> ReportBootInfoL = new List<ReportMasterViewModel>();
            foreach (var z in ReportBootInfo)
            {
                ReportBootInfoL.Add(z);
            }
            List<ReportMasterViewModel> ReportReBootInfoL = new List<ReportMasterViewModel>();
            foreach (var z in ReportReBootInfo)
            {
                ReportReBootInfoL.Add(z);
            }
            List<ReportMasterViewModel> ReportLastPowerOffL = new List<ReportMasterViewModel>();
            foreach (var z in ReportLastPowerOff)
            {
                ReportLastPowerOffL.Add(z);
            }
            List<ReportMasterViewModel> ReportFactorL = new List<ReportMasterViewModel>();
            foreach (var z in ReportFactor)
            {
                ReportFactorL.Add(z);
            }
            List<ReportMasterViewModel> ReportFactorCGIL = new List<ReportMasterViewModel>();
            foreach (var z in ReportFactorCGI)
            {
                ReportFactorCGIL.Add(z);
            }

            // Argument order sets section order: basic info, reboot, last power-off, cause, CGI
            // detail, then opinion and response text. A false return shows no message.
            if (OutputCSV.ReortBootOutPut(ReportBootInfoL, ReportReBootInfoL, ReportLastPowerOffL, ReportFactorL, ReportFactorCGIL, ViewData.Value,DealData.Value))
            {

                // Title and TitleUserSet both use the finished text; only an OK button is offered.
                MessageBoxNotificationRequest.Raise(new MessageBoxNotification() { Title = AllConfig.MESSAGEBOXNOTIFICATION_MESSAGE.MESSAGEBOXNOTIFICATION_FINISHED
                                                                                                                                                , TitleUserSet = AllConfig.MESSAGEBOXNOTIFICATION_MESSAGE.MESSAGEBOXNOTIFICATION_FINISHED
                                                                                                                                                , Message = AllConfig.MESSAGEBOXNOTIFICATION_MESSAGE.MESSAGEBOXNOTIFICATION_SAVED 
                                                                                                                                                , MessageBoxButton = MessageBoxNotification.MessageBoxButtons.OK });
            }
            Mouse.SetCursor(Cursors.Arrow);
        }

        public void RepotClose()
        {
            // Ends the dialog through the callback supplied by the interaction request.
            FinishInteraction();
        }

        #endregion　出力系
    }

    /// <summary>
    /// One display row: a title, its data text and an IsItem flag whose use is left to the bound
    /// view.
    /// </summary>
    public class ReportMasterViewModel
    {
        public ReactiveProperty<string> ItemTitle { get; private set; }
        public ReactiveProperty<string> ItemData { get; private set; }
        public ReactiveProperty<bool> IsItem { get; private set; }

        /// <summary>
        /// Each property must exist before Create runs, because Create sets the Value of these
        /// instances instead of replacing them.
        /// </summary>
        public ReportMasterViewModel() 
        {
            this.ItemTitle = new ReactiveProperty<string>();
            this.ItemData = new ReactiveProperty<string>();
            this.IsItem = new ReactiveProperty<bool>();

        }

        /// <summary>
        /// Copies the three values from a ReportMasterView into a new row; later changes to that
        /// model are not seen by the row.
        /// </summary>
        public static ReportMasterViewModel Create(ReportMasterView model)
        {
            // The nested initializers assign Value on the properties built by the constructor,
            // which runs first, so the private setters are never needed.
            return new ReportMasterViewModel()
            {
                ItemTitle ={ Value = model.ItemTitle },
                ItemData  = { Value = model.ItemData },
                IsItem ={ Value = model.IsItem }
            };
        }
    }
}
