/*
 * Holds the search conditions shared by the camera selection screen and the filters: a date range
 * with separate hour, minute and second strings for each end, plus a serial number, an IP address,
 * a factor and a factor detail. The private constructor and static Instance make one shared
 * object, so a value set by one screen is seen by every other reader of Instance. Each condition
 * raises PropertyChanged when changed, so bound views stay in step.
 */
using System;

namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// カメラ選択画面や絞り込みで利用する条件
    /// 呼び出し回数が多く、必要な部分がそれぞれ異なるため、クラス化して切り分ける
    /// </summary>
    public class FilterContentModel : Prism.Mvvm.BindableBase
    {

        // ------------
        // 起動時刻
        // ------------
        /// <summary>
        /// 起動時刻低範囲
        /// </summary>
        private DateTime dayTimeBeforeFindKey;
        /// <summary>
        /// Both ends start as DateTime.Now, read when Instance is created, so at first the range
        /// covers a single moment.
        /// </summary>
        public DateTime DayTimeBeforeFindKey
        {
            get { return dayTimeBeforeFindKey; }
            set { SetProperty(ref dayTimeBeforeFindKey, value); }
        }

        /// <summary>
        /// 起動時刻高範囲
        /// </summary>
        private DateTime dayTimeAfterFindKey;
        public DateTime DayTimeAfterFindKey
        {
            get { return dayTimeAfterFindKey; }
            set { SetProperty(ref dayTimeAfterFindKey, value); }
        }

        /// <summary>
        /// 起動時刻時間（低範囲）
        /// </summary>
        private string hourBefore;
        /// <summary>
        /// Hour, minute and second are strings that start at "0". Nothing here checks that they
        /// parse or fall within range, so the code that uses them must validate them.
        /// </summary>
        public string HourBefore
        {
            get { return hourBefore; }
            set { SetProperty(ref hourBefore, value); }
        }

        /// <summary>
        /// 起動時刻分（低範囲）
        /// </summary>
        private string minuteBefore;
        public string MinuteBefore
        {
            get { return minuteBefore; }
            set { SetProperty(ref minuteBefore, value); }
        }

        /// <summary>
        /// 起動時刻秒（低範囲）
        /// </summary>
        private string secondBefore;
        public string SecondBefore
        {
            get { return secondBefore; }
            set { SetProperty(ref secondBefore, value); }
        }

        /// <summary>
        /// 起動時刻時間（高範囲）
        /// </summary>
        private string hourAfter;
        public string HourAfter
        {
            get { return hourAfter; }
            set { SetProperty(ref hourAfter, value); }
        }

        /// <summary>
        /// 起動時刻分（高範囲）
        /// </summary>
        private string minuteAfter;
        public string MinuteAfter
        {
            get { return minuteAfter; }
            set { SetProperty(ref minuteAfter, value); }
        }

        /// <summary>
        /// 起動時刻秒（高範囲）
        /// </summary>
        private string secondAfter;
        public string SecondAfter
        {
            get { return secondAfter; }
            set { SetProperty(ref secondAfter, value); }
        }

        // ------------

        /// <summary>
        /// カメラシリアル番号
        /// </summary>
        private string cameraSerialFindKey;
        public string CameraSerialFindKey
        {
            get { return cameraSerialFindKey; }
            set { SetProperty(ref cameraSerialFindKey, value); }
        }

        /// <summary>
        /// カメラIPアドレス
        /// </summary>
        private string ipAddressFindKey;
        public string IpAddressFindKey
        {
            get { return ipAddressFindKey; }
            set { SetProperty(ref ipAddressFindKey, value); }
        }

        /// <summary>
        /// 原因
        /// </summary>
        private string factor;
        public string Factor
        {
            get { return factor; }
            set { SetProperty(ref factor, value); }
        }

        /// <summary>
        /// 原因詳細
        /// </summary>
        private string factorDetail;
        public string FactorDetail
        {
            get { return factorDetail; }
            set { SetProperty(ref factorDetail, value); }
        }

        /// <summary>
        /// Created once, when the type is initialised. There is no reset, so filters keep their
        /// last values until something changes them.
        /// </summary>
        public static FilterContentModel Instance { get; } = new FilterContentModel();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private FilterContentModel()
        {
            dayTimeBeforeFindKey = DateTime.Now;
            dayTimeAfterFindKey = DateTime.Now;
            // Text keys start empty rather than null, so filters can be compared without null
            // checks.
            cameraSerialFindKey = string.Empty;
            hourBefore = "0";
            minuteBefore = "0";
            secondBefore = "0";
            hourAfter = "0";
            minuteAfter = "0";
            secondAfter = "0";
            factor = string.Empty;
            factorDetail = string.Empty;
            ipAddressFindKey = string.Empty;
        }
    }
}
