/*
 * Shows the log entries carried by a notification as one block of text. When the view's Loaded
 * command fires, every entry's LogData is written on its own line and the result is assigned to
 * the bound rawData property.
 */
using CameraLogAnalysisAssistTool.Notifications;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Text;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// 生データ表示画面用のViewModel
    /// </summary>
    public class RawDataViewModel : BindableBase, IInteractionRequestAware
    {
        // Notificationクラスの値を監視する
        private RawDataNotification notification = new RawDataNotification();

        /// <summary>
        /// リブートログ列挙
        /// </summary>
        public ReactiveProperty<string> rawData { get; set; } = new ReactiveProperty<string>();




        /// <summary>
        /// Notification
        /// </summary>
        public INotification Notification
        {
            get { return notification; }
            // The cast means a notification of any other non-null type throws
            // InvalidCastException.
            set { this.SetProperty(ref this.notification, (RawDataNotification)value); }
        }

        /// <summary>
        /// 外部に通知するアクション
        /// </summary>
        public Action FinishInteraction { get; set; }





        /// <summary>
        /// Viewの表示時イベントを受け取るコマンド
        /// </summary>
        public ReactiveCommand LoadedCommand { get; private set; } = new ReactiveCommand();




        public RawDataViewModel()
        {
            this.LoadedCommand.Subscribe(_ => this.LoadedExecute());
        }

        /// <summary>
        /// 生データウィンドウの初期化処理
        /// </summary>
        public void LoadedExecute()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // An empty list yields an empty string; a null list would make foreach throw
            // NullReferenceException.
            foreach (var data in notification.RawDataList)
            {
                // AppendLine adds a newline after every entry, including the last, so entries "a"
                // and "b" give "a", newline, "b", newline.
                stringBuilder.AppendLine(data.LogData);
            }
            rawData.Value = stringBuilder.ToString();
        }
    }
}
