/*
 * Drives a custom message box shown through Prism's interaction request: Prism hands in a
 * MessageBoxNotification through Notification and a close callback through FinishInteraction. When
 * the view raises LoadedCommand, the labels, button visibilities, message and title are taken from
 * the notification. Each button command then writes its result into that same notification and
 * closes, so the code that raised the request reads the choice from the object it passed in.
 * LoadedCommand must therefore run only after Notification is set.
 */
using CameraLogAnalysisAssistTool.Notifications;
using Prism.Interactivity.InteractionRequest;
using Prism.Mvvm;
using Reactive.Bindings;
using System;
using System.Windows;
using CameraLogAnalysisAssistTool.Properties;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    public class MessageBoxViewModel : BindableBase, IInteractionRequestAware
    {
        public ReactiveProperty<string> TitleUserSet { get; private set; } = new ReactiveProperty<string>();
        public ReactiveProperty<string> Message { get; private set; } = new ReactiveProperty<string>();
        public ReactiveProperty<Visibility> OKYesButtonVisibility { get; private set; } = new ReactiveProperty<Visibility>();
        public ReactiveProperty<Visibility> NoButtonVisibility { get; private set; } = new ReactiveProperty<Visibility>();
        public ReactiveProperty<Visibility> CancelButtonVisibility { get; private set; } = new ReactiveProperty<Visibility>();

        public ReactiveProperty<string> OKYesButtonContent { get; private set; } = new ReactiveProperty<string>();
        public ReactiveProperty<string> NoButtonContent { get; private set; } = new ReactiveProperty<string>();
        public ReactiveProperty<string> CancelButtonContent { get; private set; } = new ReactiveProperty<string>();
        public ReactiveCommand OKYesCommand { get; private set; } = new ReactiveCommand();
        public ReactiveCommand NoCommand { get; private set; } = new ReactiveCommand();
        public ReactiveCommand CancelCommand { get; private set; } = new ReactiveCommand();
        public ReactiveCommand LoadedCommand { get; private set; } = new ReactiveCommand();
        public Action FinishInteraction { get; set; }

        private MessageBoxNotification notification;
        /// <summary>
        /// The setter casts to MessageBoxNotification, so any other INotification throws
        /// InvalidCastException. SetProperty raises PropertyChanged only when the stored reference
        /// actually changes.
        /// </summary>
        public INotification Notification
        {
            get { return this.notification; }
            set { this.SetProperty(ref this.notification, (MessageBoxNotification)value); }
        }

        public MessageBoxViewModel()
        {
            this.OKYesCommand.Subscribe(_ => OKYesExecute());
            this.NoCommand.Subscribe(_ => NoExecute());
            this.CancelCommand.Subscribe(_ => CancelExecute());
            this.LoadedCommand.Subscribe(_ => LoadedExecute());
        }

        /// <summary>
        /// Labels are reset to OK, No and Cancel first; the switch then picks the first button's
        /// label and which buttons show. For a button kind outside the four cases, the visibilities
        /// keep whatever was last set, which on a first load is Visible, the default of a new
        /// ReactiveProperty&lt;Visibility&gt;, so all three buttons appear. Example: YesCancel
        /// labels the first button with Button_YES, shows Cancel and hides No.
        /// </summary>
        private void LoadedExecute()
        {
            this.OKYesButtonContent.Value = Resources.Button_OK;
            this.NoButtonContent.Value = Resources.Button_NO;
            this.CancelButtonContent.Value = Resources.Button_Cancel;

            switch (this.notification.MessageBoxButton)
            {
                case MessageBoxNotification.MessageBoxButtons.OK:
                    this.OKYesButtonContent.Value = Resources.Button_OK;
                    this.OKYesButtonVisibility.Value = Visibility.Visible;
                    this.NoButtonVisibility.Value = Visibility.Collapsed;
                    this.CancelButtonVisibility.Value = Visibility.Collapsed;
                    break;
                case MessageBoxNotification.MessageBoxButtons.OKCancel:
                    this.OKYesButtonContent.Value = Resources.Button_OK;
                    this.OKYesButtonVisibility.Value = Visibility.Visible;
                    this.NoButtonVisibility.Value = Visibility.Collapsed;
                    this.CancelButtonVisibility.Value = Visibility.Visible;
                    break;
                case MessageBoxNotification.MessageBoxButtons.YesCancel:
                    this.OKYesButtonContent.Value = Resources.Button_YES;
                    this.OKYesButtonVisibility.Value = Visibility.Visible;
                    this.NoButtonVisibility.Value = Visibility.Collapsed;
                    this.CancelButtonVisibility.Value = Visibility.Visible;
                    break;
                case MessageBoxNotification.MessageBoxButtons.YesNoCancel:
                    this.OKYesButtonContent.Value = Resources.Button_YES;
                    this.OKYesButtonVisibility.Value = Visibility.Visible;
                    this.NoButtonVisibility.Value = Visibility.Visible;
                    this.CancelButtonVisibility.Value = Visibility.Visible;
                    break;
                default:
                    break;
            }

            // These are read at load time, so the notification must be complete by then. A null
            // notification already fails at the switch above.
            this.Message.Value = this.notification.Message;
            this.TitleUserSet.Value = this.notification.TitleUserSet;
        }

        //OK、Yesボタン押下時の処理
        private void OKYesExecute()
        {
            // Result is stored before FinishInteraction, so the requester's callback, which runs
            // once the interaction finishes, already sees the choice. If FinishInteraction is
            // null, nothing is invoked and the result simply stays on the notification.
            this.Message.Value = "";
            this.notification.Result = MessageBoxNotification.MessageBoxResults.OKYes;
            this.FinishInteraction?.Invoke();
        }

        //Noボタン押下時の処理
        private void NoExecute()
        {
            // Same order as OKYesExecute, recording No.
            this.Message.Value = "";
            this.notification.Result = MessageBoxNotification.MessageBoxResults.No;
            this.FinishInteraction?.Invoke();
        }

        //キャンセルボタン押下時の処理
        private void CancelExecute()
        {
            // Cancel follows the same order, so all three buttons clear the message, record the
            // result and then finish.
            this.Message.Value = "";
            this.notification.Result = MessageBoxNotification.MessageBoxResults.Cancel;
            this.FinishInteraction?.Invoke();
        }
    }
}
