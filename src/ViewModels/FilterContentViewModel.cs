/*
 * Holds the filter inputs for camera boot history entries as bindable values and decides whether
 * one CameraBootHistory entry passes them. Create copies a FilterContentModel's keys into a fresh
 * instance. FilterValid reads the current key values at each call, so edits made through bindings
 * take effect on the next check without rebuilding. The time window itself comes from
 * FilterValid's arguments, not from the date and time properties.
 */
using Reactive.Bindings;
using System;
using System.Reactive.Disposables;
using CameraLogAnalysisAssistTool.Models;
using static CameraLogAnalysisAssistTool.Models.CameraBootInfo;
using CameraLogAnalysisAssistTool.Properties;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    public class FilterContentViewModel : IDisposable
    {
        public FilterContentModel Model { get; }
        // View
        // DayTimeBeforeFindKeyプロパティ
        public ReactiveProperty<DateTime> DayTimeBeforeFindKey { get; private set; }
        // DayTimeAfterFindKeyプロパティ
        public ReactiveProperty<DateTime> DayTimeAfterFindKey { get; private set; }
        // HourBeforeプロパティ
        public ReactiveProperty<string> HourBefore { get; private set; }

        // MinuteBeforeプロパティ
        public ReactiveProperty<string> MinuteBefore { get; private set; }
        // SecondBeforeプロパティ
        public ReactiveProperty<string> SecondBefore { get; private set; }
        // HourAfterプロパティ
        public ReactiveProperty<string> HourAfter { get; private set; }
        // MinuteAfterプロパティ
        public ReactiveProperty<string> MinuteAfter { get; private set; }
        // SecondAfterプロパティ
        public ReactiveProperty<string> SecondAfter { get; private set; }

        // CameraSerialFindKeyプロパティ
        public ReactiveProperty<string> CameraSerialFindKey { get; private set; }
        // IpAddressFindKeyプロパティ
        public ReactiveProperty<string> IpAddressFindKey { get; private set; }
        // FactorFindKeyプロパティ
        public ReactiveProperty<string> Factor { get; private set; }
        // FactorDetailFindKeyプロパティ
        public ReactiveProperty<string> FactorDetail { get; private set; }

        // Using to call Dispose.
        private CompositeDisposable Disposable { get; } = new CompositeDisposable();

        /// <summary>
        /// Every text key starts as null and both dates as DateTime.MinValue until Create or a
        /// binding sets them. FilterValid needs non-null text keys.
        /// </summary>
        public FilterContentViewModel()
        {
            this.DayTimeBeforeFindKey = new ReactiveProperty<DateTime>();
            this.DayTimeAfterFindKey = new ReactiveProperty<DateTime>();
            this.HourBefore = new ReactiveProperty<string>();
            this.HourBefore = new ReactiveProperty<string>();
            this.MinuteBefore = new ReactiveProperty<string>();
            this.SecondBefore = new ReactiveProperty<string>();

            this.HourAfter = new ReactiveProperty<string>();
            this.MinuteAfter = new ReactiveProperty<string>();
            this.SecondAfter = new ReactiveProperty<string>();

            this.CameraSerialFindKey = new ReactiveProperty<string>();
            this.Factor = new ReactiveProperty<string>();
            this.FactorDetail = new ReactiveProperty<string>();
            this.IpAddressFindKey = new ReactiveProperty<string>();
        }


        /// <summary>
        /// Builds a filter from a saved model by setting Value on each property. A null model
        /// throws NullReferenceException.
        /// </summary>
        public static FilterContentViewModel Create(FilterContentModel model)
        {
            var filterContent = new FilterContentViewModel();
            filterContent.DayTimeBeforeFindKey.Value = model.DayTimeBeforeFindKey;
            filterContent.DayTimeAfterFindKey.Value = model.DayTimeAfterFindKey;
            filterContent.HourBefore.Value = model.HourBefore;
            filterContent.HourBefore.Value = model.HourBefore;
            filterContent.MinuteBefore.Value = model.MinuteBefore;
            filterContent.SecondBefore.Value = model.SecondBefore;

            filterContent.HourAfter.Value = model.HourAfter;
            filterContent.MinuteAfter.Value = model.MinuteAfter;
            filterContent.SecondAfter.Value = model.SecondAfter;

            filterContent.CameraSerialFindKey.Value = model.CameraSerialFindKey;
            filterContent.Factor.Value = model.Factor;
            filterContent.FactorDetail.Value = model.FactorDetail;
            filterContent.IpAddressFindKey.Value = model.IpAddressFindKey;

            return filterContent;
        }

        /// <summary>
        /// Releases everything registered in Disposable. A second call does nothing more, since
        /// CompositeDisposable ignores repeated Dispose.
        /// </summary>
        public void Dispose()
        {
            this.Disposable.Dispose();
        }
        #region Filter

        /// <summary>
        /// Returns true when every text key is a substring of its field (case-sensitive
        /// string.Contains) and, when isUseTime is set, the parsed StartupDate lies between
        /// dateBefore and dateAfter inclusive. An empty key matches any text, so an empty box
        /// disables that condition, while a null key makes Contains throw ArgumentNullException.
        /// The serial key is matched against ProductName.Item. Example: key "AB" matches a factor
        /// "XABY" but not "AXB".
        /// </summary>
        public bool FilterValid(CameraBootHistory camBoot, DateTime dateBefore, DateTime dateAfter, bool isUseTime)
        {
            if (isUseTime)
            {
                // StartupDate is parsed with the current culture, and text it cannot read throws
                // FormatException rather than failing the filter. Both bounds are inclusive, so an
                // entry started exactly at dateAfter still passes.
                if ((dateBefore <= DateTime.Parse(camBoot.StartupDate))
                    && (DateTime.Parse(camBoot.StartupDate) <= dateAfter)
                    && (camBoot.CamProductinfo.ProductName.Item.Contains(CameraSerialFindKey.Value))
                    && (camBoot.CamProductinfo.IpAddress.Contains(IpAddressFindKey.Value))
                    && (camBoot.Factor.Main.Contains(Factor.Value))
                    && (camBoot.FactorDetail.Main.Contains(FactorDetail.Value)))
                {
                    return true;
                }
            }
            else
            {
                // Without isUseTime the dates are ignored entirely, and only the four substring
                // checks apply.
                if ((camBoot.CamProductinfo.ProductName.Item.Contains(CameraSerialFindKey.Value))
                    && (camBoot.CamProductinfo.IpAddress.Contains(IpAddressFindKey.Value))
                    && (camBoot.Factor.Main.Contains(Factor.Value))
                    && (camBoot.FactorDetail.Main.Contains(FactorDetail.Value))
                    )
                {
                    return true;
                }
            }
            
            return false;
        }
        #endregion
    }
}
