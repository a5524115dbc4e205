/*
 * Models one camera's boot history for WPF binding. CameraBootInfo holds counters and a list of
 * CameraBootHistory entries, and each entry holds one boot's dates, factor, error level,
 * multilingual texts, report classifications and mark. Both classes extend Prism's BindableBase,
 * and every setter goes through SetProperty, which stores the value and raises PropertyChanged
 * only when the new value differs from the old one by EqualityComparer<T>.Default. Changes made
 * inside an entry notify on that entry only, not on the CameraBootInfo that holds the list.
 */
using Prism.Mvvm;
using System.Collections.Generic;

namespace CameraLogAnalysisAssistTool.Models
{
    public class CameraBootInfo : BindableBase
    {
        /// <summary>
        /// ファイル上の500件設定値
        /// </summary>
        private string bootHistoryLimit;
        /// <summary>
        /// This value is held as text, like BootCounter and BootErrorCounter, so any numeric use
        /// requires conversion first. Setting the same text again raises no change notification,
        /// because strings compare by value.
        /// </summary>
        public string BootHistoryLimit
        {
            get { return bootHistoryLimit; }
            // SetProperty assigns the backing field and raises the property name taken from the
            // calling member, here "BootHistoryLimit". Writing the backing field directly anywhere
            // else would bypass the notification, and bindings would miss the change.
            set { SetProperty(ref bootHistoryLimit, value); }
        }
        /// <summary>
        ///  再起動回数　
        /// </summary>
        private string bootCounter;
        public string BootCounter
        {
            get { return bootCounter; }
            set { SetProperty(ref bootCounter, value); }
        }
        /// <summary>
        /// 異常発生回数　
        /// </summary>
        private string bootErrorCounter;
        public string BootErrorCounter
        {
            get { return bootErrorCounter; }
            set { SetProperty(ref bootErrorCounter, value); }
        }
        /// <summary>
        /// Resetログ日付履歴 
        /// </summary>
        private List<CameraBootHistory> bootHistory;
        /// <summary>
        /// SetProperty compares lists by reference, and List&lt;T&gt; itself reports no collection
        /// changes. Adding entries to or removing them from the existing list therefore raises
        /// nothing; a bound view refreshes only when a different list instance is assigned.
        /// </summary>
        public List<CameraBootHistory> BootHistory
        {
            get { return bootHistory; }
            set { SetProperty(ref bootHistory, value); }
        }
        /// <summary>
        /// 起動時の起動理由番号号
        /// </summary>
        private int withBootNum;
        public int WithBootNum
        {
            get { return withBootNum; }
            set { SetProperty(ref withBootNum, value); }
        }

        /// <summary>
        /// This class is nested inside CameraBootInfo and is named CameraBootInfo.CameraBootHistory
        /// from outside; there is one instance per entry in BootHistory.
        /// </summary>
        public class CameraBootHistory:BindableBase
        {
            /// <summary>
            ///StartUp Date or LastPowerOffグリッド内の文報を書くために、細かく情報を分けたファイル
            ///立ち上がった日付　などのファイル情報が入っている
            /// </summary>
            private CameraProductInfo camProductinfo;
            /// <summary>
            /// Replacing the CameraProductInfo raises a notification for this property; edits to
            /// the properties of the object already held are not reported through it.
            /// </summary>
            public CameraProductInfo CamProductinfo
            {
                get { return camProductinfo; }
                set { SetProperty(ref camProductinfo, value); }
            }
            /// <summary>
            ///ファイルのパス
            /// </summary>
            private string filePath;
            public string FilePath
            {
                get { return filePath; }
                set { SetProperty(ref filePath, value); }
            }
            /// <summary>
            /// startupDateTextBlock 
            /// </summary>
            private string startupDate;
            /// <summary>
            /// StartupDate, UtcDate, OriginalData and OriginalDataUtc are strings, so sorting or
            /// comparing them orders characters rather than points in time, unless the text format
            /// happens to sort chronologically.
            /// </summary>
            public string StartupDate
            {
                get { return startupDate; }
                set { SetProperty(ref startupDate, value); }
            }
            /// <summary>
            /// No2 の列utc日付
            /// </summary>
            private string utcDate;
            public string UtcDate
            {
                get { return utcDate; }
                set { SetProperty(ref utcDate, value); }
            }
            /// <summary>
            /// なぜ起動したため
            /// </summary>
            private string bootFactor;
            public string BootFactor
            {
                get { return bootFactor; }
                set { SetProperty(ref bootFactor, value); }
            }
            /// <summary>
            /// エラー警告かどうか
            /// </summary>
            private string errorLevel;
            public string ErrorLevel
            {
                get { return errorLevel; }
                set { SetProperty(ref errorLevel, value); }
            }
            /// <summary>
            /// エラー警告はどこにクラス分けされるか
            /// 1,異常検出内容
            /// </summary>
            private string errorKind;
            public string ErrorKind
            {
                get { return errorKind; }
                set { SetProperty(ref errorKind, value); }
            }
            /// <summary>
            /// エラー詳細
            /// </summary>
            private MuluchLanguageinfo errorDetail;
            /// <summary>
            /// ErrorDetail, Remarks and InsideInfo share the MuluchLanguageinfo type; as with
            /// CamProductinfo, only assigning a new object notifies bindings.
            /// </summary>
            public MuluchLanguageinfo ErrorDetail
            {
                get { return errorDetail; }
                set { SetProperty(ref errorDetail, value); }
            }
            /// <summary>
            /// 備考欄
            /// </summary>
            private MuluchLanguageinfo remarks;
            public MuluchLanguageinfo Remarks
            {
                get { return remarks; }
                set { SetProperty(ref remarks, value); }
            }
            /// <summary>
            /// 細かい情報
            /// 2,該当箇所の概要
            /// </summary>
            private MuluchLanguageinfo insideInfo;
            public MuluchLanguageinfo InsideInfo
            {
                get { return insideInfo; }
                set { SetProperty(ref insideInfo, value); }
            }
            /// <summary>
            /// 要因
            /// </summary>
            private ReportContentList.RebootKind factor;
            /// <summary>
            /// Factor, FactorDetail, Opinion, Coping and RebootFileName all use
            /// ReportContentList.RebootKind, so whether SetProperty treats an assignment as a
            /// change depends on that type's equality.
            /// </summary>
            public ReportContentList.RebootKind Factor
            {
                get { return factor; }
                set { SetProperty(ref factor, value); }
            }
            /// <summary>
            /// 事象　
            /// </summary>
            private ReportContentList.RebootKind factorDetail;
            public ReportContentList.RebootKind FactorDetail
            {
                get { return factorDetail; }
                set { SetProperty(ref factorDetail, value); }
            }
            /// <summary>
            /// 意見
            /// </summary>
            private ReportContentList.RebootKind opinion;
            public ReportContentList.RebootKind Opinion
            {
                get { return opinion; }
                set { SetProperty(ref opinion, value); }
            }
            
            /// <summary>
            /// 対処
            /// </summary>
            private ReportContentList.RebootKind coping;
            public ReportContentList.RebootKind Coping
            {
                get { return coping; }
                set { SetProperty(ref coping, value); }
            }
            /// <summary>
            /// 何番目の起動の起動分類の義は見つからない場合使う
            /// </summary>
            private int bootIndex;
            /// <summary>
            /// This is an int that defaults to 0, so an entry whose index is never set cannot be
            /// told apart from one explicitly set to 0.
            /// </summary>
            public int BootIndex
            {
                get { return bootIndex; }
                set { SetProperty(ref bootIndex, value); }
            }
            /// <summary>
            /// ファイル名
            /// </summary>
            private string bootFileName;
            public string BootFileName
            {
                get { return bootFileName; }
                set { SetProperty(ref bootFileName, value); }
            }
            /// <summary>
            /// ログファイル名
            /// </summary>
            private ReportContentList.RebootKind rebootFileName;
            public ReportContentList.RebootKind RebootFileName
            {
                get { return rebootFileName; }
                set { SetProperty(ref rebootFileName, value); }
            }
            /// <summary>
            /// OriginalDate
            /// </summary>
            private string originalData;
            public string OriginalData
            {
                get { return originalData; }
                set { SetProperty(ref originalData, value); }
            }
            /// <summary>
            /// OriginalDataUtc
            /// </summary>
            private string originalDataUtc;
            public string OriginalDataUtc
            {
                get { return originalDataUtc; }
                set { SetProperty(ref originalDataUtc, value); }
            }
            /// <summary>
            /// ログ内容
            /// </summary>
            private ReportContentList reportContent;
            /// <summary>
            /// The same rule applies as for the other object-valued properties: only a new
            /// ReportContentList instance triggers a notification.
            /// </summary>
            public ReportContentList ReportContent
            {
                get { return reportContent; }
                set { SetProperty(ref reportContent, value); }
            }
            /// <summary>
            /// マーキング情報
            /// </summary>
            private string isMark;
            /// <summary>
            /// This is a string rather than a bool, so code testing the mark compares its text, and
            /// null and empty are distinct values.
            /// </summary>
            public string IsMark
            {
                get { return isMark; }
                set { SetProperty(ref isMark, value); }
            }
        }
    }
}
