/*
 * Carries a message box request through Prism's InteractionRequest: the sender fills in
 * TitleUserSet, Message and the button set, and reads Result back afterwards.
 */
using Prism.Interactivity.InteractionRequest;

namespace CameraLogAnalysisAssistTool.Notifications
{
    public class MessageBoxNotification : Notification
    {
        /// <summary>
        /// USERが設定したタイトル
        /// </summary>
        public string TitleUserSet { get; set; } = null;

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message { get; set; } = null;

        /// <summary>
        /// メッセージボックス ボタン種別
        /// </summary>
        public enum MessageBoxButtons
        {
            OK,
            OKCancel,
            YesCancel,
            YesNoCancel
        }

        /// <summary>
        /// メッセージボックス ボタン種別
        /// </summary>
        public MessageBoxButtons MessageBoxButton { get; set; } = MessageBoxButtons.OK;

        /// <summary>
        /// メッセージボックスの戻り値
        /// </summary>
        public enum MessageBoxResults
        {
            /// <summary>
            /// OKYes is 0 and is also Result's initial value, so a dialog that never assigns Result
            /// reports OKYes, the same as confirming.
            /// </summary>
            OKYes,
            No,
            Cancel
        }
        // メッセージボックの戻り値
        public MessageBoxResults Result { get; set; } = MessageBoxResults.OKYes;
    }
}
