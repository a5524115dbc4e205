/*
 * Stores one master entry for the configuration comparison: an int CompareLink and four strings
 * for the product link, data kind, product name and version. The constructor starts the number at
 * 0 and the strings empty, so no property is null.
 */
namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// マスタアイテム保持
    ///大きなデータのため構造体保持を検討
    /// </summary>
    public class ConfigTabMasterItem : Prism.Mvvm.BindableBase
    {

        /// <summary>
        /// マスターアイテム
        /// </summary>
        private int compareLink;
        /// <summary>
        /// A plain int. Nothing in this class ties it to any other member.
        /// </summary>
        public int CompareLink
        {
            get { return compareLink; }
            set { SetProperty(ref compareLink, value); }
        }
        private string productLink;
        public string ProductLink
        {
            get { return productLink; }
            set { SetProperty(ref productLink, value); }
        }
        private string dataKind;
        public string DataKind
        {
            get { return dataKind; }
            set { SetProperty(ref dataKind, value); }
        }
        private string productName;
        public string ProductName
        {
            get { return productName; }
            set { SetProperty(ref productName, value); }
        }
        private string productVersion;
        public string ProductVersion
        {
            get { return productVersion; }
            set { SetProperty(ref productVersion, value); }
        }


        /// <summary>
        /// 初期値コンストラクタ
        /// </summary>
        public ConfigTabMasterItem()
        {
            compareLink = 0;
            productLink = "";
            dataKind = "";
            productName = "";
            productVersion = "";
        }
    }
}
