/*
 * Runs a work handler supplied by the caller on a BackgroundWorker while a progress dialog is
 * open, then hands control back. Prism supplies the notification through the Notification
 * property. The view's Loaded command starts the worker with the notification's DoWork handler and
 * gauge maximum. Progress reports move the bound gauge, and the cancel command requests
 * cancellation and then disables itself. On completion any exception is copied onto the same
 * notification before FinishInteraction ends the dialog, so the caller reads the outcome from the
 * object it passed in.
 */
using CameraLogAnalysisAssistTool.Notifications;
using Prism.Interactivity;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    class ProgressWindowViewModel : BindableBase, IInteractionRequestAware
    {
        public BackgroundWorker backgroundWorker = null;
        private ProgressWindowNotification notification = new ProgressWindowNotification();




        /// <summary>
        /// 進捗値
        /// </summary>
        public ReactiveProperty<int> ProgressCountUp { get; set; } = new ReactiveProperty<int>();

        /// <summary>
        /// 進捗の最大値
        /// </summary>
        public ReactiveProperty<int> ProgressMaxGage { get; set; } = new ReactiveProperty<int>();
        
        /// <summary>
        /// 進捗状況
        /// </summary>
        public ReactiveProperty<string> Message { get; set; } = new ReactiveProperty<string>();

        /// <summary>
        /// キャンセルボタンが有効かどうかの判断用プロパティ
        /// </summary>
        public ReactiveProperty<bool> IsCancelButtonActive { get; } = new ReactiveProperty<bool>(true);

        /// <summary>
        /// Notification
        /// </summary>
        public INotification Notification
        {
            get { return notification; }
            // The cast means assigning a notification of any other non-null type throws
            // InvalidCastException.
            set { this.SetProperty(ref this.notification, (ProgressWindowNotification)value); }
        }
        /// <summary>
        /// 外部に通知するアクション
        /// </summary>
        public Action FinishInteraction { get; set; }




        /// <summary>
        /// Viewの表示時イベントを受け取るコマンド
        /// </summary>
        public ReactiveCommand LoadedCommand { get; private set; } = new ReactiveCommand();

        /// <summary>
        /// キャンセルボタン押下時を受け取るコマンド
        /// </summary>
        public ReactiveCommand CancelCommand { get; private set; } = new ReactiveCommand();
        
        



        public ProgressWindowViewModel()
        {
            this.LoadedCommand.Subscribe(_ => this.LoadedExecute());
            // Replaces the command created by the initializer so its CanExecute follows
            // IsCancelButtonActive; the Subscribe below must come after this or it would attach to
            // the discarded instance.
            this.CancelCommand = IsCancelButtonActive.Select(x => x).ToReactiveCommand();
            this.CancelCommand.Subscribe(_ => this.CancelWorker());
        }



        /// <summary>
        /// ProgressViewが開いた時に実行される処理
        /// </summary>
        private void LoadedExecute()
        {
            // The gauge maximum is read from the notification only at load time, so the
            // notification must be in place before the view fires Loaded.
            ProgressMaxGage.Value = notification.ProgressMaxGage;

            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = true;  // プログレスレポートを取る場合はTrue
            backgroundWorker.WorkerSupportsCancellation = true; // キャンセルを取る場合はTrue

            // The handler runs off the UI thread; the gauge moves only if it calls ReportProgress,
            // and cancellation takes effect only if it checks CancellationPending.
            backgroundWorker.DoWork += notification.DoWork;
            backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;

            backgroundWorker.RunWorkerAsync();

            Message.Value = Properties.Resources.ProgressView_Message;
            // Re-enabled on every load because a cancel in an earlier run leaves it false.
            IsCancelButtonActive.Value = true;
        }


        /// <summary>
        /// バックグラウンド処理進捗イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // プログレスレポートで受け取ったパーセンテージを進捗値に反映させる
            ProgressCountUp.Value = e.ProgressPercentage;
        }


        /// <summary>
        /// バックグラウンド処理が終了した時に反応するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中の例外は呼び出し元に渡す（キャンセルは処理側で結果に記録する）
            notification.Error = e.Error;
            // Invoked directly, so a null FinishInteraction would throw NullReferenceException
            // here, before the dispose and reset below.
            FinishInteraction();
            backgroundWorker.Dispose();
            // Resets the gauge so the next opening starts at zero instead of the last reported
            // value.
            ProgressCountUp.Value = 0;
        }


        /// <summary>
        /// ビューからの通知イベント
        /// </summary>
        private void CancelWorker()
        {
            // Once the worker has finished, IsBusy is false and a cancel press changes nothing.
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
                Message.Value = Properties.Resources.ProgressView_Message_Cancel;
                // Turning this off also disables CancelCommand, so only one cancellation request
                // is sent per run.
                IsCancelButtonActive.Value = false;
            }
        }
    }
}
