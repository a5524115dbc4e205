/*
 * Holds one boot event's data: target file, startup and UTC dates, error level, camera number,
 * factor and detail, opinion, coping, three keywords and four string-to-bool dictionaries. Several
 * texts use MuluchLanguageinfo, so one entry can hold a default, a Japanese and an English text.
 * The nested CameraRebootRawLog pairs a raw log line with its file name, and
 * CameraProductInfo.RawDataList stores entries of that type.
 */
using System.Collections.Generic;

namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// 起動時処理で使うデータ
    /// </summary>
    public class CameraRebootInfo : Prism.Mvvm.BindableBase
    {
        private string targetFileName;
        private string startupDate;
        private string utcDate;
        private string errorLevel;
        /// <summary>
        /// Replacing one of these MuluchLanguageinfo objects notifies bound views. Changing the
        /// japanese or english text inside one does not, because that class raises no change
        /// notification.
        /// </summary>
        private MuluchLanguageinfo errorDetail;
        private string camNo;
        private MuluchLanguageinfo log;
        private MuluchLanguageinfo remarks;
        private MuluchLanguageinfo insideInfo;
        private string factor;
        private string factorDetail;
        private string opinion;
        private string coping;
        private string keyword1;
        private string keyword2;
        private string keyword3;
        /// <summary>
        /// Each dictionary maps a string key to a bool. LogListUTC, LogListCGI and LogListUTCCGI
        /// are separate variants of LogList, and the constructor creates none of them.
        /// </summary>
        private Dictionary<string, bool> logList;
        private Dictionary<string, bool> logListUTC;
        private Dictionary<string, bool> logListCGI;
        private Dictionary<string, bool> logListUTCCGI;

        public string TargetFileName
        {
            get { return targetFileName; }
            set { SetProperty(ref targetFileName, value); }
        }
        public string StartupDate
        {
            get { return startupDate; }
            set { SetProperty(ref startupDate, value); }
        }
        public string UtcDate
        {
            get { return utcDate; }
            set { SetProperty(ref utcDate, value); }
        }
        public string ErrorLevel
        {
            get { return errorLevel; }
            set { SetProperty(ref errorLevel, value); }
        }
        public MuluchLanguageinfo ErrorDetail
        {
            get { return errorDetail; }
            set { SetProperty(ref errorDetail, value); }
        }
        public string CamNo
        {
            get { return camNo; }
            set { SetProperty(ref camNo, value); }
        }
        public MuluchLanguageinfo Log
        {
            get { return log; }
            set { SetProperty(ref log, value); }
        }
        public MuluchLanguageinfo Remarks
        {
            get { return remarks; }
            set { SetProperty(ref remarks, value); }
        }
        public MuluchLanguageinfo InsideInfo
        {
            get { return insideInfo; }
            set { SetProperty(ref insideInfo, value); }
        }
        public string Factor
        {
            get { return factor; }
            set { SetProperty(ref factor, value); }
        }
        public string FactorDetail
        {
            get { return factorDetail; }
            set { SetProperty(ref factorDetail, value); }
        }
        public string Opinion
        {
            get { return opinion; }
            set { SetProperty(ref opinion, value); }
        }
        public string Coping
        {
            get { return coping; }
            set { SetProperty(ref coping, value); }
        }
        public string Keyword1
        {
            get { return keyword1; }
            set { SetProperty(ref keyword1, value); }
        }
        public string Keyword2
        {
            get { return keyword2; }
            set { SetProperty(ref keyword2, value); }
        }
        public string Keyword3
        {
            get { return keyword3; }
            set { SetProperty(ref keyword3, value); }
        }
        public Dictionary<string, bool> LogList
        {
            get { return logList; }
            set { SetProperty(ref logList, value); }
        }
        // UTC時間にして日付を取得する用
        public Dictionary<string, bool> LogListUTC
        {
            get { return logListUTC; }
            set { SetProperty(ref logListUTC, value); }
        }

        //cgi用
        public Dictionary<string, bool> LogListCGI
        {
            get { return logListCGI; }
            set { SetProperty(ref logListCGI, value); }
        }
        public Dictionary<string, bool> LogListUTCCGI
        {
            get { return logListUTCCGI; }
            set { SetProperty(ref logListUTCCGI, value); }
        }

        /// <summary>
        /// The constructor sets nothing. Every string is null and every dictionary and
        /// MuluchLanguageinfo reference is null until assigned, so callers must create the
        /// dictionaries before adding to them.
        /// </summary>
        public CameraRebootInfo()
        {
        }

        public class CameraRebootRawLog : Prism.Mvvm.BindableBase
        {
            private string logData;
            private string logFileName;

            public string LogData
            {
                get { return logData; }
                set { SetProperty(ref logData, value); }
            }

            public string LogFileName
            {
                get { return logFileName; }
                set { SetProperty(ref logFileName, value); }
            }

            /// <summary>
            /// Unlike the outer class, a raw log entry starts with empty strings, so a new entry
            /// can be shown without null checks.
            /// </summary>
            public CameraRebootRawLog()
            {
                logData = "";
                logFileName = "";
            }
        }
    }
}
