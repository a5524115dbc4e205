/*
 * Loads camera log archives into one shared, bindable list of per-camera results and shows their
 * times in a chosen time zone. Read drives the whole path: it unpacks the outer tgz and the inner
 * pflog.tgz, then parses product info, IP, CPU load, boot history, reboot errors, CPU overload,
 * link up/down events and optional camera settings, and stores one CameraLogData per source path.
 * Parsed times are kept in UTC beside local display strings, so ChangeTimeZone can rebuild the
 * display fields from the UTC copies. Publishing into the list happens under a lock on its backing
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Prism.Mvvm;
using ICSharpCode.SharpZipLib.Tar;
using System.Globalization;
using System.Runtime.ExceptionServices;

namespace CameraLogAnalysisAssistTool.Models
{
    /// <summary>
    /// Only one instance exists: it is created eagerly through the private constructor and reached
    /// via Instance. Every caller therefore shares the same loaded list, time-zone index and boot
    /// numbering counter.
    /// </summary>
    public class CameraLogManager : BindableBase
    {
        /// <summary>
        /// System time zones are captured once at construction. TimeZone is an index into this
        /// list, and every time conversion reads BaseUtcOffset from the entry at that index.
        /// </summary>
        private ReadOnlyCollection<TimeZoneInfo> timeZoneList;

        //ツールでは東京以外に設定する機能がないので、初期表示時は東京のタイムゾーンで固定にする
        private const string timeZoneTokyoID = "Tokyo Standard Time";

        public static CameraLogManager Instance { get; } = new CameraLogManager();

        /// <summary>
        /// Running sequence number given to each newly added camera entry as WithBootNum. Read
        /// advances it only inside its lock, and only when an entry is appended; a replaced entry
        /// keeps its old number. GetProductInfo, GetBootInfo and InitBootHist copy its current
        /// value as a provisional number.
        /// </summary>
        private int productWithBootNum;

        /// <summary>
        /// Read-only wrapper over CameraLogDataSource, created once in the constructor. Consumers
        /// see every Add, replace and Clear made on the source but cannot change the list
        /// themselves.
        /// </summary>
        public ReadOnlyObservableCollection<CameraLogData> CameraLogData { get; private set; }
        private LogErrorKeywordManager logErrorKeywordManager = LogErrorKeywordManager.Instance;
        private WarningConfigManager warningConfigManager = WarningConfigManager.Instance ;
        /// <summary>
        /// An index into timeZoneList, not an offset in hours. It starts at the first zone whose Id
        /// contains the Tokyo id. After changing it, call ChangeTimeZone to rebuild the display
        /// times of entries already loaded.
        /// </summary>
        public int TimeZone { set; get; }
        private ObservableCollection<CameraLogData> CameraLogDataSource = new ObservableCollection<CameraLogData>();

        private CameraLogManager()
        {
            CameraLogData = new ReadOnlyObservableCollection<CameraLogData>(CameraLogDataSource);

            timeZoneList = TimeZoneInfo.GetSystemTimeZones();

            // The first zone whose Id contains the Tokyo id is taken and the loop stops. When no
            // zone matches, TimeZone keeps its default 0 and the first system zone is used for
            // every conversion.
            for (int i = 0; i < timeZoneList.Count; i++)
            {
                if (timeZoneList[i].Id.Contains(timeZoneTokyoID))
                {
                    TimeZone = i;
                    break;
                }
            }

            // The keyword and warning tables are loaded here, once, before any Read. GetReBootInfo
            // and GetLinkInfo match log lines against ErrorKeyword, and Read passes the warning
            // configuration to WarningCheck.
            logErrorKeywordManager.ReadCsv();
            warningConfigManager.ReadCsv();
        }

        /// <summary>
        /// 時刻を現地時刻に変換する。
        /// </summary>
        public void ChangeTimeZone()
        {
            // Each display field is recomputed from its UTC counterpart (UtcDate,
            // OldSystemOffTimeUTC, OldSystemOffLogInfoUTC, LogListUTC, LogListUTCCGI), never from
            // its own previous value. Calling this repeatedly after several TimeZone changes
            // therefore does not stack offsets. Link entries added by GetLinkInfo live in the same
            // BootHistory and are visited too.
            foreach (var productData in CameraLogData)
            {
                foreach (var boothist in productData.BootInfo.BootHistory)
                {
                    //起動直後のUTC時刻を現地時刻に変換
                    boothist.StartupDate = CalcTime(boothist.UtcDate);

                    // Entries created by GetLinkInfo get no ReportContent, so this check keeps
                    // them out of the report conversions. Boot entries from GetBootInfo always
                    // have one.
                    if (boothist.ReportContent != null)
                    {
                        //前回出力日時
                        boothist.ReportContent.OldSystemOffTime = CalcTime(boothist.ReportContent.OldSystemOffTimeUTC);

                        if (boothist.ReportContent.OldSystemOffLogInfo != null)
                        {
                            //前回出力日時ログ
                            boothist.ReportContent.OldSystemOffLogInfo = CalcOrigTime(boothist.ReportContent.OldSystemOffLogInfoUTC);
                        }

                        // The display dictionary is rebuilt only when it already holds entries. An
                        // empty list means AddTargetLog never filled that side (CGI or self), so
                        // there is nothing to convert.
                        if (boothist.ReportContent.LogListCGI != null && boothist.ReportContent.LogListCGI.Count > 0)
                        {
                            //エラーログリスト時刻
                            boothist.ReportContent.LogListCGI = CalcLogTime(boothist.ReportContent.LogListUTCCGI);

                        }

                        if (boothist.ReportContent.LogList != null && boothist.ReportContent.LogList.Count > 0)
                        {
                            //エラーログリスト時刻
                            boothist.ReportContent.LogList = CalcLogTime(boothist.ReportContent.LogListUTC);
                        }
                    }
                    // OriginalData keeps the line as read, with its boot stamp already rewritten
                    // to yyyy.MM.dd HH:mm:ss UTC by GetBootInfo. OriginalDataUtc receives the
                    // zone-shifted copy made from it. Because the source never changes, repeated
                    // calls give the same result.
                    if (boothist.OriginalData != null)
                    {
                        //起動履歴画像用ログリスト時刻
                        boothist.OriginalDataUtc = CalcOrigTime(boothist.OriginalData);
                    }
                }
            }
        }

        /// <summary>
        /// タイムゾーンを利用して現地時刻に変換
        /// </summary>
        /// <param name="utcDate"></param>
        /// <returns></returns>
        private string CalcTime(string utcDate)
        {
            // Null or empty input comes back unchanged, so blank UTC fields stay blank on screen.
            // Otherwise the text is parsed with DateTime.Parse under the current culture, shifted
            // by BaseUtcOffset of the selected zone (so no daylight-saving adjustment), and
            // reformatted. For example, "2022.07.03 08:24:01" with a +09:00 zone becomes
            // "2022.07.03 17:24:01".
            if (utcDate == null || utcDate == "")
            {
                return utcDate;
            }

            //利用中のタイムゾーンを利用して現地時間に変換
            TimeSpan currentTimeZone = this.timeZoneList[this.TimeZone].BaseUtcOffset;
            DateTime rtnDate = DateTime.Parse(utcDate);
            rtnDate = rtnDate + currentTimeZone;

            return rtnDate.ToString("yyyy.MM.dd HH:mm:ss");
        }

        /// <summary>
        /// Loads one camera log and adds or replaces its entry. Callers learn the outcome only
        /// through the two ref strings: readResultType is a READFILE_KIND name (error, normal for
        /// an overwrite, sucsess for a new entry) and readMessage is a resource text. The steps run
        /// in a fixed order because later ones read fields earlier ones fill: TimeStamp before
        /// GetBootInfo, CamActiveTime before GetAvscCpuOverLoad, the UTC-sorted history from
        /// GetReBootInfo before RawDataSetToBoothist, and link entries last.
        /// </summary>
        public void Read(string filePath, ref string readResultType,ref string readMessage)
        {
            string targetFilePath = filePath;
            string orgFilePath = filePath;
            bool isNotCameraLog = false;
            // Built from the path as given, before it may be redirected to the tgz, so it points
            // at <selected folder>\Settings\ViewingData. It is read only when a folder rather than
            // an archive was selected.
            string cameraConfigPath = targetFilePath + "\\Settings\\ViewingData";
            string exPath= "";
            string folderName = Path.GetFileName(targetFilePath);

            // A path not ending in tgz is taken as a camera folder whose archive sits at
            // <folder>\Logs\<folder name>.tgz. For example, C:\data\cam01 becomes
            // C:\data\cam01\Logs\cam01.tgz. isNotCameraLog records this case, which later enables
            // the folder IP fallback and the settings CSV read.
            if(folderName.Substring(folderName.Length - 3, 3) != "tgz")
            {
                targetFilePath = targetFilePath + "\\Logs\\" + folderName + ".tgz";
                orgFilePath = targetFilePath;
                isNotCameraLog = true;
            }

            // The archive's last write time, not the current time, becomes the log's TimeStamp.
            // GetBootInfo, RawDataSetToBoothist and GetLinkInfo use it as the upper bound and
            // discard entries dated after the log was taken.
            string fileTime = File.GetLastWriteTime(targetFilePath).ToString("yyyy.MM.dd HH:mm:ss");

            if (File.Exists(targetFilePath) == false)
            {
                readMessage = Properties.Resources.Message_Unsupported;
                readResultType = AllConfig.READFILE_KIND.error.ToString();
                return;
            }

            // 解凍処理
            if (DecompressTgz(targetFilePath, true) == false)
            {
                readMessage = folderName + Properties.Resources.Message_DeployFailed;
                readResultType = AllConfig.READFILE_KIND.error.ToString(); ;
                return;
            }

            // 解凍処理
            string innerFilePath = GetExtractPath(targetFilePath, true) + "\\mnt\\log\\pflog.tgz";

            // The outer archive unpacks beside itself into a folder named after the file without
            // its extension, so X\cam01.tgz goes to X\cam01 and the inner archive is expected at
            // X\cam01\mnt\log\pflog.tgz. That one is unpacked with isRoot false, straight into
            // X\cam01\mnt\log. This is why the boot history is later looked up under
            // GetExtractPath(innerFilePath, false)\log.
            if (DecompressTgz(innerFilePath, false) == false)
            {
                readMessage = "pflog.tgz" + Properties.Resources.Message_DeployFailed;
                readResultType = AllConfig.READFILE_KIND.error.ToString(); ;
                return;
            }

            // カメラ情報読み込み
            string productFilePath = GetExtractPath(orgFilePath, true) + "\\tmp\\product.info";
            // product.info is parsed first because nearly every later step writes into the
            // CameraProductInfo it returns. A null result means the file could not be read, and
            // the load ends as unsupported.
            CameraProductInfo camProductInfo = GetProductInfo(productFilePath);

            if (camProductInfo == null)
            {
                readMessage = Properties.Resources.Message_Unsupported;
                readResultType = AllConfig.READFILE_KIND.error.ToString();
                return;
            }

            // カメラ情報以下に必要な情報は、IPアドレスのフォルダの配下に格納されているためパスを作成しておく
            string syslogPath = GetExtractPath(orgFilePath, true) + "\\mnt\\log\\log\\sys";

            // CPU稼働率取得
            camProductInfo.CamCpu.FileName = AllConfig.FILENAME_CPULOAD;
            // CamCpu was created by GetProductInfo, so these assignments rely on that
            // initialisation having run first.
            camProductInfo.CamCpu.LogGetTime = fileTime;
            string camCpuFilePath = syslogPath + "\\" + AllConfig.FILENAME_CPULOAD;

            // GetIpAddress serves here only as a readability probe: it returns null only when
            // File.ReadAllLines fails. A readable CPU load file is parsed; an unreadable one shows
            // " / " instead of percentages.
            if (GetIpAddress(camCpuFilePath) != null)
            {
                GetCpuData(camProductInfo.CamCpu, camCpuFilePath);
            }
            else
            {
                //カメラの製品名取得がNGだった場合、取得に失敗したことが分かるようにCPU稼働率は｢／｣で表示する
                camProductInfo.CamCpu.CpuLoadData = " / ";
            }

            string camIPFilePath = syslogPath + "\\" + AllConfig.FILENAME_IPCONFIG;

            // The ifconfig file is read twice, once to test that it can be read and once for the
            // value. The sort key pads each octet to three digits, as ConvertIpAddress shows.
            if (GetIpAddress(camIPFilePath) != null)
            {
                camProductInfo.IpAddress = GetIpAddress(camIPFilePath);
                camProductInfo.IpAddressSort = ConvertIpAddress(camProductInfo.IpAddress);
            }

            //ifconfig_aからIPアドレスが取得できなかった場合はフォルダーからfilePathを確認する
            if (camProductInfo.IpAddress.Length <= 0)
            {
                //選択した格納フォルダがcameralogの場合、格納されているフォルダ名を取得する。
                //Logの場合は、UIで入力したフォルダ名を取得する
                if (isNotCameraLog)
                {
                    camProductInfo.IpAddress = GetIpAddressForFolder(exPath);
                    camProductInfo.IpAddressSort = ConvertIpAddress(camProductInfo.IpAddress);
                }

                //フォルダ名を取得するができなかった場合、本文には「－」、ソート用には0をセットする。
                if (camProductInfo.IpAddress == "")
                {
                    // "－" is the display placeholder, and "0" makes such cameras sort before any
                    // padded address when ordering by IpAddressSort as text.
                    camProductInfo.IpAddress = "－";
                    camProductInfo.IpAddressSort = "0";
                }
            }

            // TimeStamp must be set before GetBootInfo, which parses it as the upper bound for
            // accepted boot times; GetProductInfo left it empty.
            camProductInfo.TimeStamp = fileTime;
            string bootHistPath = GetExtractPath(innerFilePath, false) + "\\log\\" + AllConfig.FILENAME_BOOTHIST;
            CameraBootInfo camBootInfo = GetBootInfo(bootHistPath, camProductInfo, filePath);
            // BootCount counts only the entries kept after GetBootInfo's unknown and date-range
            // filtering, not the boot counter value written in the file.
            camProductInfo.BootCount = camBootInfo.BootHistory.Count.ToString();

            if (camBootInfo.BootHistory.Count > 0)
            {
                camProductInfo.BoothistIdent = AllConfig.WINGDINGS_WORD_CHECK;
            }
            else
            {
                // An empty history is not fatal. The message is kept and the load still ends as a
                // success, because readMessage is replaced with the success text only when it is
                // empty.
                readMessage = AllConfig.FILENAME_BOOTHIST + Properties.Resources.Message_IsEmpty;
            }

            //*****動作時間計算*****
            camProductInfo.CamActiveTime = CalcCamActiveTime(camProductInfo.TimeStamp, camBootInfo.BootHistory);

            // CPU高負荷関連情報取得
            string avscCpuOverLoadFilePath = GetExtractPath(orgFilePath, true) + "\\mnt\\log\\log";
            string avscCpuOverLoadFileKeyWord = AllConfig.FILENAME_CPUOVERLOAD;
            // The constant is used as a Directory.GetFiles search pattern in the extracted log
            // folder. With no match, the overload check is skipped and AvscInfo keeps the defaults
            // GetProductInfo gave it.
            string[] avscCpuOverLoadFilesName = Directory.GetFiles(avscCpuOverLoadFilePath, avscCpuOverLoadFileKeyWord);

            if (avscCpuOverLoadFilesName.Length != 0)
            {
                GetAvscCpuOverLoad(avscCpuOverLoadFilesName, camProductInfo);
            }

            //*****ﾚﾍﾞﾙ2以上の設定項目があるかどうかの確認*****
            camProductInfo.WarningIdent = WarningConfigManager.WarningCheck(camProductInfo, warningConfigManager);

            // Reboot-cause input normally comes from the gzip-compressed sorted log. DecompressGZ
            // writes it to <log>\<name>\<name>, so on success the search folder becomes that new
            // subfolder and the pattern becomes the bare name.
            string rowlogFilePath = GetExtractPath(orgFilePath, true) + "\\mnt\\log\\log";
            string rowLogFileKeyWord = AllConfig.FILENAME_REBOOTINFO;
            //再起動要因調査（リブート合算）
            bool isUnZip = false;
            string[] rowLogfilePaths = null;
            string sortFilepath = rowlogFilePath + "\\" + AllConfig.FILENAME_SORTLOG + ".gz";

            //PFLOG_SORT.log.gz の解凍ができた場合、PFLOG_SORT.logのデータを採用する。
            if (File.Exists(sortFilepath))
            {
                if (this.DecompressGZ(sortFilepath, false))
                {
                    isUnZip = true;
                    rowlogFilePath = rowlogFilePath + "\\" + AllConfig.FILENAME_SORTLOG;
                    rowLogFileKeyWord = AllConfig.FILENAME_SORTLOG;
                }
            }

            // Without the sorted log, the FILENAME_REBOOTINFO pattern is searched in the plain log
            // folder and the FILENAME_CGI matches are appended below, so both sources feed the
            // same path array.
            rowLogfilePaths = Directory.GetFiles(rowlogFilePath, rowLogFileKeyWord);

            //PFLOG_SORT.log.gz の解凍ができない、もしくはフォルダ名が間違っていた場合、
            //pf_httpd及びpf_pfjbc分を測定対象に設定する
            if (!isUnZip)
            {
                string rowLogFileKeyWord2 = AllConfig.FILENAME_CGI;
                string[] rowLogfilePaths2 = Directory.GetFiles(rowlogFilePath, rowLogFileKeyWord2);
                if (rowLogfilePaths2.Length != 0)
                {
                    // Array.Resize keeps the first-pattern paths at the front, and the CGI paths
                    // follow from index len onward. With 2 and 3 paths, the array grows to 5 with
                    // the CGI files at positions 2 to 4.
                    var len = rowLogfilePaths.Length;
                    Array.Resize(ref rowLogfilePaths, len + rowLogfilePaths2.Length);

                    for (int i = 0; i < rowLogfilePaths2.Length; i++)
                    {
                        rowLogfilePaths[len + i] = rowLogfilePaths2[i];
                    }
                }
            }
            // GetReBootInfo also sorts camBootInfo.BootHistory by UTC in place.
            // RawDataSetToBoothist below depends on that ascending order, and both use the same
            // rowLogfilePaths.
            GetReBootInfo(rowLogfilePaths, camBootInfo, camProductInfo, orgFilePath);

            // ローログ取得
            camProductInfo.RawDataList = GetRowLog(rowLogfilePaths);

            // ローログをリスト化して起動履歴に付加
            camBootInfo.BootHistory = RawDataSetToBoothist(camProductInfo.RawDataList
                                                            , camBootInfo.BootHistory
                                                            , camProductInfo);

            //リンクアップ・リンクダウン抽出対象ログ取得
            string netCtlLogPath = GetExtractPath(orgFilePath, true) + "\\mnt\\log\\log";
            // Link events come from their own files in the same log folder. GetLinkInfo appends
            // them only after reboot errors have been merged, so ConbineBootInfo never matches
            // them by BootIndex.
            string netCtlFileKeyWord = AllConfig.FILENAME_LINKINFO;
            string[] netCtlFilePaths = null;
            netCtlFilePaths = Directory.GetFiles(netCtlLogPath, netCtlFileKeyWord);
            GetLinkInfo(netCtlFilePaths, camBootInfo, camProductInfo, filePath);

            //カメラ設定が含まれていた場合は読み込み処理を行う。
            if (isNotCameraLog)
            {
                // The settings CSV is read only for a selected folder, because only then does
                // cameraConfigPath point beside the Logs folder.
                camProductInfo = CameraConfigRead(camProductInfo, cameraConfigPath);
            }

            //*****要因調査対象ファイル名が空の時はPFLOG_SORT.logを入れる*****
            foreach (var item in camBootInfo.BootHistory)
            {
                // Entries with no recorded reboot source get a default file name. With the sorted
                // log, both Self and Cgi show that name; otherwise Self shows FILENAME_REBOOTINFO
                // and Cgi shows FILENAME_CGI.
                if (item.RebootFileName != null && item.RebootFileName.Self == "")
                {
                    item.RebootFileName.Self = rowLogFileKeyWord;
                    item.RebootFileName.Cgi = rowLogFileKeyWord;

                    if (rowLogFileKeyWord != AllConfig.FILENAME_SORTLOG)
                    {
                        item.RebootFileName.Cgi = AllConfig.FILENAME_CGI;
                    }
                }
            }

            //*****返却値をセット*****
            CameraLogData cameraLogData = new CameraLogData();
            cameraLogData.FilePath = filePath;
            cameraLogData.ProductInfo = camProductInfo;
            cameraLogData.BootInfo = camBootInfo;

            // 複数のファイルを並列で読み込むため、一覧の更新は一つずつ行う
            lock (CameraLogDataSource)
            {
                //　同じプロダクトリストがある場合は差し替えを行う。
                foreach (var items in CameraLogDataSource.Select((item, index) => new { item, index }))
                {
                    // Entries are matched by the path as given, not by serial number or IP.
                    // Reading the same path again replaces the entry in place and inherits its
                    // WithBootNum, so numbering stays stable and the counter is not advanced.
                    if (items.item.FilePath == cameraLogData.FilePath)
                    {
                        cameraLogData.BootInfo.WithBootNum = items.item.BootInfo.WithBootNum;
                        cameraLogData.ProductInfo.WithBootNum = items.item.BootInfo.WithBootNum;

                        CameraLogDataSource[items.index] = cameraLogData;
                        readMessage = Properties.Resources.Message_SuccessOverwrite;
                        readResultType = AllConfig.READFILE_KIND.normal.ToString(); ;
                        return;
                    }
                }

                // A new entry takes the current counter value, which is then incremented inside
                // the same lock, so two parallel Read calls reaching this point get different
                // numbers.
                cameraLogData.BootInfo.WithBootNum = productWithBootNum;
                productWithBootNum = productWithBootNum + 1;

                CameraLogDataSource.Add(cameraLogData);
            }

            if (readMessage.Length <= 0)
            {
                readMessage = Properties.Resources.Message_SuccessRead;
            }

            readResultType = AllConfig.READFILE_KIND.sucsess.ToString();
            return;
        }

        public void ClearLogData()
        {
            // Only the list is cleared. productWithBootNum is not reset, so entries loaded
            // afterwards continue numbering from where it stood.
            CameraLogDataSource.Clear();
        }

        /// <summary>
        /// カメラコンフィグデータ読み込み関数
        /// </summary>
        /// <param name="caminfo"></param>
        private CameraProductInfo CameraConfigRead(CameraProductInfo caminfo, string filePath)
        {
            //ディレクトリ配置を取得する
            DirectoryInfo di = new DirectoryInfo(filePath);

            //csvファイルを取得する
            FileInfo[] fileInfo = di.GetFiles("*.csv");

            //カメラ設定csvデータの取得
            if (fileInfo.Length != 0)
            {
                // Only the first *.csv that GetFiles returns is read. Each line is split on tabs,
                // and columns 0, 1 and 2 are appended to the category, sub-category and main-item
                // lists that GetProductInfo created empty; further columns are ignored.
                caminfo.CamConfData.ConfigFileFlg = AllConfig.WINGDINGS_WORD_CHECK;

                //カメラ設定csv追加行のデータの取得
                using (StreamReader sr = new StreamReader(fileInfo[0].FullName))
                {
                    while (!sr.EndOfStream)
                    {
                        string[] splitData = sr.ReadLine().Split('\t');

                        caminfo.CamConfData.CategoryList.Add(splitData[0]);
                        caminfo.CamConfData.SubCategoryList.Add(splitData[1]);
                        caminfo.CamConfData.MainItem.Add(splitData[2]);
                    }
                }
            }

            return caminfo;
        }

        //Ip変換用
        private string ConvertIpAddress(string value)
        {
            // IP文字列をドットで区切る
            string[] split_ip = Regex.Split(value, @"\.");

            string convertIp = "";

            //各要素を3桁にゼロ埋めして連結し、返却する
            foreach (string str in split_ip)
            {
                convertIp += str.PadLeft(3, '0');
            }

            return convertIp;
        }

        //BootInfoにエラーのフラグとエラー詳細を付与する
        public bool ConbineBootInfo(CameraBootInfo bootHist, Dictionary<int, Dictionary<int, CameraRebootInfo>> rebootInfo)
        {
            // rebootInfo maps a BootIndex to a small dictionary keyed by ERROR_KIND (REBOOT and/or
            // CGI), as built by AddErrorToBootInfo. Every history entry with that BootIndex
            // receives the fields. Shared fields (ErrorLevel, details, remarks, Main values) are
            // overwritten by each inner entry in turn, so the last one enumerated wins, while
            // kind-specific values go to the Cgi or Self slots. The method returns true once any
            // entry has been updated.
            bool errFlg = false;

            foreach (var item in rebootInfo)
            {
                for (int i = 0; i < bootHist.BootHistory.Count; i++)
                {
                    if (bootHist.BootHistory[i].BootIndex == item.Key)
                    {
                        foreach (var item2 in item.Value)
                        {
                            //InfoとBootInfo合算
                            bootHist.BootHistory[i].ErrorLevel = item2.Value.ErrorLevel;
                            bootHist.BootHistory[i].ErrorDetail.defoltUse = item2.Value.ErrorDetail.defoltUse;
                            bootHist.BootHistory[i].ErrorDetail.japanese = item2.Value.ErrorDetail.japanese;
                            bootHist.BootHistory[i].ErrorDetail.english = item2.Value.ErrorDetail.english;
                            bootHist.BootHistory[i].Remarks.defoltUse = item2.Value.Log.defoltUse;
                            bootHist.BootHistory[i].Remarks.japanese = item2.Value.Log.japanese;
                            bootHist.BootHistory[i].Remarks.english = item2.Value.Log.english;
                            bootHist.BootHistory[i].InsideInfo.defoltUse = item2.Value.InsideInfo.defoltUse;
                            bootHist.BootHistory[i].InsideInfo.japanese = item2.Value.InsideInfo.japanese;
                            bootHist.BootHistory[i].InsideInfo.english = item2.Value.InsideInfo.english;
                            bootHist.BootHistory[i].ReportContent.Keyword1.Main = item2.Value.Keyword1;
                            bootHist.BootHistory[i].ReportContent.Keyword2.Main = item2.Value.Keyword2;
                            bootHist.BootHistory[i].ReportContent.Keyword3.Main = item2.Value.Keyword3;
                            bootHist.BootHistory[i].Factor.Main = item2.Value.Factor;
                            bootHist.BootHistory[i].FactorDetail.Main = item2.Value.FactorDetail;
                            bootHist.BootHistory[i].Opinion.Main = item2.Value.Opinion;
                            bootHist.BootHistory[i].Coping.Main = item2.Value.Coping;
                            bootHist.BootHistory[i].RebootFileName.Main = item2.Value.TargetFileName;

                            //リブートがCGIの場合と本体の場合で値の格納先を変更する
                            if (item2.Value.ErrorLevel == ((int)AllConfig.ERROR_KIND.CGI).ToString())
                            {
                                bootHist.BootHistory[i].ReportContent.Keyword1.Cgi = item2.Value.Keyword1;
                                bootHist.BootHistory[i].ReportContent.Keyword2.Cgi = item2.Value.Keyword2;
                                bootHist.BootHistory[i].ReportContent.Keyword3.Cgi = item2.Value.Keyword3;
                                bootHist.BootHistory[i].Factor.Cgi = item2.Value.Factor;
                                bootHist.BootHistory[i].FactorDetail.Cgi = item2.Value.FactorDetail;
                                bootHist.BootHistory[i].Opinion.Cgi = item2.Value.Opinion;
                                bootHist.BootHistory[i].Coping.Cgi = item2.Value.Coping;
                                bootHist.BootHistory[i].RebootFileName.Cgi = item2.Value.TargetFileName;
                                bootHist.BootHistory[i].ReportContent.LogListCGI = item2.Value.LogListCGI;
                                bootHist.BootHistory[i].ReportContent.LogListUTCCGI = item2.Value.LogListUTCCGI;
                            }
                            else
                            {
                                bootHist.BootHistory[i].ReportContent.Keyword1.Self = item2.Value.Keyword1;
                                bootHist.BootHistory[i].ReportContent.Keyword2.Self = item2.Value.Keyword2;
                                bootHist.BootHistory[i].ReportContent.Keyword3.Self = item2.Value.Keyword3;
                                bootHist.BootHistory[i].Factor.Self = item2.Value.Factor;
                                bootHist.BootHistory[i].FactorDetail.Self = item2.Value.FactorDetail;
                                bootHist.BootHistory[i].Opinion.Self = item2.Value.Opinion;
                                bootHist.BootHistory[i].Coping.Self = item2.Value.Coping;
                                bootHist.BootHistory[i].RebootFileName.Self = item2.Value.TargetFileName;
                                bootHist.BootHistory[i].ReportContent.LogList = item2.Value.LogList;
                                bootHist.BootHistory[i].ReportContent.LogListUTC = item2.Value.LogListUTC;
                            }

                            //エラー配色用
                            bootHist.BootHistory[i].ErrorKind = AllConfig.LOGERROR_KIND.error.ToString();
                            bootHist.BootHistory[i].BootFactor = AllConfig.WINGDINGS_WORD_CHECK;
                            errFlg = true;
                        }
                    }
                }
            }
            return errFlg;
        }

        //LogListの時間取得用
        public List<string> RawDataTimeCalc(List<string> rawList)
        {
            // Each line's microsecond UTC time is converted to the selected zone, and the line is
            // rebuilt from that time, the nine characters at offset 27 and the text from offset
            // 37. Lines without such a time pass through unchanged. For example, a line starting
            // 2022.07.03 08:24:01.123456 under +09:00 comes back starting 2022.07.03
            // 17:24:01.123456.
            List<string> rtnlist = new List<string>();

            for (var i = 0; i < rawList.Count; i++)
            {
                string rawDate = rawList[i].TrimStart();

                if (this.GetSubString(rawDate, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
                {
                    //時刻がない場合は、何もしない
                    rtnlist.Add(rawList[i]);
                }
                else
                {
                    string rawLog = rawList[i].TrimStart();
                    string rawDatetimePattern = this.GetSubString(rawLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                    string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };
                    DateTime fromRawDateTime
                        = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                    //利用中のタイムゾーンを利用して現地時間に変換
                    TimeSpan currentTimeZone = this.timeZoneList[this.TimeZone].BaseUtcOffset;
                    fromRawDateTime = fromRawDateTime + currentTimeZone;

                    string rawCamNo = rawLog.Substring(27, 9);
                    string rawRebootKeyword = rawLog.Substring(37);

                    rtnlist.Add(fromRawDateTime.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + rawCamNo + " " + rawRebootKeyword);

                }
            }
            return rtnlist;
        }

        /// <summary>
        /// ローログを起動履歴に付与する。
        /// </summary>
        /// <param name="rawList"></param>
        /// <param name="camBootInfo"></param>
        public List<CameraBootInfo.CameraBootHistory> RawDataSetToBoothist(List<CameraRebootInfo.CameraRebootRawLog> rawList
                                                                        , List<CameraBootInfo.CameraBootHistory> bootHistList
                                                                        , CameraProductInfo camProductInfo)
        {
            // Works on the list it receives and returns that same list. For each raw line
            // containing both the PFJBC and START keywords, the line just before it is taken as
            // the last message logged before that restart. If its time falls between the
            // production month and TimeStamp, it is written as the previous shut-down into later
            // boot entries.
            List<CameraBootInfo.CameraBootHistory> rtnList = bootHistList;

            //比較用初期値
            DateTime productDate = DateTime.Parse(camProductInfo.ProductDate.Item);
            DateTime timeStamp = DateTime.Parse(camProductInfo.TimeStamp);

            //カメラログデータリスト
            for (int i = 0; i < rawList.Count; i++)
            {
                if (rawList[i].LogData.Contains(AllConfig.LOG_KEYWORD_PFJBC) && rawList[i].LogData.Contains(AllConfig.LOG_KEYWORD_START))
                {
                    int prevIndex = i - 1;

                    // A marker on the very first raw line has no predecessor, so the marker line
                    // itself is used.
                    if (prevIndex < 0)
                    {
                        prevIndex = 0;
                    }

                    //日付がない場合は、何もしない
                    string rawDate = rawList[prevIndex].LogData.TrimStart();

                    if (this.GetSubString(rawDate, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
                    {
                        continue;
                    }

                    //判定用フォーマット作成
                    string rawLog = rawList[prevIndex].LogData.TrimStart();
                    string rawDatetimePattern = this.GetSubString(rawLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                    string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };
                    DateTime fromRawDateTime
                        = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                    //取得データ以下による時刻判定
                    if (fromRawDateTime < productDate)
                    {
                        //取得データが「製造日」以下
                        continue;
                    }

                    if (timeStamp < fromRawDateTime)
                    {
                        //取得データが「取得日」以上
                        continue;
                    }

                    // Seconds precision: the microsecond part is dropped both for the stored time
                    // and for the comparison with UtcDate below.
                    string compDateTimeStr = fromRawDateTime.ToString("yyyy.MM.dd HH:mm:ss");
                    string errLogMain = rawLog;

                    // The loop starts at 1, so the earliest boot in the UTC-sorted history never
                    // receives a previous shut-down. Raw lines are sorted ascending, so a later
                    // marker overwrites the values of every boot after it. Each boot thus ends up
                    // with the latest qualifying line before its start. With markers at 01:00 and
                    // 05:00 and boots at 03:00 and 06:00, the 03:00 boot keeps 01:00 and the 06:00
                    // boot ends with 05:00.
                    for (int l = 1; l < rtnList.Count; l++)
                    {
                        //UTCと直接比較しないといけないタイムゾーン対応できるようにUTCに直してから比較
                        if (DateTime.Parse(rtnList[l].UtcDate) > DateTime.Parse(compDateTimeStr))
                        {
                            rtnList[l].ReportContent.OldSystemOffTimeUTC = compDateTimeStr;
                            rtnList[l].ReportContent.OldSystemOffTime = CalcTime(compDateTimeStr);
                            rtnList[l].ReportContent.OldSystemOffLogInfo = CalcOrigTime(errLogMain);
                            rtnList[l].ReportContent.OldSystemOffLogInfoUTC = errLogMain;
                            rtnList[l].ReportContent.OldSystemOffFileName = rawList[prevIndex].LogFileName;
                        }
                    }
                }
            }
            return rtnList;
        }

        /// <summary>
        /// リンクアップ、ダウンが含まれているか確認する
        /// </summary>
        /// <param name="bootHist"></param>
        /// <returns>含まれていればtrue</returns>
        public bool LinkFind(CameraBootInfo bootHist)
        {
            // Returns true as soon as any entry is tagged linkupDown. GetLinkInfo calls it after
            // appending link entries to decide LinkIdent.
            bool retFlg = false;
            foreach (var item in bootHist.BootHistory)
            {
                if (item.ErrorKind == AllConfig.LOGERROR_KIND.linkupDown.ToString())
                {
                    retFlg = true;
                    break;
                }
            }

            return retFlg;
        }

        /// <summary>
        /// gzip形式で圧縮されたファイルを解凍する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="isRoot"></param>
        /// <returns></returns>
        private bool DecompressGZ(string filePath, bool isRoot)
        {
            // The last three characters (".gz") are stripped from the file name, and the output
            // goes into a folder of that same name. With isRoot false, ...\log\A.log.gz is written
            // to ...\log\A.log\A.log. The folder is created before the try, and Read then searches
            // inside it.
            bool isUnzip = false;
            string innerFilePath = Path.GetFileName(filePath);
            innerFilePath = innerFilePath.Substring(0, innerFilePath.Length - 3);
            string extractPath = GetExtractPath(filePath, isRoot) + "\\" + innerFilePath; ;
            Directory.CreateDirectory(extractPath);
            extractPath = extractPath + "\\" + innerFilePath;

            try
            {
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                {
                    using (GZipStream gzipStream = new GZipStream(fileStream, CompressionMode.Decompress))
                    {
                        using (FileStream decompressedFileStream = new FileStream(extractPath 
                            , FileMode.Create))
                        {
                            // Copies in 1 KiB chunks until Read returns 0 at the end of the gzip
                            // data. Success is flagged only after the whole stream has been
                            // written.
                            byte[] buffer = new byte[1024];
                            while (true)
                            {
                                int length = gzipStream.Read(buffer, 0, buffer.Length);
                                if (length == 0)
                                { 
                                    break; 
                                }
                                decompressedFileStream.Write(buffer, 0, length);
                            }

                            isUnzip = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                //解凍できなかった場合はpf_httpd及びpf_pfjbcのログを使う
                isUnzip = false;
            }
            return isUnzip;
        }
        /// <summary>
        /// tgz形式で圧縮されたフォルダを解凍する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="isRoot"></param>
        /// <returns></returns>
        private bool DecompressTgz(string filePath, bool isRoot)
        {
            // Streams the file through gzip into a tar reader and extracts all entries under
            // GetExtractPath(filePath, isRoot). Every failure, including an entry rejected by
            // CheckEntryPath, is swallowed and reported as false, which Read turns into a
            // deploy-failed message.
            bool isUnzip = false;

            try
            {
                using (FileStream fileStream = File.OpenRead(filePath))
                using (GZipStream gzipStream = new GZipStream(fileStream, CompressionMode.Decompress))
                using (TarArchive archive = TarArchive.CreateInputTarArchive(gzipStream))
                {
                    // 解凍して出力
                    string extractPath = GetExtractPath(filePath, isRoot);
                    // CheckEntryPath is attached to ProgressMessageEvent so each reported entry's
                    // target is checked against extractPath. An InvalidDataException thrown there
                    // leaves ExtractContents and ends in the catch below.
                    archive.ProgressMessageEvent += (tarArchive, entry, message) => CheckEntryPath(extractPath, entry);
                    archive.ExtractContents(extractPath);
                    isUnzip = true;
                }
            }
            catch (System.Exception)
            {
                //ローログを読み込めなかった場合もエラーは起こさずに無視をすることとした。
                isUnzip = false;
            }

            return isUnzip;
        }

        /// <summary>
        /// アーカイブ内のエントリが解凍先フォルダ内に収まるかを確認する。
        /// </summary>
        /// <param name="extractPath"></param>
        /// <param name="entry"></param>
        private static void CheckEntryPath(string extractPath, TarEntry entry)
        {
            // The entry name is converted to the platform separator, and any drive or leading root
            // is stripped, so an absolute name is treated as relative to the extraction folder.
            string name = entry.Name.Replace('/', Path.DirectorySeparatorChar);
            if (Path.IsPathRooted(name))
            {
                name = name.Substring(Path.GetPathRoot(name).Length);
            }

            // Both paths are made absolute and given exactly one trailing separator, so the prefix
            // test compares whole folder names. With root C:\x\out\, the name ../out2/f resolves
            // to C:\x\out2\f\, which does not start with the root and throws. The comparison
            // ignores case.
            string root = Path.GetFullPath(extractPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(root, name)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

            if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException(entry.Name);
            }
        }

        /// <summary>
        /// 解凍先のフォルダのパスを取得
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="isRoot"></param>
        /// <returns></returns>
        private string GetExtractPath(string filePath, bool isRoot)
        {
            // 最上位のフォルダの場合はここに解凍先フォルダも作る
            if (isRoot)
            {
                // A root archive gets a sibling folder named after the file without its last
                // extension: C:\a\cam.tgz gives C:\a\cam. A nested archive extracts into the
                // folder it sits in: C:\a\cam\mnt\log\pflog.tgz gives C:\a\cam\mnt\log.
                return Path.GetDirectoryName(filePath) + "\\" + Path.GetFileNameWithoutExtension(filePath);
            }
            // 再帰的に解凍するフォルダの場合は、現在の場所に解凍先フォルダを作る
            else
            {
                return Path.GetDirectoryName(filePath);
            }
        }

        private CameraBootInfo GetBootInfo(string filePath, CameraProductInfo camProductInfo, string productFilePath)
        {
            // An unreadable file yields an empty history with counter and limit "0" rather than an
            // error. Read then reports the empty history but carries on.
            string[] lines = null;

            try
            {
                lines = File.ReadAllLines(filePath);
            }
            catch (System.Exception)
            {
                return this.InitBootHist();
            }

            CameraBootInfo camBootInfoResult = this.InitBootHist();
            int no3Line = 3;

            // Index 0 of the file is not used. Indexes 1 and 2 carry the counter and limit from
            // character 14 on, the limit also losing its last two characters, and entries start at
            // index 3. A file shorter than three lines gives an empty history.
            if (lines.Length >= no3Line)
            {
                // 起動カウンタ
                string bootCounter = lines[1].Substring(14);
                camBootInfoResult.BootCounter = bootCounter;

                // 起動履歴上限
                string bootHistoryLimit = lines[2].Substring(14);
                bootHistoryLimit = bootHistoryLimit.Remove(bootHistoryLimit.Length - 2);
                camBootInfoResult.BootHistoryLimit = bootHistoryLimit;

                //起動回数
                camBootInfoResult.WithBootNum = productWithBootNum;

                // 起動履歴詳細
                foreach (var items in lines.ToList().Skip(3).Select((value, index) => new { value, index }))
                {
                    CameraBootInfo.CameraBootHistory tempCamBootHist = new CameraBootInfo.CameraBootHistory();
                    string tempstr = items.value.TrimStart();

                    // unknownの時は以下の処理は想定できない為、列除外を考えとして反映。
                    if (tempstr.Contains("unknown"))
                    {
                        continue;
                    }

                    // タイムスタンプ部分(Sun Jul  3 08:24:01 2022)を抜き取る処理
                    // ※tempstrに下記に記載の文字列が存在する前提

                    // (Sun Jul  3 08:24:01 2022)パターンは以下の通り、曜日|月名|日付|時刻|年で且つ、半角スペースも必要
                    string bootTimeSpan = this.GetSubString(tempstr, @"(Sun|Mon|Tue|Wed|Thu|Fri|Sat) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec)\s+\d+ \d{2}:\d{2}:\d{2} \d{4}");
                    // Two formats cover ctime-style padding: a one-digit day follows two spaces
                    // ("Jul  3") and a two-digit day follows one ("Jul 13"). The loop has no try,
                    // so a line without a recognisable stamp makes ParseExact throw out of
                    // GetBootInfo and Read.
                    string[] bootTimeFormats = { "ddd MMM  d HH:mm:ss yyyy", "ddd MMM d HH:mm:ss yyyy" };
                    DateTime fromTempToDateTime = DateTime.ParseExact(bootTimeSpan, bootTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                    // Entries dated before the production month or after the archive time are
                    // dropped. Both bounds are parsed again for every line with DateTime.Parse.
                    DateTime productDate = DateTime.Parse(camProductInfo.ProductDate.Item);
                    DateTime timeStamp = DateTime.Parse(camProductInfo.TimeStamp);

                    //取得日以下の時間の場合だけ採用する。
                    if (fromTempToDateTime < productDate)
                    {
                        //取得データが「製造日」以下
                        continue;
                    }

                    if (timeStamp < fromTempToDateTime)
                    {
                        //取得データが「取得日」以上
                        continue;
                    }

                    //* 置き換え処理
                    tempCamBootHist.UtcDate = fromTempToDateTime.ToString("yyyy.MM.dd HH:mm:ss");

                    //現地時刻に変換する
                    tempCamBootHist.StartupDate = CalcTime(tempCamBootHist.UtcDate);

                    tempCamBootHist.OriginalData = tempstr.Replace(bootTimeSpan, fromTempToDateTime.ToString("yyyy.MM.dd HH:mm:ss"));
                    tempCamBootHist.OriginalDataUtc = CalcOrigTime(tempCamBootHist.OriginalData);
                    tempCamBootHist.BootIndex = items.index;
                    tempCamBootHist.FilePath = productFilePath;
                    tempCamBootHist.CamProductinfo = camProductInfo;

                    // 次起動
                    tempCamBootHist.ErrorLevel = "";
                    tempCamBootHist.ErrorKind = AllConfig.LOGERROR_KIND.noError.ToString();
                    tempCamBootHist.Remarks = new MuluchLanguageinfo();
                    tempCamBootHist.Remarks.defoltUse = string.Empty;
                    tempCamBootHist.Remarks.japanese = string.Empty;
                    tempCamBootHist.Remarks.english = string.Empty;
                    tempCamBootHist.ErrorDetail = new MuluchLanguageinfo();
                    tempCamBootHist.ErrorDetail.defoltUse = "";
                    tempCamBootHist.ErrorDetail.japanese = "";
                    tempCamBootHist.ErrorDetail.english = "";
                    tempCamBootHist.InsideInfo = new MuluchLanguageinfo();
                    tempCamBootHist.InsideInfo.defoltUse = "";
                    tempCamBootHist.InsideInfo.japanese = "";
                    tempCamBootHist.InsideInfo.english = "";

                    tempCamBootHist.Factor = new ReportContentList.RebootKind();
                    tempCamBootHist.FactorDetail = new ReportContentList.RebootKind();
                    tempCamBootHist.BootFactor = "";
                    tempCamBootHist.ReportContent = new ReportContentList();
                    tempCamBootHist.BootFileName = AllConfig.FILENAME_BOOTHIST;
                    tempCamBootHist.RebootFileName = new ReportContentList.RebootKind();
                    tempCamBootHist.Opinion = new ReportContentList.RebootKind();
                    tempCamBootHist.Coping = new ReportContentList.RebootKind();
                    tempCamBootHist.IsMark = "";

                    camBootInfoResult.BootHistory.Add(tempCamBootHist);
                }
            }

            return camBootInfoResult;
        }

        private CameraBootInfo InitBootHist()
        {
            // Produces the empty result used both when the file can't be read and as the base that
            // GetBootInfo fills. WithBootNum takes the counter's current value.
            CameraBootInfo camBootInfo = new CameraBootInfo();
            camBootInfo.BootCounter = "0";
            camBootInfo.BootHistoryLimit = "0";
            camBootInfo.WithBootNum = productWithBootNum;
            camBootInfo.BootHistory = new List<CameraBootInfo.CameraBootHistory>();
            return camBootInfo;
        }

        private List<CameraRebootInfo.CameraRebootRawLog> GetRowLog(string[] filePath)
        {
            // Every line of every existing file becomes a CameraRebootRawLog tagged with its file
            // name. Paths that don't exist are skipped silently.
            List<CameraRebootInfo.CameraRebootRawLog> rowlist = new List<CameraRebootInfo.CameraRebootRawLog>();
            CameraRebootInfo.CameraRebootRawLog rawlist = new CameraRebootInfo.CameraRebootRawLog();

            foreach (string rebootLog in filePath)
            {
                string fileName = Path.GetFileName(rebootLog);

                if (File.Exists(rebootLog))
                {
                    foreach (string line in File.ReadAllLines(rebootLog))
                    {
                        rawlist = new CameraRebootInfo.CameraRebootRawLog();
                        rawlist.LogData = line;
                        rawlist.LogFileName = fileName;
                        rowlist.Add(rawlist);
                    }
                }
            }

            //ローログを日時の小さい順に精算する時の比較用
            rowlist.Sort((a, b) =>
            {
                // string.Compare is culture-aware. For lines beginning with a yyyy.MM.dd
                // HH:mm:ss.ffffff stamp, text order equals time order, so lines from different
                // files interleave chronologically; undated lines sort by their raw text.
                return string.Compare(a.LogData, b.LogData);
            });

            return rowlist;
        }

        /// <summary>
        /// pflog.jbc.logをもとに対象リブートごとに集める、
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bootinfo"></param>
        private void GetReBootInfo(string[] filePath, CameraBootInfo bootinfo, CameraProductInfo camProductInfo,string productFilePath)
        {
            // Builds bootErrors, mapping a BootIndex to an ERROR_KIND-keyed CameraRebootInfo, from
            // each matching log line. It then merges bootErrors into the history via
            // ConbineBootInfo and sets ErrorIdent. Any exception abandons the whole step silently,
            // leaving ErrorIdent as GetProductInfo set it.
            List<string> lineList = new List<string>();
            Dictionary<int, Dictionary<int, CameraRebootInfo>> bootErrors = new Dictionary<int, Dictionary<int, CameraRebootInfo>>();

            // Sorting by UTC first matters: AddErrorToBootInfo gives an error to the first
            // qualifying boot in list order, and that is the nearest one only when the list is
            // ascending.
            bootinfo.BootHistory.Sort((a, b) =>
            {
                return DateTime.Compare(DateTime.Parse(a.UtcDate), DateTime.Parse(b.UtcDate));
            });

            try
            {
                foreach (string rebootLog in filePath)
                {
                    string fileName = Path.GetFileName(rebootLog);
                    lineList = new List<string>();

                    if (File.Exists(rebootLog))
                    {
                        foreach (string line in File.ReadAllLines(rebootLog))
                        {
                            lineList.Add(line);
                        }
                        // Each file is sorted and scanned on its own, so AddTargetLog's 10-second
                        // context only ever includes lines from the same file.
                        lineList.Sort();

                        for (int i = 0; i < lineList.Count; i++)
                        {
                            string rawDate = lineList[i].TrimStart();

                            if (this.GetSubString(rawDate, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
                            {
                                //時刻がない場合は、何もしない
                                continue;
                            }

                            // One object is created per dated line. When several keyword rules
                            // match this line, they all write into it, so the scalar fields of the
                            // last matching rule remain while its log lists collect what every
                            // matching rule's AddTargetLog added.
                            CameraRebootInfo camRebootHistry = new CameraRebootInfo();
                            string rawLog = lineList[i].TrimStart();
                            string rawDatetimePattern = this.GetSubString(rawLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                            string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };
                            DateTime fromRawDateTime
                                = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
                            string rawCamNo = rawLog.Substring(27, 9);
                            string rawRebootKeyword = rawLog.Substring(37);

                            camRebootHistry.UtcDate = fromRawDateTime.ToString("yyyy.MM.dd HH:mm:ss");
                            camRebootHistry.StartupDate = CalcTime(camRebootHistry.UtcDate);
                            camRebootHistry.CamNo = rawCamNo;
                            camRebootHistry.Log = new MuluchLanguageinfo();
                            camRebootHistry.Log.defoltUse = rawRebootKeyword;
                            camRebootHistry.Log.japanese = rawRebootKeyword;
                            camRebootHistry.Log.english = rawRebootKeyword;
                            camRebootHistry.LogList = new Dictionary<string, bool>();
                            camRebootHistry.LogListUTC = new Dictionary<string, bool>();
                            camRebootHistry.LogListCGI = new Dictionary<string, bool>();
                            camRebootHistry.LogListUTCCGI = new Dictionary<string, bool>();
                            camRebootHistry.Keyword1 = "";
                            camRebootHistry.Keyword2 = "";
                            camRebootHistry.Keyword3 = "";
                            camRebootHistry.TargetFileName = fileName;

                            foreach (var item in logErrorKeywordManager.ErrorKeyword)
                            {
                                // Link up/down rules are left to GetLinkInfo; every other rule is
                                // applied here.
                                if (item.ErrorLevel != ((int)AllConfig.ERROR_KIND.LINKUPDOWN).ToString())
                                {
                                    List<string> wordList = new List<string>();

                                    if (!string.IsNullOrEmpty(item.ErrorWord1))
                                    {
                                        wordList.Add(item.ErrorWord1);
                                    }

                                    if (!string.IsNullOrEmpty(item.ErrorWord2))
                                    {
                                        wordList.Add(item.ErrorWord2);
                                    }

                                    if (!string.IsNullOrEmpty(item.ErrorWord3))
                                    {
                                        wordList.Add(item.ErrorWord3);
                                    }

                                    if (wordList.Count == 0)
                                    {
                                        continue;
                                    }

                                    int checkCount = 0;

                                    // A rule matches only if the message part from offset 37
                                    // contains all of its non-empty words. The loop stops at the
                                    // first miss, so checkCount equals wordList.Count only on a
                                    // full match. For example, words A and B against a message
                                    // holding only A give a checkCount of 1 out of 2, and the rule
                                    // is skipped.
                                    foreach (var str in wordList)
                                    {
                                        if (!rawRebootKeyword.Contains(str))
                                        {
                                            break;
                                        }
                                        checkCount++;
                                    }

                                    if (checkCount != wordList.Count)
                                    {
                                        continue;
                                    }

                                    camRebootHistry.ErrorLevel = item.ErrorLevel;
                                    camRebootHistry.ErrorDetail = new MuluchLanguageinfo();
                                    camRebootHistry.ErrorDetail.defoltUse = item.ErrorMean;
                                    camRebootHistry.ErrorDetail.japanese = item.ErrorMean;
                                    camRebootHistry.ErrorDetail.english = item.ErrorMeanEnglish;
                                    camRebootHistry.InsideInfo = new MuluchLanguageinfo();
                                    camRebootHistry.InsideInfo.defoltUse = item.ErrorInsideInfo;
                                    camRebootHistry.InsideInfo.japanese = item.ErrorInsideInfo;
                                    camRebootHistry.InsideInfo.english = item.ErrorInsideInfoEnglish;
                                    camRebootHistry.Factor = item.Factor;
                                    camRebootHistry.FactorDetail = item.FactorDetail;
                                    camRebootHistry.Opinion = item.Opinion;
                                    camRebootHistry.Coping = item.Coping;

                                    // After a full match, checkCount is 1 to 3, so the switch
                                    // copies exactly the matched words. Unused keywords stay "",
                                    // which AddTargetLog's Contains tests treat as present in
                                    // every line.
                                    switch (checkCount)
                                    {
                                        case 1:
                                            camRebootHistry.Keyword1 = wordList[0];
                                            break;

                                        case 2:
                                            camRebootHistry.Keyword1 = wordList[0];
                                            camRebootHistry.Keyword2 = wordList[1];
                                            break;

                                        case 3:
                                            camRebootHistry.Keyword1 = wordList[0];
                                            camRebootHistry.Keyword2 = wordList[1];
                                            camRebootHistry.Keyword3 = wordList[2];
                                            break;

                                        default:
                                            break;
                                    }

                                    //関連ログ記載
                                    camRebootHistry = this.AddTargetLog(camRebootHistry, lineList, i);

                                    //起動履歴に設定用の入れ物を辞書で用意する
                                    bootErrors = this.AddErrorToBootInfo(bootinfo, camRebootHistry, bootErrors);
                                }
                            }
                        }
                    }
                }
                // 起動履歴に記載を行う
                bootinfo.BootErrorCounter = bootErrors.Count.ToString();

                // BootErrorCounter counts the boot entries that got at least one error, not the
                // error lines. ErrorIdent is marked when ConbineBootInfo reports that at least one
                // history entry took over an error.
                if (this.ConbineBootInfo(bootinfo, bootErrors))
                {
                    //エラーあり
                    camProductInfo.ErrorIdent = AllConfig.WINGDINGS_WORD_CHECK;
                }
                else
                {
                    //エラーなし
                    camProductInfo.ErrorIdent = "";
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// CPU稼働率超過のログを抽出して読み込み。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="camProductInfo"></param>
        private void GetAvscCpuOverLoad(string[] filePath, CameraProductInfo camProductInfo)
        {
            // Merges all overload files, records the last dated line's time as FinalTime, and sets
            // IsCpuOverload once a burst is found. Exceptions end the scan silently, keeping
            // whatever was set so far.
            List<string> lineList = new List<string>();

            try
            {
                foreach (string rebootLog in filePath)
                {
                    if (File.Exists(rebootLog))
                    {
                        foreach (string line in File.ReadAllLines(rebootLog))
                        {
                            lineList.Add(line);
                        }
                    }
                }

                // Sorting the merged lines puts them in time order across files, which the
                // one-minute forward scan below relies on.
                lineList.Sort();

                for (int i = 0; i < lineList.Count; i++)
                {
                    string rawDate = lineList[i].TrimStart();

                    if (this.GetSubString(rawDate, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
                    {
                        //時刻がない場合は、何もしない
                        continue;
                    }

                    string rawLog = lineList[i].TrimStart();
                    string rawDatetimePattern = this.GetSubString(rawLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                    string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };
                    // Each dated line overwrites FinalTime, so after the loop it holds the time of
                    // the last dated line in sorted order, formatted by the current culture's
                    // default DateTime.ToString.
                    DateTime fromRawDateTime
                        = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                    //アプリ動作履歴に含まれる「最終日時」を記載
                    camProductInfo.AvscInfo.FinalTime = fromRawDateTime.ToString();

                    //動作時間が365日を超えている場合のみ処理を行う。
                    //CPU稼働率超過が1回でもある場合は処理を行わない
                    if (!camProductInfo.AvscInfo.IsCpuOverload
                        && TimePeriodCheck(365, camProductInfo.CamActiveTime.Item, Properties.Resources.ProductInfo_ActiveTimeValue))
                    {
                        // The burst search runs only while no overload has been flagged and the
                        // day count of the active time exceeds 365. Once the flag is set, later
                        // lines only update FinalTime.
                        int checkOverload = 0;
                        //CPU稼働率の異常が確認されたらカウントを開始する。
                        if (rawLog.Contains(AllConfig.AVSC_OVERLOAD_KYEWORD))
                        {
                            // From a line containing the overload keyword, later lines are
                            // compared with its time. Those less than one minute later that also
                            // contain the keyword are counted, and ten of them (eleven lines
                            // counting the start) set IsCpuOverload. A start at 10:00:00 followed
                            // by keyword lines every 5 seconds reaches the tenth at 10:00:50 and
                            // sets the flag.
                            for (int j = i + 1; j < lineList.Count; j++)
                            {
                                string rawLog2 = lineList[j].TrimStart();
                                string rawDatetimePattern2 = this.GetSubString(rawLog2, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");

                                if (rawDatetimePattern2 == "")
                                {
                                    //時刻がない場合は、何もしない
                                    continue;
                                }

                                TimeSpan getWorkHour
                                    = DateTime.ParseExact(rawDatetimePattern2, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None) - fromRawDateTime;

                                //開始時刻から1分未満のログのみカウントする。
                                //avsc: notifyCpuOverloadが連続で10回以上含まれている場合は、
                                //障害ログとして採用とする。
                                if (getWorkHour.Days <= 0 && getWorkHour.Hours <= 0 && getWorkHour.Minutes < 1)
                                {
                                    if (rawLog2.Contains(AllConfig.AVSC_OVERLOAD_KYEWORD))
                                    {
                                        checkOverload++;
                                    }
                                }

                                //10回連続は障害としてカウントアップするためフラグを確保する
                                if (checkOverload >= 10)
                                {
                                    camProductInfo.AvscInfo.IsCpuOverload = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// エラー発生から10秒以内のログを記録する。
        /// </summary>
        /// <param name="camRebootHistry"></param>
        /// <param name="lineList"></param>
        private CameraRebootInfo AddTargetLog(CameraRebootInfo camRebootHistry, List<string> lineList, int target)
        {
            // Collects the context of an error line: every dated line from the error line itself
            // onward whose time is at most 10 seconds later. Each one goes in twice, keyed by
            // local-time text and by UTC text, marked true when it contains all three keywords of
            // the error and false otherwise. CGI errors use the CGI dictionaries. The same object
            // it was given is returned.
            string rawLog = lineList[target].TrimStart();
            string rawDatetimePattern = this.GetSubString(rawLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
            string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };
            DateTime fromRawDateTime
                = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

            for (int i = target; i < lineList.Count; i++)
            {
                // 日付がない場合は、何もしない
                string rawDate = lineList[i].TrimStart();

                if (this.GetSubString(rawDate, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
                {
                    //時刻がない場合は、何もしない
                    continue;
                }

                string rawLog2 = lineList[i].TrimStart();
                string rawDatetimePattern2 = this.GetSubString(rawLog2, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                DateTime fromRawDateTime2
                    = DateTime.ParseExact(rawDatetimePattern2, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                TimeSpan result = fromRawDateTime2 - fromRawDateTime;

                // TotalSeconds includes fractions. With the error at 08:00:00.000000, a line at
                // 08:00:10.000000 is still taken, and one at 08:00:10.000001 stops the scan. The
                // lines are sorted, so nothing later can fall back inside the window.
                if (result.TotalSeconds > 10)
                {
                    break;
                }

                //関連ログの抽出（タイムゾーンに利用して現地時刻に変換する）
                TimeSpan currentTimeZone = this.timeZoneList[this.TimeZone].BaseUtcOffset;
                DateTime tempDateTime = fromRawDateTime2 + currentTimeZone;

                // Keys are built from the time, the nine characters at offset 27 and the rest from
                // offset 37, the same layout CalcLogTime and CalcOrigTime parse back. Identical
                // lines collapse into one key, and the last assignment wins.
                string tempCamNo = rawLog2.Substring(27, 9);
                string tempRebootKeyword = rawLog2.Substring(37);

                // 対象キーワードがログデータ内に存在する場合
                if (tempRebootKeyword.Contains(camRebootHistry.Keyword1)
                    && tempRebootKeyword.Contains(camRebootHistry.Keyword2)
                    && tempRebootKeyword.Contains(camRebootHistry.Keyword3))
                {
                    if (camRebootHistry.ErrorLevel == ((int)AllConfig.ERROR_KIND.CGI).ToString())
                    {
                        // ログとUTCログの登録（ログを表示用、UTCログは後続での時間変換処理を行うため独自で格納をする必要あり）
                        camRebootHistry.LogListCGI[tempDateTime.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = true;
                        camRebootHistry.LogListUTCCGI[fromRawDateTime2.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = true;
                    }
                    else
                    {
                        camRebootHistry.LogList[tempDateTime.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = true;
                        camRebootHistry.LogListUTC[fromRawDateTime2.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = true;
                    }
                }
                else
                {
                    // ログとUTCログの登録（ログを表示用、UTCログは後続での時間変換処理を行うため独自で格納をする必要あり）
                    if (camRebootHistry.ErrorLevel == ((int)AllConfig.ERROR_KIND.CGI).ToString())
                    {
                        camRebootHistry.LogListCGI[tempDateTime.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = false;
                        camRebootHistry.LogListUTCCGI[fromRawDateTime2.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = false;
                    }
                    else
                    {
                        camRebootHistry.LogList[tempDateTime.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = false;
                        camRebootHistry.LogListUTC[fromRawDateTime2.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword] = false;
                    }
                }
            }

            return camRebootHistry;
        }

        /// <summary>
        /// タイムゾーンを利用して関連ログを現地時刻に変換する。
        /// </summary>
        /// <param name="camLogList"></param>
        /// <returns></returns>
        private Dictionary<string, bool> CalcLogTime(Dictionary<string, bool> camLogList)
        {
            // Rebuilds a related-log dictionary with each key's microsecond stamp shifted to the
            // selected zone, keeping the same true/false marks. ChangeTimeZone feeds it the UTC
            // dictionaries, and the result replaces the display ones. For example, key "2022.07.03
            // 08:24:01.500000 <no> <msg>" under +09:00 becomes "2022.07.03 17:24:01.500000 <no>
            // <msg>".
            Dictionary<string, bool> rtnDict = new Dictionary<string, bool>();

            foreach (var item in camLogList.Select((value, index) => new { value, index }))
            {
                // 比較用データはそのまま使う（データタイムだけ使いたい）
                string lineLog = item.value.Key.TrimStart();
                string rawDatetimePattern = this.GetSubString(lineLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };
                DateTime fromRawDateTime
                    = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                string lineLog2 = item.value.Key.TrimStart();

                if (this.GetSubString(lineLog2, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
                {
                    //時刻がない場合は、何もしない
                    continue;
                }

                string lineLog3 = item.value.Key.TrimStart();
                string rawDatetimePattern3 = this.GetSubString(lineLog3, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                DateTime fromRawDateTime2
                    = DateTime.ParseExact(rawDatetimePattern3, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                //10秒を超えたか否か
                TimeSpan result = fromRawDateTime2 - fromRawDateTime;

                if (result.Seconds > 10)
                {
                    //処理を終了する
                    break;
                }

                //関連ログの抽出（タイムゾーンを利用して現地時刻に変換する）
                TimeSpan currentTimeZone = this.timeZoneList[this.TimeZone].BaseUtcOffset;
                DateTime tempDateTime = fromRawDateTime2 + currentTimeZone;

                string tempCamNo = lineLog3.Substring(27, 9);
                string tempRebootKeyword = lineLog3.Substring(37);

                rtnDict.Add(tempDateTime.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + tempCamNo + " " + tempRebootKeyword, item.value.Value);
            }

            return rtnDict;
        }

        /// <summary>
        /// タイムゾーンを利用して関連ログの時刻を現地時刻に変換する。
        /// </summary>
        /// <param name="camhist"></param>
        /// <returns></returns>
        private string CalcOrigTime(string camhist)
        {
            // 日付があるもののみ処理を行う
            string lineLog = camhist.TrimStart();
            // Handles three shapes of text. A line with a microsecond stamp is rebuilt from the
            // shifted time, the field at offset 27 and the text from offset 37. A line with only a
            // seconds stamp, such as the boot lines GetBootInfo rewrites, has that stamp replaced
            // by CalcTime's result. Anything else is returned unchanged.
            string rawDatetimePattern = this.GetSubString(lineLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
            string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };

            // データがない場合は、日にちなしで取得しているため入力されている日時をそのまま返却して終了（粒が悪いが対応）
            if (rawDatetimePattern == "")
            {
                // For example, "... 2022.07.03 08:24:01 ..." under +09:00 comes back with
                // 2022.07.03 17:24:01 in place of the stamp. The returned text is the trimmed
                // line, so leading spaces are dropped in this case.
                string rawDatetimePattern2 = this.GetSubString(lineLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}");

                if (rawDatetimePattern2 != "")
                {
                    //String型で返却するためタイムゾーンを利用して現地時間に変換してから渡す
                    return lineLog.Replace(rawDatetimePattern2, CalcTime(rawDatetimePattern2));
                }

                return camhist;
            }

            //取得データが日にちを含んでいる場合、UTCであることがわかっているので、正常に取れているかどうかを判定する
            DateTime fromRawDateTime = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

            // 日付がない場合は、何もしない
            string rawDate = camhist.TrimStart();

            if (this.GetSubString(rawDate, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
            {
                //時刻がない場合は、何もしない
                return camhist;
            }

            string tempstr2 = camhist.TrimStart();
            DateTime utcDateTime
                = DateTime.ParseExact(this.GetSubString(tempstr2, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}"), RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

            //利用中のタイムゾーンを利用して現地時間に変換
            TimeSpan currentTimeZone = this.timeZoneList[this.TimeZone].BaseUtcOffset;
            utcDateTime = utcDateTime + currentTimeZone;

            string rawCamNo = tempstr2.Substring(27, 9);
            string rawRebootKeyword = tempstr2.Substring(37);

            return utcDateTime.ToString("yyyy.MM.dd HH:mm:ss.ffffff") + " " + rawCamNo + " " + rawRebootKeyword;
        }

        /// <summary>
        /// リンクアップ、ダウンを確認する
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bootinfo"></param>
        private void GetLinkInfo(string[] filePath, CameraBootInfo linkInfo, CameraProductInfo camProductInfo,string productFilePath)
        {
            // Turns matching link up/down lines into extra boot-history entries tagged linkupDown,
            // so they appear in the same time-ordered list as boots. BootIndex is the line's
            // position in the merged, unsorted file contents, and each entry gets
            // FILENAME_LINKINFO as its reboot source file.
            List<string> lineList = new List<string>();

            try
            {
                foreach (string item in filePath)
                {
                    if (File.Exists(item))
                    {
                        foreach (string line in File.ReadAllLines(item))
                        {
                            lineList.Add(line);
                        }
                    }
                }

                // Each line is checked against every LINKUPDOWN rule, so a line matching two rules
                // yields two entries. Files are concatenated in GetFiles order without sorting,
                // and the final sort by UTC puts the entries in place.
                foreach (var items in lineList.ToList().Select((value, index) => new { value, index }))
                {
                    foreach (var item in logErrorKeywordManager.ErrorKeyword)
                    {
                        if (item.ErrorLevel == ((int)AllConfig.ERROR_KIND.LINKUPDOWN).ToString())
                        {
                            List<string> wordList = new List<string>();

                            if (!string.IsNullOrEmpty(item.ErrorWord1))
                            {
                                wordList.Add(item.ErrorWord1);
                            }

                            if (!string.IsNullOrEmpty(item.ErrorWord2))
                            {
                                wordList.Add(item.ErrorWord2);
                            }

                            if (!string.IsNullOrEmpty(item.ErrorWord3))
                            {
                                wordList.Add(item.ErrorWord3);
                            }

                            if (wordList.Count == 0)
                            {
                                continue;
                            }

                            int checkCount = 0;

                            // Unlike GetReBootInfo, the words are searched in the whole line
                            // rather than only in the message part from offset 37.
                            foreach (var str in wordList)
                            {
                                if (!items.value.Contains(str))
                                {
                                    break;
                                }
                                checkCount++;
                            }

                            if (checkCount != wordList.Count)
                            {
                                continue;
                            }

                            // 日付がない場合は、何もしない
                            string rawDate = items.value.TrimStart();

                            if (this.GetSubString(rawDate, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}") == "")
                            {
                                //時刻がない場合は、何もしない
                                continue;
                            }

                            string rawLog = items.value.TrimStart();
                            string rawDatetimePattern = this.GetSubString(rawLog, @"\d{4}.\d{2}.\d{2} \d{2}:\d{2}:\d{2}.\d{6}");
                            string[] RawdateTimeFormats = { "yyyy.MM.dd HH:mm:ss.ffffff" };
                            DateTime fromRawDateTime
                                = DateTime.ParseExact(rawDatetimePattern, RawdateTimeFormats, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

                            // The same production-month and archive-time bounds as for boot
                            // entries decide whether an event is kept.
                            DateTime productDate = DateTime.Parse(camProductInfo.ProductDate.Item);
                            DateTime timeStamp = DateTime.Parse(camProductInfo.TimeStamp);

                            if (fromRawDateTime < productDate)
                            {
                                //取得データが「製造日」以下
                                continue;
                            }

                            if (timeStamp < fromRawDateTime)
                            {
                                //取得データが「取得日」以上
                                continue;
                            }

                            //リンクアップ・リンクダウンの起動履歴に入れ込むデータを用意する
                            CameraBootInfo.CameraBootHistory camLinkInfoHist = new CameraBootInfo.CameraBootHistory();
                            camLinkInfoHist.FilePath = productFilePath;
                            camLinkInfoHist.CamProductinfo = camProductInfo;
                            // UtcDate keeps the event time at seconds precision. ErrorDetail and
                            // Factor.Main take the rule's Factor text, OriginalData keeps the raw
                            // line, and OriginalDataUtc gets CalcOrigTime's local-time copy,
                            // mirroring the boot entries.
                            camLinkInfoHist.UtcDate = fromRawDateTime.ToString("yyyy.MM.dd HH:mm:ss");
                            camLinkInfoHist.StartupDate = CalcTime(camLinkInfoHist.UtcDate);
                            camLinkInfoHist.BootIndex = items.index;
                            camLinkInfoHist.ErrorLevel = "";
                            camLinkInfoHist.ErrorKind = AllConfig.LOGERROR_KIND.linkupDown.ToString();
                            camLinkInfoHist.Remarks = new MuluchLanguageinfo();
                            camLinkInfoHist.Remarks.defoltUse = string.Empty;
                            camLinkInfoHist.Remarks.japanese = string.Empty;
                            camLinkInfoHist.Remarks.english = string.Empty;
                            camLinkInfoHist.ErrorDetail = new MuluchLanguageinfo();
                            camLinkInfoHist.ErrorDetail.defoltUse = item.Factor;
                            camLinkInfoHist.ErrorDetail.japanese = item.Factor;
                            camLinkInfoHist.ErrorDetail.english = item.Factor;
                            camLinkInfoHist.Factor = new ReportContentList.RebootKind();
                            camLinkInfoHist.Factor.Main = item.Factor;
                            camLinkInfoHist.FactorDetail = new ReportContentList.RebootKind();
                            camLinkInfoHist.FactorDetail.Main = item.FactorDetail;
                            camLinkInfoHist.Opinion = new ReportContentList.RebootKind();
                            camLinkInfoHist.Opinion.Main = item.Opinion;
                            camLinkInfoHist.Coping = new ReportContentList.RebootKind();
                            camLinkInfoHist.Coping.Main = item.Coping;
                            camLinkInfoHist.IsMark = "";

                            if (item.ErrorLevel == ((int)AllConfig.ERROR_KIND.CGI).ToString())
                            {
                                camLinkInfoHist.Factor.Cgi = item.Factor;
                                camLinkInfoHist.FactorDetail.Cgi = item.FactorDetail;
                                camLinkInfoHist.Opinion.Cgi = item.Opinion;
                                camLinkInfoHist.Coping.Cgi = item.Coping;
                            }
                            else
                            {
                                camLinkInfoHist.Factor.Self = item.Factor;
                                camLinkInfoHist.FactorDetail.Self = item.FactorDetail;
                                camLinkInfoHist.Opinion.Self = item.Opinion;
                                camLinkInfoHist.Coping.Self = item.Coping;
                            }

                            camLinkInfoHist.InsideInfo = new MuluchLanguageinfo();
                            camLinkInfoHist.InsideInfo.defoltUse = "";
                            camLinkInfoHist.InsideInfo.japanese = "";
                            camLinkInfoHist.InsideInfo.english = "";
                            camLinkInfoHist.OriginalData = rawLog;
                            camLinkInfoHist.OriginalDataUtc = this.CalcOrigTime(rawLog);
                            camLinkInfoHist.BootFileName = AllConfig.FILENAME_BOOTHIST;
                            camLinkInfoHist.RebootFileName = new ReportContentList.RebootKind();
                            camLinkInfoHist.RebootFileName.Main = AllConfig.FILENAME_LINKINFO;
                            camLinkInfoHist.BootFactor = "";
                            linkInfo.BootHistory.Add(camLinkInfoHist);
                        }
                    }
                }

                //リンクアップ、ダウンが含まれているかどうかを確認
                if (LinkFind(linkInfo))
                {
                    camProductInfo.LinkIdent = AllConfig.WINGDINGS_WORD_CHECK;
                }
                else
                {
                    camProductInfo.LinkIdent = "";
                }
            }
            catch (System.Exception)
            {
                // On an exception the method returns before the sort. Link entries already
                // appended stay at the end of the list, and LinkIdent keeps the value
                // GetProductInfo gave it.
                return;
            }

            //起動履歴をUTC時刻順に並べ替える
            linkInfo.BootHistory.Sort((a, b) =>
            {
                // Re-sorts the whole history by UTC, interleaving link events with boots; this is
                // the order the history keeps after Read.
                return DateTime.Compare(DateTime.Parse(a.UtcDate), DateTime.Parse(b.UtcDate));
            });
        }

        private Dictionary<int, Dictionary<int, CameraRebootInfo>> AddErrorToBootInfo(CameraBootInfo camBootInfo
                                                                                    ,CameraRebootInfo camRebootHistry
                                                                                    ,Dictionary<int, Dictionary<int, CameraRebootInfo>> errdict )
        {
            // Gives the error to the first history entry, in list order, whose boot time is later
            // than the error and no more than REBOOT_ERROR_TIMESPAN minutes after it. The loop
            // stops there, so each error reaches at most one boot. Were the span 5 minutes, an
            // error at 08:00 would go to a boot at 08:03 but not to one at 08:06. An error with no
            // such boot is dropped.
            foreach (var item2 in camBootInfo.BootHistory.Select((value, index) => new { value, index }))
            {
                DateTime bootHistDate = DateTime.Parse(item2.value.UtcDate);
                DateTime rebootHistDate = DateTime.Parse(camRebootHistry.UtcDate);

                var RetErrInfo = new Dictionary<int, CameraRebootInfo>();

                if (bootHistDate > rebootHistDate && bootHistDate <= rebootHistDate.AddMinutes(AllConfig.REBOOT_ERROR_TIMESPAN))
                {
                    bool rebootFlg = false;

                    // If that boot already has errors, the slot for this error's kind (CGI or
                    // REBOOT) is set in the existing inner dictionary. This replaces an earlier
                    // error of the same kind and keeps the other kind. Lines within a file are
                    // handled in time order, so the last qualifying error per kind wins.
                    foreach (var item3 in errdict)
                    {
                        if (item3.Key == item2.value.BootIndex)
                        {
                            // 既に登録済みの起動履歴の場合は差し替える
                            foreach (var item4 in item3.Value)
                            {
                                if (camRebootHistry.ErrorLevel == ((int)AllConfig.ERROR_KIND.CGI).ToString())
                                {
                                    item3.Value[(int)AllConfig.ERROR_KIND.CGI] = camRebootHistry;
                                    rebootFlg = true;
                                    break;
                                }
                                else
                                {
                                    item3.Value[(int)AllConfig.ERROR_KIND.REBOOT] = camRebootHistry;
                                    rebootFlg = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (rebootFlg)
                    {
                        break;
                    }

                    // Otherwise a new inner dictionary holding just this slot is stored under the
                    // boot's BootIndex.
                    if (camRebootHistry.ErrorLevel == ((int)AllConfig.ERROR_KIND.CGI).ToString())
                    {
                        RetErrInfo[(int)AllConfig.ERROR_KIND.CGI] = camRebootHistry;
                    }
                    else
                    {
                        RetErrInfo[(int)AllConfig.ERROR_KIND.REBOOT] = camRebootHistry;
                    }

                    errdict[item2.value.BootIndex] = RetErrInfo;
                    break;
                }
            }

            return errdict;
        }

        private CameraProductInfo GetProductInfo(string filePath)
        {
            string[] lines = null;

            try
            {
                // Returns null only when the file can't be read; Read treats that as unsupported.
                lines = File.ReadAllLines(filePath);
            }
            catch (Exception)
            {
                return null;
            }

            Dictionary<string, string> strDic = new Dictionary<string, string>();
            string category = "";
            CameraProductInfo camProductInfo = new CameraProductInfo();

            // Lines of the form key=value are stored under category plus trimmed key, where
            // category is the last line without exactly one '=' that contains "**". Lines with
            // several '=' count as neither. A repeated combined key makes Dictionary.Add throw out
            // of this method.
            for (int i = 0; i < lines.Length; i++)
            {
                string[] splitCol = lines[i].Split('=');

                if (splitCol.Length == 2)
                {
                    strDic.Add((category + splitCol[0].Trim()), splitCol[1].Trim());
                }
                else
                {
                    if (splitCol[0].Contains("**"))
                    {
                        category = splitCol[0];
                    }
                }

                string keyword_version = "Firmware Version(Current)";
                string keyword_application = "Application = ";
                int no_application = 1;

                // A Firmware Version(Current) line is expected to be followed by Application, 1st
                // Loader, u-boot and Safe lines at offsets 1 to 4. Each value is the text after
                // "<label> = " and is taken only if that label is on the expected line.
                // Application also loses its last two characters, so "Application = 1.20xy" gives
                // "1.20".
                if (lines[i].Contains(keyword_version))
                {
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersion.Item = lines[i + no_application].Substring(keyword_application.Length);

                        if (camProductInfo.CamVersion.Item.Length >= 2)
                        {
                            camProductInfo.CamVersion.Item = camProductInfo.CamVersion.Item.Substring(0, camProductInfo.CamVersion.Item.Length - 2);
                        }
                    }
                    no_application++;

                    keyword_application = "1st Loader = ";
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersion1stLoder.Item = lines[i + no_application].Substring(keyword_application.Length);
                        camProductInfo.CamVersion1stLoder.IsDiff = false;
                    }
                    no_application++;

                    keyword_application = "u-boot = ";
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersionUboot.Item = lines[i + no_application].Substring(keyword_application.Length);
                        camProductInfo.CamVersionUboot.IsDiff = false;
                    }
                    no_application++;

                    keyword_application = "Safe = ";
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersionSafe.Item = lines[i + no_application].Substring(keyword_application.Length);
                        camProductInfo.CamVersionSafe.IsDiff = false;
                    }
                }

                // The same four-line layout after Firmware Version(Previous) fills the *Previous
                // fields, which hold plain strings rather than items with an IsDiff flag.
                keyword_version = "Firmware Version(Previous)";
                keyword_application = "Application = ";
                no_application = 1;

                if (lines[i].Contains(keyword_version))
                {
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersionPrevious = lines[i + no_application].Substring(keyword_application.Length);

                        if (camProductInfo.CamVersionPrevious.Length >= 2)
                        {
                            camProductInfo.CamVersionPrevious = camProductInfo.CamVersionPrevious.Substring(0, camProductInfo.CamVersionPrevious.Length - 2);
                        }
                    }
                    no_application++;

                    keyword_application = "1st Loader = ";
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersion1stLoderPrevious = lines[i + no_application].Substring(keyword_application.Length);
                    }
                    no_application++;

                    keyword_application = "u-boot = ";
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersionUbootPrevious = lines[i + no_application].Substring(keyword_application.Length);
                    }
                    no_application++;

                    keyword_application = "Safe = ";
                    if (lines[i + no_application].Contains(keyword_application))
                    {
                        camProductInfo.CamVersionSafePrevious = lines[i + no_application].Substring(keyword_application.Length);
                    }
                }
            }

            if (camProductInfo.CamVersion == null)
            {
                camProductInfo.CamVersion.Item = "－";
                camProductInfo.CamVersion.IsDiff = false;
            }

            string tempstr = string.Empty;

            // 製造記号
            string Name = string.Empty;
            // These lookups use bare keys, so they only find values stored while category was
            // still empty, that is, before the first "**" line.
            if (!strDic.TryGetValue("PRODUCTNAME", out tempstr))
            {
                tempstr = string.Empty;
            }
            camProductInfo.OriginalProductName = tempstr;
            // The first match of two word characters followed by '-' is removed from the product
            // name, along with every other occurrence of that same text: "AB-CD100" becomes
            // "CD100". OriginalProductName keeps the unaltered text.
            Name = this.GetSubString(tempstr, @"\w{2}-");
            if (Name.Length > 0)
            {
                tempstr = tempstr.Replace(Name, "");
            }
            camProductInfo.ProductName.Item = tempstr;
            camProductInfo.ProductName.IsDiff = false;

            tempstr = string.Empty;
            // シリアル番号
            strDic.TryGetValue("SERIALNUMBER", out tempstr);
            camProductInfo.SerialNumber.Item = tempstr;
            camProductInfo.SerialNumber.IsDiff = false;

            // MACアドレス
            tempstr = string.Empty;
            strDic.TryGetValue("MACADDRESS", out tempstr);
            camProductInfo.MacAddress = tempstr;

            // 製造日
            camProductInfo.ProductDate.Item = GetProductDate(camProductInfo.SerialNumber.Item);
            camProductInfo.ProductDate.IsDiff = false;

            // エラー条項
            camProductInfo.ErrorIdent = "";

            // リンク条項
            camProductInfo.LinkIdent = "";

            // Warning条項
            camProductInfo.WarningIdent = "";
            camProductInfo.Warning = "";

            // 対処
            camProductInfo.Deal = "";

            // 起動回数
            camProductInfo.WithBootNum = productWithBootNum;

            //読み込み時刻
            camProductInfo.TimeStamp = "";

            //カメラ設定ファイル読み込み情報
            camProductInfo.CamConfData = new CameraConfigTabData();
            // The collections and sub-objects created here are the ones CameraConfigRead,
            // GetCpuData and GetAvscCpuOverLoad fill later, and Read relies on them being
            // non-null.
            camProductInfo.CamConfData.ConfigFileFlg = "";
            camProductInfo.CamConfData.ConfigAddedFileFlg = (int)AllConfig.CONFIGTAB_MASTER_ITEM_STATES.NONE;
            camProductInfo.CamConfData.CategoryList = new List<string>();
            camProductInfo.CamConfData.SubCategoryList = new List<string>();
            camProductInfo.CamConfData.MainItem = new List<string>();

            // CPU稼働率初期化
            camProductInfo.CamCpu = new CameraProductInfo.CamCpuInfo();

            // CPU高負荷初期化
            camProductInfo.AvscInfo = new CameraProductInfo.AvscFileInfo();

            return camProductInfo;
        }

        private void GetCpuData(CameraProductInfo.CamCpuInfo caminfo, string filePath)
        {
            string[] lines = null;

            // Every non-empty line is kept in LogInfo. On "CPU:" lines, the idle percentage
            // between "nic " and "% idle" becomes a load of 100 minus idle, rounded to two places.
            // The first CPU line fills the first value and each later one overwrites the second,
            // so the result shows first and last: idle 87.5 then 96.75 gives "12.5%/3.25%". With
            // no CPU line, the result is "%/%".
            string cpuNicIdlePrev = "";
            string cpuNicIdleCurr = "";

            string keyword_startcpu = "CPU:";
            string keyword_nic = "nic ";
            string keyword_idle = "% idle";

            try
            {
                lines = File.ReadAllLines(filePath);
            }
            catch (System.Exception)
            {
                //ファイル取得できなかった時は下処理を行わない（エラーにはならない想定）
            }

            // 行毎に処理を行う
            for (int i = 0; i < lines.Length; i++)
            {
                int Start = 0;
                int End = 0;

                // 内容のチェック
                if (lines[i].Length > 0)
                {
                    // CPU行だったら
                    if (lines[i].Contains(keyword_startcpu))
                    {
                        Start = lines[i].IndexOf(keyword_nic) + keyword_nic.Length;
                        End = lines[i].IndexOf(keyword_idle);

                        if (cpuNicIdlePrev.Length <= 0)
                        {
                            cpuNicIdlePrev = lines[i].Substring(Start, End - Start);
                            cpuNicIdlePrev = (100 - Double.Parse(cpuNicIdlePrev)).ToString();
                            cpuNicIdlePrev = Math.Round(Double.Parse(cpuNicIdlePrev), 2,MidpointRounding.AwayFromZero).ToString();
                        }
                        else
                        {
                            cpuNicIdleCurr = lines[i].Substring(Start, End - Start);
                            cpuNicIdleCurr = (100 - Double.Parse(cpuNicIdleCurr)).ToString();
                            cpuNicIdleCurr = Math.Round(Double.Parse(cpuNicIdleCurr), 2, MidpointRounding.AwayFromZero).ToString();
                        }
                    }

                    caminfo.LogInfo.Add(lines[i]);
                }
            }

            caminfo.CpuLoadData = cpuNicIdlePrev + "%/" + cpuNicIdleCurr + "%";
        }

        /// <summary>
        /// IPアドレスを取得する、
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>Nullでない場合はIP取得に成功</returns>
        private string GetIpAddress(string filePath)
        {
            // Returns null only when the file can't be read. Otherwise it returns the text after
            // "addr:" up to the next space, taken from the line following the first eth0 line
            // whose next line contains "addr:". If there is no such pair, it returns an empty
            // string.
            string[] lines = null;
            string rtnIp = "";

            try
            {
                lines = File.ReadAllLines(filePath);
            }
            catch (Exception)
            {
                return null;
            }


            for (int i = 0; i < lines.Length; i++)
            {
                string keyword1 = "eth0";
                string keyword2 = "addr:";

                int Start = 0;
                int End = 0;

                if (lines[i].Contains(keyword1))
                {
                    if (lines[i + 1].Contains(keyword2))
                    {
                        // EX- addr:192.168.1.201  Bcast:192.168.1.255  Mask:255.255.255.0
                        Start = lines[i + 1].IndexOf(keyword2) + keyword2.Length;

                        //直後の半角スペースを目標に
                        End = lines[i + 1].IndexOf(" ", Start);

                        rtnIp = lines[i + 1].Substring(Start, End - Start);
                        break;
                    }
                }
            }

            return rtnIp;
        }

        private string GetIpAddressForFolder(string folderName)
        {
            string rtnstr = "";
            string keyword = "_";

            //値を初期化
            int start = 0;
            int end = 0;

            //対象とするファイル名のパターン➣本体（0000000000_172.31.16.77）、cameralog（一覧.log.tgz）
            //cameralogの場合は取得対象外
            if (folderName.Contains(keyword))
            {
                //最初のkeyword（＝「_」）の次から最後の「_」までが取得対象
                start = folderName.IndexOf(keyword) + 1;
                end = folderName.LastIndexOf(keyword);

                //start位置からend位置までをIPとして取得する
                rtnstr = folderName.Substring(start, end - start);
            }

            return rtnstr;
        }

        /// <summary>
        /// 製造年月取得
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        private string GetProductDate(string serialNumber)
        {
            // Decodes the first two serial characters: the first as a year letter, A to Z for 2001
            // to 2026, the second as a month letter, A to L for 01 to 12. A serial starting "VC"
            // gives "2022/03", which other methods parse with DateTime.Parse as the lower bound
            // for accepted dates.
            Dictionary<string, string> yearDict = new Dictionary<string, string>() {
                { "A", "2001"},
                { "B", "2002"},
                { "C", "2003"},
                { "D", "2004"},
                { "E", "2005"},
                { "F", "2006"},
                { "G", "2007"},
                { "H", "2008"},
                { "I", "2009"},
                { "J", "2010"},
                { "K", "2011"},
                { "L", "2012"},
                { "M", "2013"},
                { "N", "2014"},
                { "O", "2015"},
                { "P", "2016"},
                { "Q", "2017"},
                { "R", "2018"},
                { "S", "2019"},
                { "T", "2020"},
                { "U", "2021"},
                { "V", "2022"},
                { "W", "2023"},
                { "X", "2024"},
                { "Y", "2025"},
                { "Z", "2026"},
            };

            Dictionary<string, string> monthDict = new Dictionary<string, string>();
            monthDict.Add("A", "01");
            monthDict.Add("B", "02");
            monthDict.Add("C", "03");
            monthDict.Add("D", "04");
            monthDict.Add("E", "05");
            monthDict.Add("F", "06");
            monthDict.Add("G", "07");
            monthDict.Add("H", "08");
            monthDict.Add("I", "09");
            monthDict.Add("J", "10");
            monthDict.Add("K", "11");
            monthDict.Add("L", "12");

            string Year = "0000";
            yearDict.TryGetValue(serialNumber.Substring(0, 1), out Year);

            string Month = "00";
            monthDict.TryGetValue(serialNumber.Substring(1, 1), out Month);

            return Year + "/" + Month;
        }

        /// <summary>
        /// 動作時間を計算する。
        /// </summary>
        /// <param name="timestamp"></param>
        /// <param name="camHist"></param>
        /// <returns></returns>
        private CameraProductInfo.CameraItem CalcCamActiveTime(string timestamp, List<CameraBootInfo.CameraBootHistory> camHist)
        {
            // Active time is the archive time minus the UtcDate of the last history entry; at this
            // point the history is still in file order, before any sort. A timestamp of 2023.01.10
            // 12:00:00 and a last boot of 2022.01.05 06:30:00 give 370 days 05:30:00, so Item
            // becomes "370", the day unit text, then " 05:30:00". With no history, only InsideData
            // is set, to "00:00:00".
            CameraProductInfo.CameraItem camActiveTime = new CameraProductInfo.CameraItem();
            camActiveTime.InsideData = "00:00:00";

            //起動履歴に起動時刻があった場合は動作時間計算処理を行う
            if (camHist.Count > 0)
            {
                if (timestamp.Length > 0 && camHist[(camHist.Count) - 1].UtcDate.Length > 0)
                {
                    DateTime camNowData = DateTime.Parse(timestamp);
                    DateTime camStartData = DateTime.Parse(camHist[(camHist.Count) - 1].UtcDate);

                    TimeSpan camActive = camNowData - camStartData;

                    //内部用の時刻を保持しておきこちらを利用して「TimePeriodCheck」でエラー判定をかける
                    camActiveTime.InsideData = camActive.ToString();
                    string timePast = camActive.ToString(@"hh\:mm\:ss");

                    camActiveTime.Item = camActive.Days.ToString() + Properties.Resources.ProductInfo_ActiveTimeValue + " " + timePast;
                }
            }

            return camActiveTime;
        }

        private bool TimePeriodCheck(int period, string targetTime, string keyword)
        {
            //日数が指定期間を超えているか否か
            bool result = false;
            // The day count is the integer before the first occurrence of keyword, and the result
            // is true only when it is strictly greater than period. With a period of 365, "366"
            // passes and "365" does not.
            int tempnum = targetTime.IndexOf(keyword);
            if (int.Parse(targetTime.Substring(0, tempnum)) > period)
            {
                result = true;
            }
            return result;
        }

        private string GetSubString(string value, string regex)
        {
            // Compiles the pattern on each call and returns the first match, or "" when there is
            // none; callers treat "" as "no timestamp". The dots in the timestamp patterns passed
            // in are unescaped, so they match any character.
            Regex reg = new Regex(regex);
            Match ret = reg.Match(value);

            // 一致する文字がない場合は、空を返す。
            if (ret.Success)
            {
                return ret.Value;
            }
            else
            {
                return string.Empty;
            }
        }
    }

}
