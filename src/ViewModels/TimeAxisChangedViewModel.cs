/*
 * Wraps a TimeAxis model and exposes its TimeName as a ReactiveProperty that follows the model's
 * changes; Dispose ends that subscription.
 */
using System;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using CameraLogAnalysisAssistTool.Models;
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    public class TimeAxisChangedViewModel : IDisposable
    {
        public TimeAxis TimeModel { get; }
        public ReactiveProperty<string> Name { get; private set; }

        private CompositeDisposable Disposable { get; } = new CompositeDisposable();

        public TimeAxisChangedViewModel(TimeAxis model)
        {
            this.TimeModel = model;
            // ObserveProperty pushes the current TimeName first and then each change; AddTo ties
            // the subscription to Disposable.
            this.Name = TimeModel.ObserveProperty(x => x.TimeName).ToReactiveProperty().AddTo(this.Disposable);
        }

        public void Dispose()
        {
            this.Disposable.Dispose();
        }
    }
}
