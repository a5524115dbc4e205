/*
 * Loads the error-keyword table from a CSV file beside the executable into the shared ErrorKeyword
 * list. ReadCsv picks the English file when the start language is English, skips the header line
 * and splits each row on commas. Each row of at least eight fields becomes a LogErrorKeyword.
 * TextNewLine turns literal backslash-n pairs in the opinion and coping columns into line breaks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CameraLogAnalysisAssistTool.Models
{
    public class LogErrorKeywordManager
    {
        public static LogErrorKeywordManager Instance { get; } = new LogErrorKeywordManager();

        /// <summary>
        /// Each file name begins with a backslash because it is appended directly to the startup
        /// directory path.
        /// </summary>
        private const string logErrorKeyWordFile     = @"\LogErrorKeyword.csv";
        private const string logErrorKeyWordFile_en  = @"\LogErrorKeyword_en.csv";

        public List<LogErrorKeyword> ErrorKeyword { get; private set; }

        private LogErrorKeywordManager()
        {
            ErrorKeyword = new List<LogErrorKeyword>();
        }
        /// <summary>
        /// Appends to ErrorKeyword without clearing it first, so a second call adds every row
        /// again.
        /// </summary>
        public void ReadCsv()
        {

            string exeDir = System.Windows.Forms.Application.StartupPath;

            // 読み込むファイル
            string saveFile = logErrorKeyWordFile;
            // Any start language other than English reads the default file.
            if (AllConfig.StartLanguage == (int)AllConfig.LANGUAGE_LIST.English)
            {
                saveFile = logErrorKeyWordFile_en;
            }

            // A missing file or a read error shows the exception message in a box and returns.
            // Rows added before the failure stay in the list.
            try
            {
                // 文字列コードを取得してよみとるように
                using (StreamReader sr = new StreamReader(exeDir + saveFile, Encoding.GetEncoding("Shift_JIS")))
                {
                    // 先頭行ヘッダーをスキップ
                    sr.ReadLine();
                    // 最終行まで読み込み
                    while (!sr.EndOfStream)
                    {
                        // CSVファイルの一行を読み込む
                        string line = sr.ReadLine();
                        // CSVファイルの一行をカンマ毎に分けて配列に格納する
                        string[] values = line.Split(',');

                        // 空行や項目の足りない行は読み飛ばし、以降の行を読み込む
                        if (values.Length < 8)
                        {
                            // Example: an empty line splits into one field and is skipped. The row
                            // A,w1,w2,w3,f,fd,op,co splits into eight fields and is kept, and any
                            // ninth or later field is ignored. Split does not handle quotes, so a
                            // comma inside a field shifts every later column.
                            continue;
                        }

                        LogErrorKeyword temp = new LogErrorKeyword();

                        // 値をセット
                        temp.ErrorLevel = values[0];
                        temp.ErrorWord1 = values[1];
                        temp.ErrorWord2 = values[2];
                        temp.ErrorWord3 = values[3];
                        temp.Factor = values[4];
                        temp.FactorDetail = values[5];

                        temp.Opinion = TextNewLine(values[6]);
                        temp.Coping = TextNewLine(values[7]);

                        // そのほか
                        temp.ErrorMean = "";
                        temp.ErrorInsideInfo = "";
                        temp.ErrorMeanEnglish = "";
                        temp.ErrorInsideInfoEnglish = "";

                        // リストの末尾に追加
                        ErrorKeyword.Add(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                // キーワードなしでは要因を解析できないため、読み込めなかったことを知らせる
                System.Windows.Forms.MessageBox.Show(ex.Message, Properties.Resources.MessageBoxView_Error_Title);
            }

        }

        /// <summary>
        /// 文字列改行判定
        /// </summary>
        /// <param name="tempMessage"></param>
        /// <returns></returns>
        private string TextNewLine(string tempMessage)
        {
            // Example: the text op\nline, with a literal backslash and n, becomes two lines split
            // at that point. A null input gives an empty string.
            if (tempMessage == null)
            {
                return "";
            }

            // 文字列の改行処理
            if (tempMessage.Contains("\\n"))
            {
                tempMessage = tempMessage.Replace("\\n", Environment.NewLine);
            }

            return tempMessage;
        }

    }
}
