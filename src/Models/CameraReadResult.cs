/*
 * Temporary holder filled while a file is read: the text that was found, a flag saying whether
 * anything was found, and the path being read. The defaults are empty text, false and an empty
 * path, so a result that no one fills in reads as nothing found.
 */
namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// ファイル読み取り時一時データ格納クラス
    /// ファイル読み取り→保存→参照で使用可能
    /// </summary>
    public class CameraReadResult : Prism.Mvvm.BindableBase
    {
        private string result;
        /// <summary>
        /// 取得できた情報
        /// </summary>
        public string Result
        {
            get { return result; }
            set { SetProperty(ref result, value); }
        }

        private bool isResult;
        /// <summary>
        /// 取得できていればTrue
        /// </summary>
        public bool IsResult
        {
            get { return isResult; }
            set { SetProperty(ref isResult, value); }
        }

        private string filePathTemp;
        /// <summary>
        /// ファイル読み取り時にパスを一時的に持たせるための変数
        /// </summary>
        public string FilePathTemp
        {
            get { return filePathTemp; }
            set { SetProperty(ref filePathTemp, value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraReadResult()
        {
            result = "";
            isResult = false;
            filePathTemp = "";
        }
    }
}
