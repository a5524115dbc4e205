/*
 * Holds one error-keyword rule: an error level, three words to match, the factor and its detail,
 * an opinion, how to cope, and meaning and inside-info texts with English variants.
 * LogErrorKeywordManager fills the first eight from CSV columns and sets the meaning and
 * inside-info texts to empty. Every field starts as an empty string, so no property is null.
 */
namespace CameraLogAnalysisAssistTool.Models
{
    public class LogErrorKeyword : Prism.Mvvm.BindableBase
    {
        // ----------------------
        // エラー判定
        // ----------------------
        /// <summary>
        /// エラー判定
        /// </summary>
        private string errorLevel;
        /// <summary>
        /// Filled from column 0 of each CSV row.
        /// </summary>
        public string ErrorLevel
        {
            get { return errorLevel; }
            set { SetProperty(ref errorLevel, value); }
        }

        /// <summary>
        /// エラー文字列1
        /// </summary>
        private string errorWord1;
        /// <summary>
        /// Columns 1 to 3 hold the three words. An empty column gives an empty string here, not
        /// null.
        /// </summary>
        public string ErrorWord1
        {
            get { return errorWord1; }
            set { SetProperty(ref errorWord1, value); }
        }

        /// <summary>
        /// エラー文字列2
        /// </summary>
        private string errorWord2;
        public string ErrorWord2
        {
            get { return errorWord2; }
            set { SetProperty(ref errorWord2, value); }
        }

        /// <summary>
        /// エラー文字列3
        /// </summary>
        private string errorWord3;
        public string ErrorWord3
        {
            get { return errorWord3; }
            set { SetProperty(ref errorWord3, value); }
        }


        // ----------------------
        // 上記エラーの意味
        // ----------------------
        /// <summary>
        /// エラーの意味
        /// </summary>
        private string errorMean;
        /// <summary>
        /// The CSV reader never fills ErrorMean, ErrorInsideInfo or their English versions. They
        /// stay empty unless other code assigns them.
        /// </summary>
        public string ErrorMean
        {
            get { return errorMean; }
            set { SetProperty(ref errorMean, value); }
        }

        /// <summary>
        /// 内蔵情報の抜粋
        /// </summary>
        private string errorInsideInfo;
        public string ErrorInsideInfo
        {
            get { return errorInsideInfo; }
            set { SetProperty(ref errorInsideInfo, value); }
        }


        /// <summary>
        /// 原因
        /// </summary>
        private string factor;
        /// <summary>
        /// Factor and FactorDetail come from columns 4 and 5 and are stored as read, with no
        /// line-break conversion.
        /// </summary>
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
        /// 見解
        /// </summary>
        private string opinion;
        /// <summary>
        /// Opinion and Coping come from columns 6 and 7. Each literal backslash-n in them is turned
        /// into a real line break, so they may span several lines.
        /// </summary>
        public string Opinion
        {
            get { return opinion; }
            set { SetProperty(ref opinion, value); }
        }

        /// <summary>
        /// 対処
        /// </summary>
        private string coping;
        public string Coping
        {
            get { return coping; }
            set { SetProperty(ref coping, value); }
        }

        // 翻訳拡張用
        private string errorMeanEnglish;
        public string ErrorMeanEnglish
        {
            get { return errorMeanEnglish; }
            set { SetProperty(ref errorMeanEnglish, value); }
        }
        private string errorInsideInfoEnglish;
        public string ErrorInsideInfoEnglish
        {
            get { return errorInsideInfoEnglish; }
            set { SetProperty(ref errorInsideInfoEnglish, value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogErrorKeyword()
        {
            errorLevel = "";
            errorWord1 = "";
            errorWord2 = "";
            errorWord3 = "";
            errorMean = "";
            errorInsideInfo = "";
            factor = "";
            factorDetail = "";
            opinion = "";
            coping = "";
            errorMeanEnglish = "";
            errorInsideInfoEnglish = "";
        }
    }
}
