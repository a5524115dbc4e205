/*
 * Runs the camera log reader end to end: each test builds a camera archive with TestArchive,
 * writes it out, reads it through the CameraLogManager singleton and checks what comes out.
 * Expected causes are taken from the loaded keyword rules by level through Rule, so the tests
 * follow whatever factor text the shipped rule file holds. The keyword list, the manager's loaded
 * data and its TimeZone are process-wide state, so tests that change the rules, the rule file or
 * the zone undo the change in a finally block. Boots are looked up by their UTC time string,
 * leaving out link up/down entries that share the same history list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Properties;
using Xunit;

namespace CameraLogAnalysisAssistTool.Tests
{
    /// <summary>Reboot causes, link events, warnings and the other read rules, with the rule files as shipped.</summary>
    public class AnalysisTests
    {
        /// <summary>
        /// Every line RebootedCamera writes is timed from this instant, the start of the boot the
        /// tests inspect.
        /// </summary>
        private static readonly DateTime Reboot = new DateTime(2022, 7, 10, 9, 0, 0);

        /// <summary>
        /// Takes the first loaded rule whose ErrorLevel text equals the level, so a rule appended
        /// later at the same level, as in the two-rule test, does not change what Rule returns.
        /// </summary>
        internal static LogErrorKeyword Rule(int level)
        {
            return LogErrorKeywordManager.Instance.ErrorKeyword.First(k => k.ErrorLevel == level.ToString());
        }

        /// <summary>
        /// Demands the result text "sucsess", which a first read of a path gives; a second read of
        /// the same path gives "normal", so the overwrite test calls the manager directly. Single
        /// fails if the path is loaded twice.
        /// </summary>
        internal static CameraLogData Read(string path)
        {
            string result = "", message = "";
            CameraLogManager.Instance.Read(path, ref result, ref message);
            Assert.Equal("sucsess", result);
            return CameraLogManager.Instance.CameraLogData.Single(d => d.FilePath == path);
        }

        /// <summary>
        /// Formats the time as the manager's UTC string, e.g. 09:00 on 10 July 2022 gives
        /// "2022.07.10 09:00:00", and skips linkupDown entries, which sit in the same BootHistory
        /// list.
        /// </summary>
        private static CameraBootInfo.CameraBootHistory BootAt(CameraLogData data, DateTime time)
        {
            string utc = time.ToString("yyyy.MM.dd HH:mm:ss");
            return data.BootInfo.BootHistory.Single(b => b.UtcDate == utc && b.ErrorKind != "linkupDown");
        }

        /// <summary>A camera whose second boot follows a watchdog line, with a pflog open line after it.</summary>
        internal static TestArchive RebootedCamera()
        {
            TestArchive archive = TestArchive.Camera();
            archive.Logs["log/pf_pfjbc.log.0"] =
                TestArchive.Line(Reboot.AddSeconds(-90), "pfjbc", "watchdog timeout, reboot") +
                TestArchive.Line(Reboot.AddSeconds(-85), "pfjbc", "shutdown start") +
                TestArchive.Line(Reboot.AddSeconds(-70), "pfjbc", "power off") +
                TestArchive.Line(Reboot.AddSeconds(-10), "pfjbc", "pflog open");
            return archive;
        }

        [Fact]
        public void RebootAfterALevel1Line_GetsItsFactorRelatedLinesAndLastPowerOff()
        {
            CameraLogData data = Read(RebootedCamera().Write());

            CameraBootInfo.CameraBootHistory boot = BootAt(data, Reboot);
            Assert.Equal("error", boot.ErrorKind);
            Assert.Equal("1", boot.ErrorLevel);
            Assert.Equal(Rule(1).Factor, boot.Factor.Self);
            Assert.Equal(Rule(1).FactorDetail, boot.FactorDetail.Main);
            Assert.Equal("pf_pfjbc.log.0", boot.RebootFileName.Self);
            Assert.Equal("ü", data.ProductInfo.ErrorIdent);
            // the matching line and the one 5 s later; the line 20 s later is left out
            Assert.Equal(new[] { true, false }, boot.ReportContent.LogListUTC.Values.ToArray());
            Assert.StartsWith("2022.07.10 08:58:30.000000 pfjbc     watchdog", boot.ReportContent.LogListUTC.Keys.First());
            // The power off line at -70 s gives this time; the later pflog open line at -10 s does
            // not.
            Assert.Equal("2022.07.10 08:58:50", boot.ReportContent.OldSystemOffTimeUTC);
            // All the added lines fall after the earlier boot of 3 July, which therefore stays
            // noError.
            Assert.Equal("noError", BootAt(data, new DateTime(2022, 7, 3, 8, 24, 1)).ErrorKind);
        }

        [Fact]
        public void RebootAfterALevel2Line_FillsTheCgiSide()
        {
            TestArchive archive = TestArchive.Camera();
            // A level 2 match fills Factor.Cgi and LogListUTCCGI and leaves Factor.Self empty, yet
            // still makes the boot an error.
            archive.Logs["log/pf_httpd.log.0"] = TestArchive.Line(Reboot.AddSeconds(-60), "httpd", "reboot.cgi requested");

            CameraBootInfo.CameraBootHistory boot = BootAt(Read(archive.Write()), Reboot);

            Assert.Equal("error", boot.ErrorKind);
            Assert.Equal(Rule(2).Factor, boot.Factor.Cgi);
            Assert.Equal("", boot.Factor.Self);
            Assert.Single(boot.ReportContent.LogListUTCCGI);
        }

        [Fact]
        public void TwoLevel1RulesMatchingOneLine_TheLaterOneGivesTheCause()
        {
            List<LogErrorKeyword> rules = LogErrorKeywordManager.Instance.ErrorKeyword;
            // Appended to the shared singleton list, so finally removes it again or later tests
            // would see it; its ErrorWord1 hits the same watchdog line as the shipped level 1
            // rule.
            rules.Add(new LogErrorKeyword { ErrorLevel = "1", ErrorWord1 = "watchdog", Factor = "watchdog only" });
            try
            {
                CameraBootInfo.CameraBootHistory boot = BootAt(Read(RebootedCamera().Write()), Reboot);

                Assert.Equal("error", boot.ErrorKind);
                // The added rule, read after the shipped one, supplies the cause, while the line
                // is still listed once with its follower.
                Assert.Equal("watchdog only", boot.Factor.Self);
                Assert.Equal(new[] { true, false }, boot.ReportContent.LogListUTC.Values.ToArray());
            }
            finally
            {
                rules.RemoveAt(rules.Count - 1);
            }
        }

        [Fact]
        public void RuleFileWithABlankLine_StillGivesTheRulesAfterIt()
        {
            List<LogErrorKeyword> rules = LogErrorKeywordManager.Instance.ErrorKeyword;
            Read(TestArchive.Camera().Write()); // the shipped rules are in place and read
            // The test expects ReadCsv to append to this same list, so the rules it reads are the
            // entries past this count.
            int before = rules.Count;
            string file = Path.Combine(System.Windows.Forms.Application.StartupPath, "LogErrorKeyword.csv");
            byte[] shipped = File.ReadAllBytes(file);
            Encoding shiftJis = Encoding.GetEncoding("Shift_JIS");
            // RemoveEmptyEntries drops any blank lines already there, so the only blank line in
            // the rewritten file is the one inserted at index 2, after the first two lines.
            List<string> lines = shiftJis.GetString(shipped).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            lines.Insert(2, "");
            File.WriteAllLines(file, lines, shiftJis);
            try
            {
                LogErrorKeywordManager.Instance.ReadCsv();

                // Three rules at levels 0, 1 and 2 show that reading did not stop at the blank
                // line.
                Assert.Equal(new[] { "0", "1", "2" }, rules.Skip(before).Select(r => r.ErrorLevel));
            }
            finally
            {
                // Restores both the list and the file bytes, so the shipped rules are back for any
                // later read.
                rules.RemoveRange(before, rules.Count - before);
                File.WriteAllBytes(file, shipped);
            }
        }

        [Fact]
        public void SortedLogPresent_IsUsedInsteadOfThePfjbcAndHttpdFiles()
        {
            TestArchive archive = TestArchive.Camera();
            // in the ignored pfjbc file only
            archive.Logs["log/pf_pfjbc.log.0"] = TestArchive.Line(new DateTime(2022, 7, 3, 8, 23, 0), "pfjbc", "watchdog timeout, reboot");
            string sorted =
                TestArchive.Line(Reboot.AddSeconds(-60), "httpd", "reboot.cgi requested") +
                TestArchive.Line(Reboot.AddSeconds(-30), "pfjbc", "watchdog timeout, reboot");
            // Gzip-compressed; its two lines give the CGI cause at -60 s and the reboot cause at
            // -30 s of the 10 July boot.
            archive.Binary["log/PFLOG_SORT.log.gz"] = TestArchive.Gzip(sorted);

            CameraLogData data = Read(archive.Write());

            // The pfjbc file's watchdog line, just over a minute before the 3 July boot, is
            // ignored because the sorted log is present, so that boot stays noError.
            Assert.Equal("noError", BootAt(data, new DateTime(2022, 7, 3, 8, 24, 1)).ErrorKind);
            CameraBootInfo.CameraBootHistory boot = BootAt(data, Reboot);
            // a CGI cause followed by a reboot cause before the same boot keeps both
            Assert.Equal(Rule(2).Factor, boot.Factor.Cgi);
            Assert.Equal(Rule(1).Factor, boot.Factor.Self);
            // The file name is shown without the .gz ending, and RawDataList holds two entries,
            // matching the sorted log's two lines.
            Assert.Equal("PFLOG_SORT.log", boot.RebootFileName.Self);
            Assert.Equal(2, data.ProductInfo.RawDataList.Count);
        }

        [Fact]
        public void Level0LinesInNetCtl_AddLinkEntriesWithinTheCamerasLifetime()
        {
            TestArchive archive = TestArchive.Camera();
            // The 2019 line lies before the camera's lifetime and the line a year from now after
            // it, so both are dropped; dhcp renew is expected to match no level 0 rule, leaving
            // two link entries.
            archive.Logs["log/pf_NetCtl.log.0"] =
                TestArchive.Line(new DateTime(2019, 1, 1), "NetCtl", "eth0: link down") +
                TestArchive.Line(new DateTime(2022, 7, 5, 10, 0, 0), "NetCtl", "eth0: link down") +
                TestArchive.Line(new DateTime(2022, 7, 5, 10, 0, 5), "NetCtl", "eth0: link up") +
                TestArchive.Line(new DateTime(2022, 7, 5, 10, 0, 6), "NetCtl", "dhcp renew") +
                TestArchive.Line(DateTime.Now.AddYears(1), "NetCtl", "eth0: link up");

            CameraLogData data = Read(archive.Write());

            var links = data.BootInfo.BootHistory.Where(b => b.ErrorKind == "linkupDown").ToList();
            Assert.Equal(new[] { "2022.07.05 10:00:00", "2022.07.05 10:00:05" }, links.Select(l => l.UtcDate));
            Assert.Equal(Rule(0).Factor, links[0].Factor.Main);
            Assert.Equal("pf_NetCtl.log*", links[0].RebootFileName.Main);
            Assert.Equal("ü", data.ProductInfo.LinkIdent);
            // BootCount is still "2" although the two link entries were added to BootHistory.
            Assert.Equal("2", data.ProductInfo.BootCount);
        }

        [Theory]
        [InlineData("TEA12345", "2.50AB", true)]   // model, lot and version bound match
        [InlineData("UAA12345", "2.50AB", false)]  // lot misses
        [InlineData("TEA12345", "3.10AB", false)]  // version is past the bound
        public void WarningRule_MarksOnlyMatchingCameras(string serial, string application, bool warned)
        {
            // Only the serial and the Application version vary; Single requires the shipped
            // warning file to hold exactly one rule.
            TestArchive archive = TestArchive.Camera(serial: serial);
            archive.ProductInfo = archive.ProductInfo.Replace("Application = 2.50AB", "Application = " + application);
            WarningConfig rule = WarningConfigManager.Instance.WarningConf.Single();

            CameraProductInfo info = Read(archive.Write()).ProductInfo;

            // The three fields are either all filled from the rule or all left empty.
            Assert.Equal(warned ? "ü" : "", info.WarningIdent);
            Assert.Equal(warned ? rule.WarningMessage : "", info.Warning);
            Assert.Equal(warned ? rule.DealMessage : "", info.Deal);
        }

        [Fact]
        public void Folder_WithSettingsFiles_FillsTheConfigData()
        {
            // A folder read expects the camera archive under Logs and a tab-separated setting.csv
            // under Settings/ViewingData.
            string folder = Path.Combine(TestArchive.NewFolder(), "camfolder");
            Directory.CreateDirectory(Path.Combine(folder, "Logs"));
            Directory.CreateDirectory(Path.Combine(folder, "Settings", "ViewingData"));
            TestArchive.Camera().WriteTo(Path.Combine(folder, "Logs", "camfolder.tgz"));
            File.WriteAllText(Path.Combine(folder, "Settings", "ViewingData", "setting.csv"),
                "Network\tIP\t192.0.2.10\nImage\tBrightness\t5\n");

            // Each setting line splits into category, sub category and value, kept in file order
            // in three parallel lists.
            CameraConfigTabData config = Read(folder).ProductInfo.CamConfData;

            Assert.Equal("ü", config.ConfigFileFlg);
            Assert.Equal(new[] { "Network", "Image" }, config.CategoryList);
            Assert.Equal(new[] { "IP", "Brightness" }, config.SubCategoryList);
            Assert.Equal(new[] { "192.0.2.10", "5" }, config.MainItem);
        }

        [Fact]
        public void ReadingTheSamePathTwice_OverwritesTheEntry()
        {
            string path = TestArchive.Camera().Write();
            Read(path);
            string result = "", message = "";

            // A second read of a loaded path replaces its entry and reports "normal" with the
            // overwrite message instead of adding another entry.
            CameraLogManager.Instance.Read(path, ref result, ref message);

            Assert.Equal("normal", result);
            Assert.Equal(Resources.Message_SuccessOverwrite, message);
            Assert.Single(CameraLogManager.Instance.CameraLogData, d => d.FilePath == path);
        }

        [Fact]
        public void ChangeTimeZone_MovesEveryShownTimeByTheZonesOffset()
        {
            CameraLogData data = Read(RebootedCamera().Write());
            // TimeZone is an index into this system list; the first zone whose base offset differs
            // from the current one is chosen so the shift is visible.
            var zones = TimeZoneInfo.GetSystemTimeZones();
            int before = CameraLogManager.Instance.TimeZone;
            int index = Enumerable.Range(0, zones.Count).First(i => zones[i].BaseUtcOffset != zones[before].BaseUtcOffset);
            TimeSpan offset = zones[index].BaseUtcOffset;
            // Adds BaseUtcOffset with no daylight saving change, e.g. an offset of +9 h turns
            // 2022.07.10 08:58:50 into 2022.07.10 17:58:50.
            Func<string, string> shifted = utc =>
                (DateTime.ParseExact(utc, "yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture) + offset).ToString("yyyy.MM.dd HH:mm:ss");
            try
            {
                CameraLogManager.Instance.TimeZone = index;
                // ChangeTimeZone works on the loaded data through the singleton, so the data read
                // above is updated in place.
                CameraLogManager.Instance.ChangeTimeZone();

                foreach (var boot in data.BootInfo.BootHistory)
                {
                    Assert.Equal(shifted(boot.UtcDate), boot.StartupDate);
                }
                ReportContentList report = BootAt(data, Reboot).ReportContent;
                Assert.Equal(shifted("2022.07.10 08:58:50"), report.OldSystemOffTime);
                Assert.StartsWith(shifted("2022.07.10 08:58:30"), report.LogList.Keys.First());
            }
            finally
            {
                // Puts back the original index and reapplies it, since the shown times of all
                // loaded data would otherwise stay shifted.
                CameraLogManager.Instance.TimeZone = before;
                CameraLogManager.Instance.ChangeTimeZone();
            }
        }
    }
}
