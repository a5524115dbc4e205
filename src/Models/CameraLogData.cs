/*
 * Groups one loaded log: its boot-time data, its built-in product data and the path it came from.
 * Each is a bindable property that notifies only when the value is replaced. The class has no
 * constructor, so all three stay null until they are assigned.
 */
namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// ログ本体構造体
    /// </summary>
    public class CameraLogData : Prism.Mvvm.BindableBase
    {
        private CameraBootInfo    bootInfo;
        private CameraProductInfo productInfo;
        private string            filePath;

        /// <summary>
        /// 起動時データ
        /// </summary>
        public CameraBootInfo BootInfo
        {
            get { return bootInfo; }
            set { SetProperty(ref bootInfo, value); }
        }
        /// <summary>
        /// 内蔵時データ
        /// </summary>
        public CameraProductInfo ProductInfo
        {
            get { return productInfo; }
            set { SetProperty(ref productInfo, value); }
        }
        /// <summary>
        /// パスデータ
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set { SetProperty(ref filePath, value); }
        }
    }
}
