/*
 * Shows one Language model entry in a list, mirroring its Name and Index into ReactiveProperty
 * values that follow later changes on the model until disposed.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;

using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Properties;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    public class LanguageDisplayViewModel : IDisposable
    {
        public Language Model { get; }
        // Language表示用Name
        public ReactiveProperty<string> Name { get; private set; }

        // Language用Index
        public ReactiveProperty<int> Index { get; private set; }

        // Using to call Dispose.
        private CompositeDisposable Disposable { get; } = new CompositeDisposable();

        /// <summary>
        /// Passing true to ObserveProperty pushes the model's current value first, so both
        /// properties start filled. The 0 given for Index is only its value before that push.
        /// </summary>
        public LanguageDisplayViewModel(Language model)
        {
            this.Model = model;

            // プロパティに Model.Name の変更通知を反映します
            Name = Model.ObserveProperty(x => x.Name, true).ToReactiveProperty().AddTo(this.Disposable);

            // プロパティに Model.Index の変更通知を反映します
            Index = Model.ObserveProperty(x => x.Index, true).ToReactiveProperty(0).AddTo(this.Disposable);


        }

        public void Dispose()
        {
            this.Disposable.Dispose();
        }
    }
}
