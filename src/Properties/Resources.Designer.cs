namespace CameraLogAnalysisAssistTool.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CameraLogAnalysisAssistTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup 操作の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   コピー に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootContextMenu_Copy {
            get {
                return ResourceManager.GetString("BootContextMenu_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   すべてコピー に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootContextMenu_CopyAll {
            get {
                return ResourceManager.GetString("BootContextMenu_CopyAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チェックを全て外す に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootContextMenu_MarkOffAll {
            get {
                return ResourceManager.GetString("BootContextMenu_MarkOffAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チェック をオンオフ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootContextMenu_MarkOnOff {
            get {
                return ResourceManager.GetString("BootContextMenu_MarkOnOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ名 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_CamName {
            get {
                return ResourceManager.GetString("BootHeader_CamName", resourceCulture);
            }
        }
        
        public static string BootHeader_Day {
            get {
                return ResourceManager.GetString("BootHeader_Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   詳細 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_ErrorDetail {
            get {
                return ResourceManager.GetString("BootHeader_ErrorDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レベル に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_ErrorLevel {
            get {
                return ResourceManager.GetString("BootHeader_ErrorLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   要因詳細 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_FactorDetail {
            get {
                return ResourceManager.GetString("BootHeader_FactorDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_InsideInfo {
            get {
                return ResourceManager.GetString("BootHeader_InsideInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPアドレス に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_IPAddress {
            get {
                return ResourceManager.GetString("BootHeader_IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チェック に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_Mark {
            get {
                return ResourceManager.GetString("BootHeader_Mark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   備考 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string BootHeader_Remark {
            get {
                return ResourceManager.GetString("BootHeader_Remark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CSV出力 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Button_CSV {
            get {
                return ResourceManager.GetString("Button_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NO に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Button_NO {
            get {
                return ResourceManager.GetString("Button_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Button_OK {
            get {
                return ResourceManager.GetString("Button_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   YES に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Button_YES {
            get {
                return ResourceManager.GetString("Button_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   戻る に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigButton_Back {
            get {
                return ResourceManager.GetString("ConfigButton_Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次へ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigButton_Next {
            get {
                return ResourceManager.GetString("ConfigButton_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カテゴリ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigHeader_Catergory {
            get {
                return ResourceManager.GetString("ConfigHeader_Catergory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較データ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigHeader_Comparison {
            get {
                return ResourceManager.GetString("ConfigHeader_Comparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   差分有無 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigHeader_IsDiff {
            get {
                return ResourceManager.GetString("ConfigHeader_IsDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マスターデータ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigHeader_MasterData {
            get {
                return ResourceManager.GetString("ConfigHeader_MasterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サブカテゴリ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigHeader_SubCatergory {
            get {
                return ResourceManager.GetString("ConfigHeader_SubCatergory", resourceCulture);
            }
        }
        
        public static string ConfigItem_ComparisonData {
            get {
                return ResourceManager.GetString("ConfigItem_ComparisonData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目名 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigItem_MasterData {
            get {
                return ResourceManager.GetString("ConfigItem_MasterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全て削除 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigView_DeleteAllButton {
            get {
                return ResourceManager.GetString("ConfigView_DeleteAllButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigView_DeleteItemButton {
            get {
                return ResourceManager.GetString("ConfigView_DeleteItemButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル有無 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigView_FileThere {
            get {
                return ResourceManager.GetString("ConfigView_FileThere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目の種類 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigView_ItemKind {
            get {
                return ResourceManager.GetString("ConfigView_ItemKind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイル名 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigView_MasterName {
            get {
                return ResourceManager.GetString("ConfigView_MasterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ConfigView_MasterVersion {
            get {
                return ResourceManager.GetString("ConfigView_MasterVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   例 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Example {
            get {
                return ResourceManager.GetString("Example", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルにエラー に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Example_ErrorTarget {
            get {
                return ResourceManager.GetString("Example_ErrorTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LinkUp/Dwon回数 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Example_LinkUpDown {
            get {
                return ResourceManager.GetString("Example_LinkUpDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正常な再起動 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Example_NormalReboot {
            get {
                return ResourceManager.GetString("Example_NormalReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -that 1 log is not work. に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Example_Other {
            get {
                return ResourceManager.GetString("Example_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ名 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_CamName {
            get {
                return ResourceManager.GetString("Filter_CamName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   クリア に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_Clear {
            get {
                return ResourceManager.GetString("Filter_Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検知日時 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_DateTime {
            get {
                return ResourceManager.GetString("Filter_DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   詳細 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_Detail {
            get {
                return ResourceManager.GetString("Filter_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   要因詳細 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_FactiorDetail {
            get {
                return ResourceManager.GetString("Filter_FactiorDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IPアドレス に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_IpAddress {
            get {
                return ResourceManager.GetString("Filter_IpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   備考 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_Remarks {
            get {
                return ResourceManager.GetString("Filter_Remarks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   絞込み に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_Title {
            get {
                return ResourceManager.GetString("Filter_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   更新 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Filter_Update {
            get {
                return ResourceManager.GetString("Filter_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー数 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Label_ErrorCount {
            get {
                return ResourceManager.GetString("Label_ErrorCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ★読込成功 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Label_ReadComplete {
            get {
                return ResourceManager.GetString("Label_ReadComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ★読込失敗 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Label_ReadFailure {
            get {
                return ResourceManager.GetString("Label_ReadFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択数 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Label_SelectCount {
            get {
                return ResourceManager.GetString("Label_SelectCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   展開処理を失敗しました。
        ///管理者権限をつけ、もう一度再実行してください。 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Message_DeployFailed {
            get {
                return ResourceManager.GetString("Message_DeployFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルは空でした に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Message_IsEmpty {
            get {
                return ResourceManager.GetString("Message_IsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上書き保存に成功しました に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Message_SuccessOverwrite {
            get {
                return ResourceManager.GetString("Message_SuccessOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コンフィグファイルの読み込みに成功しました に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Message_SuccessRead {
            get {
                return ResourceManager.GetString("Message_SuccessRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能に対応していないファイルです に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Message_Unsupported {
            get {
                return ResourceManager.GetString("Message_Unsupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存完了 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_Completion_Title {
            get {
                return ResourceManager.GetString("MessageBoxView_Completion_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集中の項目が全て削除されますがよろしいでしょうか に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_DeleteAll {
            get {
                return ResourceManager.GetString("MessageBoxView_DeleteAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_Error_Title {
            get {
                return ResourceManager.GetString("MessageBoxView_Error_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フィルターの保存数が上限に達しました に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_NumberUpperLimit {
            get {
                return ResourceManager.GetString("MessageBoxView_NumberUpperLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   絞込み条件の保存ウィンドウを開きます に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_Save {
            get {
                return ResourceManager.GetString("MessageBoxView_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データを選択してください に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_SelectData {
            get {
                return ResourceManager.GetString("MessageBoxView_SelectData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除する項目を選択してください に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_SelectDelete {
            get {
                return ResourceManager.GetString("MessageBoxView_SelectDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイル名を入力して下さい。 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string MessageBoxView_SelectMasterName {
            get {
                return ResourceManager.GetString("MessageBoxView_SelectMasterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索キーワード に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string OutPutCSV_SearchKeyword {
            get {
                return ResourceManager.GetString("OutPutCSV_SearchKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動完了時間 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_ActiveTime {
            get {
                return ResourceManager.GetString("ProductHeader_ActiveTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動回数 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_BootCount {
            get {
                return ResourceManager.GetString("ProductHeader_BootCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Boothist に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_Boothist {
            get {
                return ResourceManager.GetString("ProductHeader_Boothist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ名 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_CamName {
            get {
                return ResourceManager.GetString("ProductHeader_CamName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ 種別 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_CamVersion {
            get {
                return ResourceManager.GetString("ProductHeader_CamVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ種別_1stLoder に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_CamVersion_1stLoder {
            get {
                return ResourceManager.GetString("ProductHeader_CamVersion_1stLoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ種別_u-boot に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_CamVersion_u_boot {
            get {
                return ResourceManager.GetString("ProductHeader_CamVersion_u_boot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カメラ種別_u-Safe に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_CamVersion_u_Safe {
            get {
                return ResourceManager.GetString("ProductHeader_CamVersion_u_Safe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   calc LOAD に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_CpuLoad {
            get {
                return ResourceManager.GetString("ProductHeader_CpuLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_Error {
            get {
                return ResourceManager.GetString("ProductHeader_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   File Path に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_FilePath {
            get {
                return ResourceManager.GetString("ProductHeader_FilePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP address に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_IpAddress {
            get {
                return ResourceManager.GetString("ProductHeader_IpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   linkUpDown に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_LinkUpDown {
            get {
                return ResourceManager.GetString("ProductHeader_LinkUpDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAC address に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_MacAddress {
            get {
                return ResourceManager.GetString("ProductHeader_MacAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   makeDate に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_makeDate {
            get {
                return ResourceManager.GetString("ProductHeader_makeDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial No に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_SerialNo {
            get {
                return ResourceManager.GetString("ProductHeader_SerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IpCamTimeStamp に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_TimeStamp {
            get {
                return ResourceManager.GetString("ProductHeader_TimeStamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductHeader_Warning {
            get {
                return ResourceManager.GetString("ProductHeader_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   起動完了時間 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductInfo_ActiveTimeValue {
            get {
                return ResourceManager.GetString("ProductInfo_ActiveTimeValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LOGシリーズ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductType_Log {
            get {
                return ResourceManager.GetString("ProductType_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SETTINGシリーズ に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProductType_Setting {
            get {
                return ResourceManager.GetString("ProductType_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   展開処理中 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProgressView_Deploy_Title {
            get {
                return ResourceManager.GetString("ProgressView_Deploy_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   # ファイルを保存しています。
        ///しばらくお待ち下さい。 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProgressView_Message {
            get {
                return ResourceManager.GetString("ProgressView_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセルしています。
        ///しばらくお待ち下さい。 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ProgressView_Message_Cancel {
            get {
                return ResourceManager.GetString("ProgressView_Message_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Read Result に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReadResult {
            get {
                return ResourceManager.GetString("ReadResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cancel に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReadResult_Cancel {
            get {
                return ResourceManager.GetString("ReadResult_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failure に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReadResult_Failure {
            get {
                return ResourceManager.GetString("ReadResult_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Success に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReadResult_Success {
            get {
                return ResourceManager.GetString("ReadResult_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   % Success に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReadResult_Success2 {
            get {
                return ResourceManager.GetString("ReadResult_Success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内容 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportBootView_Content {
            get {
                return ResourceManager.GetString("ReportBootView_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   詳細 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportBootView_Detail {
            get {
                return ResourceManager.GetString("ReportBootView_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本情報 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_BasicInfo {
            get {
                return ResourceManager.GetString("ReportView_BasicInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対応処理 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_Deal {
            get {
                return ResourceManager.GetString("ReportView_Deal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   要因 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_Factor {
            get {
                return ResourceManager.GetString("ReportView_Factor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   直近の電源遮断日時 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_LastPowerOff {
            get {
                return ResourceManager.GetString("ReportView_LastPowerOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LinkUp/Downイベント詳細 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_LinkUpDown {
            get {
                return ResourceManager.GetString("ReportView_LinkUpDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LinkUpDownイベント情報 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_LinkUpDownInfo_Title {
            get {
                return ResourceManager.GetString("ReportView_LinkUpDownInfo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本体情報 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_ProductInfo_Title {
            get {
                return ResourceManager.GetString("ReportView_ProductInfo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再起動イベント詳細 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_RebootInfo {
            get {
                return ResourceManager.GetString("ReportView_RebootInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再起動イベント情報 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_RebootInfo_Title {
            get {
                return ResourceManager.GetString("ReportView_RebootInfo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_View {
            get {
                return ResourceManager.GetString("ReportView_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string ReportView_Warning {
            get {
                return ResourceManager.GetString("ReportView_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現設定版 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_CurrentCamVersion {
            get {
                return ResourceManager.GetString("SubView_CurrentCamVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現設定版_1stLoder に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_CurrentCamVersion_1stLoder {
            get {
                return ResourceManager.GetString("SubView_CurrentCamVersion_1stLoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現設定版_u-boot に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_CurrentCamVersion_u_boot {
            get {
                return ResourceManager.GetString("SubView_CurrentCamVersion_u_boot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現設定版_u-Safe に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_CurrentCamVersion_u_Safe {
            get {
                return ResourceManager.GetString("SubView_CurrentCamVersion_u_Safe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_FileName {
            get {
                return ResourceManager.GetString("SubView_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日時 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_HappenDate {
            get {
                return ResourceManager.GetString("SubView_HappenDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キーワード123 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_KeyWord123 {
            get {
                return ResourceManager.GetString("SubView_KeyWord123", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前設定版 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_LastCamVersion {
            get {
                return ResourceManager.GetString("SubView_LastCamVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前設定版_1stLoder に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_LastCamVersion_1stLoder {
            get {
                return ResourceManager.GetString("SubView_LastCamVersion_1stLoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前設定版_u-boot に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_LastCamVersion_u_boot {
            get {
                return ResourceManager.GetString("SubView_LastCamVersion_u_boot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前設定版_u-Safe に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_LastCamVersion_u_Safe {
            get {
                return ResourceManager.GetString("SubView_LastCamVersion_u_Safe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログ日時 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_LogDateTimeStamp {
            get {
                return ResourceManager.GetString("SubView_LogDateTimeStamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログ情報 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_LogInfo {
            get {
                return ResourceManager.GetString("SubView_LogInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前回[電源遮断]日時(No) に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_PowerOffDateTime {
            get {
                return ResourceManager.GetString("SubView_PowerOffDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事前取得の要因 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_PreSumFactor {
            get {
                return ResourceManager.GetString("SubView_PreSumFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再起動日時 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string SubView_RebootDateTime {
            get {
                return ResourceManager.GetString("SubView_RebootDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーフィルター に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Toggle_ErrorOnly {
            get {
                return ResourceManager.GetString("Toggle_ErrorOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LinkupDown描写 に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Toggle_LinkupDownDraw {
            get {
                return ResourceManager.GetString("Toggle_LinkupDownDraw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チェックフィルター に類似した暗黙のフォーマットされていない文字列を検索します。
        /// </summary>
        public static string Toggle_MarkOnly {
            get {
                return ResourceManager.GetString("Toggle_MarkOnly", resourceCulture);
            }
        }
    }
}
