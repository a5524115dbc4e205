/*
 * Wraps one camera boot history model record as bindable reactive properties for a WPF view. The
 * constructor subscribes each property to the model's change notifications, so the view follows
 * model updates without polling. IsMark is the only property that also writes back to the model;
 * changing the Value of any other property affects only this view model. Every subscription is
 * collected in one shared container and released together when Dispose is called.
 */
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Markup;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    /// <summary>
    /// Instances must be disposed, because until then the model's PropertyChanged event holds the
    /// handlers that feed these properties.
    /// </summary>
    public class CameraBootHistoryViewModel : IDisposable
    {
        /// <summary>
        /// The record being wrapped; it is set once in the constructor, and every reactive property
        /// below reads from it.
        /// </summary>
        public Models.CameraBootInfo.CameraBootHistory Model { get; }

        /// <summary>
        /// Collects each reactive property created in the constructor, so a single Dispose call
        /// detaches all of them from the model at once.
        /// </summary>
        private CompositeDisposable Disposable { get; } = new CompositeDisposable();


        //カメラ製品情報
        public ReactiveProperty<Models.CameraProductInfo> CamProductinfo { get; private set; }

        //FilePath
        public ReactiveProperty<string> FilePath { get; private set; }

        //起動処理開始日時
        public ReactiveProperty<string> StartupDate { get; private set; }

        //起動要因
        public ReactiveProperty<string> BootFactor { get; private set; }
        //エラーレベル
        public ReactiveProperty<string> ErrorLevel { get; private set; }
        //エラー分類
        public ReactiveProperty<string> ErrorKind { get; private set; }
        //エラー詳細
        public ReactiveProperty<Models.MuluchLanguageinfo > ErrorDetail { get; private set; }

        //補足等
        public ReactiveProperty<Models.MuluchLanguageinfo> Remarks { get; private set; }

        //内部者向け情報
        public ReactiveProperty<Models.MuluchLanguageinfo> InsideInfo { get; private set; }


        //要因
        public ReactiveProperty<Models.ReportContentList.RebootKind> Factor { get; private set; }

        //要因詳細
        public ReactiveProperty<Models.ReportContentList.RebootKind> FactorDetail { get; private set; }

        //開発部門での見解
        public ReactiveProperty<Models.ReportContentList.RebootKind> Opinion { get; private set; }
        
        //対応策
        public ReactiveProperty<Models.ReportContentList.RebootKind> Coping { get; private set; }

        public ReactiveProperty<string> BootFileName { get; private set; }

        public ReactiveProperty<Models.ReportContentList.RebootKind> RebootFileName { get; private set; }

        public ReactiveProperty<string> OriginalData { get; private set; }
        public ReactiveProperty<string> OriginalDataUtc { get; private set; }


        public ReactiveProperty<Models.ReportContentList> ReportContent { get; private set; }


        //マークしたことを表す どんなファイル化は問わない　マークならなんでも良い
        public ReactiveProperty<string> IsMark { get; private set; }


        /// <summary>
        /// Each ObserveProperty stream emits the model's current value as soon as it is subscribed,
        /// so every property already holds the model's value when the constructor returns. After
        /// that, a PropertyChanged raised by the model for a given name pushes the new value into
        /// the matching property. For example, if the model's ErrorLevel is set to "2" after
        /// construction, ErrorLevel.Value becomes "2" while the other properties stay unchanged.
        /// </summary>
        public CameraBootHistoryViewModel(Models.CameraBootInfo.CameraBootHistory model)
        {
            Model = model;

            
            // 通知プロパティ
            CamProductinfo = Model.ObserveProperty(x => x.CamProductinfo)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            // The AddTo calls are needed because without them the subscriptions would never be
            // released and the model would keep this view model reachable.
            FilePath = Model.ObserveProperty(x => x.FilePath)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            StartupDate = Model.ObserveProperty(x => x.StartupDate)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            // Remarks is wired here rather than in declaration order; the order of these
            // statements does not matter, since each property subscribes independently.
            Remarks = Model.ObserveProperty(x => x.Remarks)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            BootFactor = Model.ObserveProperty(x => x.BootFactor)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            ErrorLevel = Model.ObserveProperty(x => x.ErrorLevel)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            ErrorDetail = Model.ObserveProperty(x => x.ErrorDetail)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            ErrorKind = Model.ObserveProperty(x => x.ErrorKind)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            InsideInfo = Model.ObserveProperty(x => x.InsideInfo)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            Factor = Model.ObserveProperty(x => x.Factor)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            FactorDetail = Model.ObserveProperty(x => x.FactorDetail)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            Opinion = Model.ObserveProperty(x => x.Opinion)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            Coping = Model.ObserveProperty(x => x.Coping)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            BootFileName = Model.ObserveProperty(x => x.BootFileName)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            RebootFileName = Model.ObserveProperty(x => x.RebootFileName)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            OriginalData = Model.ObserveProperty(x => x.OriginalData)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            OriginalDataUtc = Model.ObserveProperty(x => x.OriginalDataUtc)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            ReportContent = Model.ObserveProperty(x => x.ReportContent)
                                                    .ToReactiveProperty()
                                                    .AddTo(Disposable);
            // This is a two-way binding: assigning IsMark.Value from the view writes Model.IsMark,
            // and a change to Model.IsMark updates IsMark. This is the route by which the view can
            // mark a record.
            IsMark = Model.ToReactivePropertyAsSynchronized(x => x.IsMark)
                                                    .AddTo(Disposable);
        }

        /// <summary>
        /// Returns a new instance wired exactly as the constructor does, so callers can use it as a
        /// factory method in place of the constructor.
        /// </summary>
        public static CameraBootHistoryViewModel Create(Models.CameraBootInfo.CameraBootHistory model)
        {
            return new CameraBootHistoryViewModel(model);

        }

        /// <summary>
        /// After this call, the properties no longer follow the model and IsMark no longer writes
        /// to it. A view model that will be shown again should be recreated through Create.
        /// </summary>
        public void Dispose()
        {
            Disposable.Dispose();
        }
    }
}
