/*
 * Exposes the outcome of a data load to the view: Create copies the three values of a
 * CameraReadResult into ReactiveProperty instances that the constructor made beforehand.
 */
using Reactive.Bindings;
using CameraLogAnalysisAssistTool.Models;

namespace CameraLogAnalysisAssistTool.ViewModels
{
    public class CameraReadResultViewModel
    {
        // Resultプロパティ
        // 事後処理結果コメント
        public ReactiveProperty<string> Result { get; private set; }
        // IsResultプロパティ
        // 事後処理の実行フラグ
        public ReactiveProperty<bool> IsResult { get; private set; }
        // FilePathTempプロパティ
        // データロード時の一時保存先
        public ReactiveProperty<string> FilePathTemp { get; private set; }

        // デフォルトコンストラクタ
        public CameraReadResultViewModel()
        {
            // Resultプロパティ
            Result = new ReactiveProperty<string>();
            // IsResultプロパティ
            IsResult = new ReactiveProperty<bool>();
            // FilePathTempプロパティ
            FilePathTemp = new ReactiveProperty<string>();
        }

        /// <summary>
        /// Sets Value on the existing properties rather than replacing them. A null model throws on
        /// the first member read, and nothing stays linked to the model afterwards.
        /// </summary>
        public static CameraReadResultViewModel Create(CameraReadResult model)
        {
            return new CameraReadResultViewModel()
            {
                                // Resultプロパティ
                Result = { Value = model.Result },
                // IsResultプロパティ
                IsResult = { Value = model.IsResult },
                // FilePathTempプロパティ
                FilePathTemp = { Value = model.FilePathTemp }
            };
        }
    }
}
