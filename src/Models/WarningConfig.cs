/*
 * Loads warning rules from a CSV file next to the executable into a single shared list, then
 * matches a camera's product information against those rules to pick a warning and a remedy
 * message. ReadCsv must run before WarningCheck, since WarningCheck only walks the list ReadCsv
 * fills. WarningCheck tests each rule in three stages: product name, then lot prefix, then version
 * ranges. Each stage sets IsDiff flags on the matching camera fields, and the flags are cleared
 * again when a later stage fails and no earlier rule has fully matched.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Prism.Mvvm;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace CameraLogAnalysisAssistTool.Models
{
	/// <summary>
	/// One CSV row of warning criteria and messages. Every value is kept as text, and an empty
	/// string means "no condition" throughout the checks.
	/// </summary>
	public class WarningConfig : BindableBase
	{
		private string kind;
		private string hinban;
		private string lotKeyword1;
		private string lotKeyword2;
		private string lotKeyword3;
		private string lotKeyword4;
		private string version_apl_Less;
		private string version_1stLoader_Less;
		private string version_uBoot_Less;
		private string version_safe_Less;

		private string version_apl_Over;
		private string version_1stLoader_Over;
		private string version_uBoot_Over;
		private string version_safe_Over;
		private string warningMessage;
		private string dealMessage;

		private string spCpuOverload;
		private string spActiveMoveTime;
		private string spWarningMessage;
		private string spDealMessage;

		/// <summary>
		/// Every field starts as "" rather than null, because the checks compare against "" to
		/// detect an unset condition.
		/// </summary>
		public WarningConfig()
		{
			kind = "";
			hinban = "";
			lotKeyword1 = "";
			lotKeyword2 = "";
			lotKeyword3 = "";
			lotKeyword4 = "";
			version_apl_Less = "";
			version_1stLoader_Less = "";
			version_uBoot_Less = "";
			version_safe_Less = "";
			version_apl_Over = "";
			version_1stLoader_Over = "";
			version_uBoot_Over = "";
			version_safe_Over = "";
			warningMessage = "";
			dealMessage = "";

			spCpuOverload = "";
			spActiveMoveTime = "";
			spWarningMessage = "";
			spDealMessage = "";
		}

		/// <summary>
		/// Kind is read from column 0.
		/// </summary>
		public string Kind { get => kind; set => SetProperty(ref kind, value); }

		public string Hinban { get => hinban; set => SetProperty(ref hinban, value); }
		public string LotKeyword1 { get => lotKeyword1; set => SetProperty(ref lotKeyword1, value); }
		public string LotKeyword2 { get => lotKeyword2; set => SetProperty(ref lotKeyword2, value); }
		public string LotKeyword3 { get => lotKeyword3; set => SetProperty(ref lotKeyword3, value); }
		public string LotKeyword4 { get => lotKeyword4; set => SetProperty(ref lotKeyword4, value); }
		public string Version_apl_Less { get => version_apl_Less; set => SetProperty(ref version_apl_Less, value); }
		public string Version_1stLoader_Less { get => version_1stLoader_Less; set => SetProperty(ref version_1stLoader_Less, value); }
		public string Version_uBoot_Less { get => version_uBoot_Less; set => SetProperty(ref version_uBoot_Less, value); }
		public string Version_safe_Less { get => version_safe_Less; set => SetProperty(ref version_safe_Less, value); }
		public string Version_apl_Over { get => version_apl_Over; set => SetProperty(ref version_apl_Over, value); }
		public string Version_1stLoader_Over { get => version_1stLoader_Over; set => SetProperty(ref version_1stLoader_Over, value); }
		public string Version_uBoot_Over { get => version_uBoot_Over; set => SetProperty(ref version_uBoot_Over, value); }
		public string Version_safe_Over { get => version_safe_Over; set => SetProperty(ref version_safe_Over, value); }
		/// <summary>
		/// The ordinary warning and remedy texts, used when the camera is not flagged as CPU
		/// overloaded.
		/// </summary>
		public string WarningMessage { get => warningMessage; set => SetProperty(ref warningMessage, value); }
		public string DealMessage { get => dealMessage; set => SetProperty(ref dealMessage, value); }

		/// <summary>
		/// The Sp values come from columns 16–19. The two Sp messages replace the ordinary ones in
		/// WarningCheck when the camera reports CPU overload.
		/// </summary>
		public string SpCpuOverload { get => spCpuOverload; set => SetProperty(ref spCpuOverload, value); }
		public string SpActiveMoveTime { get => spActiveMoveTime; set => SetProperty(ref spActiveMoveTime, value); }
		public string SpWarningMessage { get => spWarningMessage; set => SetProperty(ref spWarningMessage, value); }
		public string SpDealMessage { get => spDealMessage; set => SetProperty(ref spDealMessage, value); }
	}


	public class WarningConfigManager
	{
		/// <summary>
		/// Both names begin with a backslash because they are appended directly to
		/// Application.StartupPath.
		/// </summary>
		const string logWarningConfigFile = @"\LogWarningConfig.csv";
		const string logWarningConfigFile_en = @"\LogWarningConfig_en.csv";
		
		/// <summary>
		/// The single shared instance, so rules loaded once by ReadCsv are visible wherever
		/// WarningCheck is passed this manager.
		/// </summary>
		public static WarningConfigManager Instance { get; } = new WarningConfigManager();

		public List<WarningConfig> WarningConf { get; private set; }

		private WarningConfigManager()
		{
			this.WarningConf = new List<WarningConfig>();
		}

		/// <summary>
		/// Each call appends to WarningConf without clearing it, so reading twice adds every rule
		/// again.
		/// </summary>
		public void ReadCsv()
		{
			string path = System.Windows.Forms.Application.StartupPath;//実行ファイルのパス取得
			string tmpfile = logWarningConfigFile;
			if(AllConfig.StartLanguage == (int)AllConfig.LANGUAGE_LIST.English)
			{
				tmpfile = logWarningConfigFile_en;
			}
			try
			{
				// The file is decoded as Shift_JIS, and each line is split on every comma with no
				// quoting, so no field can contain a comma.
				using (var sr = new StreamReader(path + tmpfile, Encoding.GetEncoding("Shift_JIS")))
				{
					// Discards the header row.
					sr.ReadLine();
					while (!sr.EndOfStream)
					{
						string[] values = sr.ReadLine().Split(',');
						// 空行や項目の足りない行は読み飛ばし、以降の行を読み込む
						if (values.Length < 20)
						{
							continue;
						}
						// Rows with 20 or more fields are accepted, and any fields past index 19
						// are ignored.
						WarningConfig warini = new WarningConfig();

						warini.Kind = values[0];
						warini.Hinban = values[1];
						warini.LotKeyword1 = values[2]; 
						warini.LotKeyword2 = values[3];
						warini.LotKeyword3 = values[4];
						warini.LotKeyword4 = values[5];
						warini.Version_apl_Less = values[6];
						warini.Version_1stLoader_Less = values[7];
						warini.Version_uBoot_Less = values[8];
						warini.Version_safe_Less = values[9];
						warini.Version_apl_Over = values[10];
						warini.Version_1stLoader_Over = values[11];
						warini.Version_uBoot_Over = values[12];
						warini.Version_safe_Over = values[13];
						warini.WarningMessage = TextNewLine(values[14]);
						warini.DealMessage = TextNewLine(values[15]);
						warini.SpCpuOverload = values[16];
						warini.SpActiveMoveTime = values[17];
						warini.SpWarningMessage = TextNewLine(values[18]);
						warini.SpDealMessage = TextNewLine(values[19]);
						WarningConf.Add(warini);
					}
				}
			}
			catch (Exception ex)
			{
				// 読み込めなかった場合は警告を判定できないため、そのことを知らせる
				MessageBox.Show(ex.Message, Properties.Resources.MessageBoxView_Error_Title);
			}
		}

		/// <summary>
		/// Turns the two-character sequence backslash-n written in the CSV into a real line break.
		/// For example, the text "Stop\nRestart" in the file becomes two lines. Null becomes "".
		/// </summary>
		private string TextNewLine(string tempMessage)
		{
			if (tempMessage == null)
			{
				return "";
			}
			if (tempMessage.Contains("\\n"))
			{
				tempMessage = tempMessage.Replace("\\n", Environment.NewLine);
			}
			return tempMessage;
		}

		/// <summary>
		/// Returns AllConfig.WINGDINGS_WORD_CHECK if at least one rule fully matches, otherwise "".
		/// Rules are visited in file order, and each full match overwrites Warning and Deal, so the
		/// last matching rule's messages win.
		/// </summary>
		public static string WarningCheck(CameraProductInfo camInfo, WarningConfigManager warInfo)
		{
			string isPatch = "";
			foreach (WarningConfig warconf in warInfo.WarningConf)
			{
				if(ProductNameChaeck(camInfo,warconf) == true)
				{
					if(LotChaeck(camInfo, warconf) == true)
					{
						if(VersionChaeck(camInfo, warconf) == true)
						{
							isPatch = AllConfig.WINGDINGS_WORD_CHECK;
							if (camInfo.AvscInfo.IsCpuOverload)
							{
								camInfo.Warning = warconf.SpWarningMessage;
								camInfo.Deal = warconf.SpDealMessage;
							}
							else
							{
								camInfo.Warning = warconf.WarningMessage;
								camInfo.Deal = warconf.DealMessage;
							}
						}
						else if (isPatch == "")
						{
							camInfo.ProductName.IsDiff = false;
							camInfo.SerialNumber.IsDiff = false;
							camInfo.CamVersion.IsDiff = false;
							camInfo.CamVersion1stLoder.IsDiff = false;
							camInfo.CamVersionUboot.IsDiff = false;
							camInfo.CamVersionSafe.IsDiff = false;
						}
					}
					else if (isPatch == "")
					{
						camInfo.ProductName.IsDiff = false;
					}
				}
			}
			return isPatch;
		}

		/// <summary>
		/// An empty Hinban never matches, so a rule must name a product to apply at all.
		/// </summary>
		static bool ProductNameChaeck(CameraProductInfo camInfo, WarningConfig warconf)
		{
			if (warconf.Hinban != "" && warconf.Hinban == camInfo.OriginalProductName)
			{
				camInfo.ProductName.IsDiff = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true when the rule has no lot keywords, without flagging the serial number.
		/// Otherwise keywords 1–4 are tried in order as prefixes, and the first hit sets the flag.
		/// For example, serial "A12345" matches keyword "A1".
		/// </summary>
		static bool LotChaeck(CameraProductInfo camInfo, WarningConfig warconf)
		{
			string lot = camInfo.SerialNumber.Item;
			if (warconf.LotKeyword1 == "" && warconf.LotKeyword2 == "" && warconf.LotKeyword3 == "" && warconf.LotKeyword4 == "" )
			{
				return true;
			}
			if (warconf.LotKeyword1 != "" && lot.StartsWith(warconf.LotKeyword1))
			{
				camInfo.SerialNumber.IsDiff = true;
				return true;
			}
			if (warconf.LotKeyword2 != "" && lot.StartsWith(warconf.LotKeyword2))
			{
				camInfo.SerialNumber.IsDiff = true;
				return true;
			}
			if (warconf.LotKeyword3 != "" && lot.StartsWith(warconf.LotKeyword3))
			{
				camInfo.SerialNumber.IsDiff = true;
				return true;
			}
			if (warconf.LotKeyword4 != "" && lot.StartsWith(warconf.LotKeyword4))
			{
				camInfo.SerialNumber.IsDiff = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only camera versions that are non-empty and parse as float take part, and each adds one
		/// to chkCnt. The result is true when every such version either has no bounds in the rule
		/// or falls inside them. If no camera version parses, both counts stay 0 and the check
		/// passes.
		/// </summary>
		static bool VersionChaeck(CameraProductInfo camInfo, WarningConfig warconf)
		{
			bool versionChk1stLode = false;
			bool versionChkUboot = false;
			bool versionChkApl = false;
			bool versionChkSafe = false;
			float ver = 0;
			int okCnt = 0;
			int chkCnt = 0;

			// ver is only a TryParse target. Success alone decides whether this version is
			// checked.
			if(camInfo.CamVersion.Item != "" && float.TryParse(camInfo.CamVersion.Item, out ver))
			{
				versionChkApl = true;
				chkCnt = chkCnt + 1;
			}
			if (camInfo.CamVersion1stLoder.Item != "" && float.TryParse(camInfo.CamVersion1stLoder.Item, out ver))
			{
				versionChk1stLode = true;
				chkCnt = chkCnt + 1;
			}
			if (camInfo.CamVersionUboot.Item != "" && float.TryParse(camInfo.CamVersionUboot.Item, out ver))
			{
				versionChkUboot = true;
				chkCnt = chkCnt + 1;
			}
			if (camInfo.CamVersionSafe.Item != "" && float.TryParse(camInfo.CamVersionSafe.Item, out ver))
			{
				versionChkSafe = true;
				chkCnt = chkCnt + 1;
			}

			if (versionChkApl == true)
			{
				if (warconf.Version_apl_Less == "" && warconf.Version_apl_Over == "")
				{
					okCnt = okCnt + 1;
				}
				else
				{
					if(VersionCheckLessOver(camInfo.CamVersion.Item, warconf.Version_apl_Less, warconf.Version_apl_Over) == true)
					{
						camInfo.CamVersion.IsDiff = true;
						okCnt = okCnt + 1;
					}
				}
			}

			if (versionChk1stLode == true)
			{
				if (warconf.Version_1stLoader_Less == "" && warconf.Version_1stLoader_Over == "")
				{
					okCnt = okCnt + 1;
				}
				else
				{
					if (VersionCheckLessOver(camInfo.CamVersion1stLoder.Item, warconf.Version_1stLoader_Less, warconf.Version_1stLoader_Over) == true)
					{
						camInfo.CamVersion1stLoder.IsDiff = true;
						okCnt = okCnt + 1;
					}
				}
			}

			if (versionChkUboot == true)
			{
				if (warconf.Version_uBoot_Less == "" && warconf.Version_uBoot_Over == "")
				{
					okCnt = okCnt + 1;
				}
				else
				{
					if (VersionCheckLessOver(camInfo.CamVersionUboot.Item, warconf.Version_uBoot_Less, warconf.Version_uBoot_Over) == true)
					{
						camInfo.CamVersionUboot.IsDiff = true;
						okCnt = okCnt + 1;
					}
				}
			}

			if (versionChkSafe == true)
			{
				if (warconf.Version_safe_Less == "" && warconf.Version_safe_Over == "")
				{
					okCnt = okCnt + 1;
				}
				else
				{
					if (VersionCheckLessOver(camInfo.CamVersionSafe.Item, warconf.Version_safe_Less, warconf.Version_safe_Over) == true)
					{
						camInfo.CamVersionSafe.IsDiff = true;
						okCnt = okCnt + 1;
					}
				}
			}

			// Example: apl "1.5" parses and the loader version is "". With Over "1.0" and Less
			// "2.0", 1.0 <= 1.5 < 2.0 gives okCnt 1 and chkCnt 1, so the check returns true.
			if (okCnt == chkCnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Over is an inclusive lower bound and Less an exclusive upper bound. A bound that is
		/// empty or does not parse is treated as absent. With both absent the result is false,
		/// though callers skip that case. versionTarget is parsed without TryParse because
		/// VersionChaeck only passes versions that already parsed.
		/// </summary>
		static bool VersionCheckLessOver(string versionTarget, string versionLess, string versionOver)
		{
			bool returnVal = false;
			float val = 0;

			if ( versionLess != "" && float.TryParse(versionLess, out val) )
			{
				if (versionOver != "" && float.TryParse(versionOver, out val))
				{
					if (float.Parse(versionOver) <= float.Parse(versionTarget) && float.Parse(versionTarget) < float.Parse(versionLess))
					{
						returnVal = true;
					}
				}
				else
				{
					// Only Less is usable. For example, target "2.9" with Less "3.0" passes.
					if(float.Parse(versionTarget) < float.Parse(versionLess))
					{
						returnVal = true;
					}
				}
			}
			else
			{
				if(versionOver != "" && float.TryParse(versionOver, out val))
				{
					// Only Over is usable. A target equal to Over passes.
					if (float.Parse(versionOver) <= float.Parse(versionTarget))
					{
						returnVal = true;
					}
				}
			}
			return returnVal;
		}


	}
}
