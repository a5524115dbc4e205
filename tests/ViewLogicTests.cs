/*
 * Tests FilterContentViewModel.FilterValid against the single error-kind boot entry read from
 * AnalysisTests.RebootedCamera. It also tests the static helpers of
 * ConfigTabContentListItemViewModel that build a settings row and compare it with other cameras'
 * values. A row holds one master value and 256 comparison slots. AddConpaireItem fills a slot and
 * DeleteConpaireItem clears one, both by slot number: slot 1 is HikakuItem[0], and slot 0 means
 * the master. Along the way they keep the IsDiff marks and the category's DiffCount in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.ViewModels;
using Xunit;

namespace CameraLogAnalysisAssistTool.Tests
{
    /// <summary>The boot history filter and the settings comparison that the main window's tabs rest on.</summary>
    public class ViewLogicTests
    {
        /// <summary>
        /// Single fails unless the rebooted camera yields exactly one entry of kind error.
        /// </summary>
        private static CameraBootInfo.CameraBootHistory RebootEntry()
        {
            CameraLogData data = AnalysisTests.Read(AnalysisTests.RebootedCamera().Write());
            return data.BootInfo.BootHistory.Single(b => b.ErrorKind == "error");
        }

        [Theory]
        [InlineData("", "", "", "", true)]
        [InlineData("C10", "", "", "", true)]
        [InlineData("C2", "", "", "", false)]
        [InlineData("", "192.0.2.1", "", "", true)]
        [InlineData("", "198.51", "", "", false)]
        [InlineData("", "", "?", "", false)]
        [InlineData("", "", "", "?", false)]
        public void FilterValid_TextKeys(string name, string ip, string factor, string factorDetail, bool expected)
        {
            CameraBootInfo.CameraBootHistory boot = RebootEntry();
            FilterContentViewModel filter = FilterContentViewModel.Create(FilterContentModel.Instance);
            filter.CameraSerialFindKey.Value = name;
            filter.IpAddressFindKey.Value = ip;
            filter.Factor.Value = factor;
            filter.FactorDetail.Value = factorDetail;

            // A window from MinValue to MaxValue with the time flag off leaves the text keys alone
            // to decide.
            Assert.Equal(expected, filter.FilterValid(boot, DateTime.MinValue, DateTime.MaxValue, false));
        }

        [Fact]
        public void FilterValid_FactorKeysMatchTheEntrysFactors()
        {
            CameraBootInfo.CameraBootHistory boot = RebootEntry();
            FilterContentViewModel filter = FilterContentViewModel.Create(FilterContentModel.Instance);
            // The factor and detail of Rule(1) are the ones this reboot entry carries, so using
            // them as keys keeps it.
            filter.Factor.Value = AnalysisTests.Rule(1).Factor;
            filter.FactorDetail.Value = AnalysisTests.Rule(1).FactorDetail;

            Assert.True(filter.FilterValid(boot, DateTime.MinValue, DateTime.MaxValue, false));
        }

        [Fact]
        public void FilterValid_TimeWindowCountsOnlyWhenUsed()
        {
            CameraBootInfo.CameraBootHistory boot = RebootEntry();
            DateTime shown = DateTime.Parse(boot.StartupDate);
            FilterContentViewModel filter = FilterContentViewModel.Create(FilterContentModel.Instance);

            // A window of exactly the shown second still includes the entry, so both ends are
            // inclusive.
            Assert.True(filter.FilterValid(boot, shown, shown, true));
            // A window starting one second later, or ending one second earlier, excludes it.
            Assert.False(filter.FilterValid(boot, shown.AddSeconds(1), shown.AddDays(1), true));
            Assert.False(filter.FilterValid(boot, shown.AddDays(-1), shown.AddSeconds(-1), true));
            // With the flag off, the same window that excluded the entry is ignored.
            Assert.True(filter.FilterValid(boot, shown.AddSeconds(1), shown.AddDays(1), false));
        }

        /// <summary>
        /// Index 1 picks the second category, Image, with the given value; 256 is the number of
        /// comparison slots.
        /// </summary>
        private static ConfigTabContentListItemViewModel MasterRow(string value)
        {
            var categories = new List<string> { "Network", "Image" };
            var subCategories = new List<string> { "IP", "Brightness" };
            var values = new List<string> { "x", value };
            return ConfigTabContentListItemViewModel.Create(
                ConfigTabContentListItemViewModel.MakeMasterItem(categories, subCategories, values, 1, 256));
        }

        [Fact]
        public void MakeMasterItem_TakesTheSelectedRowWithEmptyComparisons()
        {
            ConfigTabContentListItemViewModel row = MasterRow("5");

            Assert.Equal("Image", row.Content.Value.Item);
            Assert.Equal("Brightness", row.SubContent.Value.Item);
            Assert.Equal("5", row.MasterItem.Value.Item);
            // All 256 slots exist from the start, and none is marked until a comparison is added.
            Assert.Equal(256, row.HikakuItem.Value.Count);
            Assert.False(row.MasterItem.Value.IsDiff);
        }

        [Fact]
        public void AddConpaireItem_MarksAndCountsOnlyDifferingValues()
        {
            ConfigTabContentListItemViewModel row = MasterRow("5");

            // Slot 1 lands in HikakuItem[0]; a value equal to the master marks nothing.
            ConfigTabContentListItemViewModel.AddConpaireItem(row, 1, "5");
            Assert.False(row.HikakuItem.Value[0].IsDiff);
            Assert.False(row.MasterItem.Value.IsDiff);
            Assert.Equal(0, row.Content.Value.DiffCount);

            // Both 7 and 8 differ from the master's 5, so each marks its slot, the master and the
            // sub content, and DiffCount reaches 2.
            ConfigTabContentListItemViewModel.AddConpaireItem(row, 2, "7");
            ConfigTabContentListItemViewModel.AddConpaireItem(row, 3, "8");
            Assert.Equal("7", row.HikakuItem.Value[1].Item);
            Assert.True(row.HikakuItem.Value[1].IsDiff);
            Assert.True(row.MasterItem.Value.IsDiff);
            Assert.True(row.SubContent.Value.IsDiff);
            Assert.Equal(2, row.Content.Value.DiffCount);

            // a new value in a filled slot takes the place of the old one's count
            ConfigTabContentListItemViewModel.AddConpaireItem(row, 2, "9");
            // Here 9 replaces 7, which also differed, so the count stays at 2.
            Assert.Equal(2, row.Content.Value.DiffCount);
            // A 5 equals the master, so the slot loses its mark and the count falls to 1.
            ConfigTabContentListItemViewModel.AddConpaireItem(row, 2, "5");
            Assert.False(row.HikakuItem.Value[1].IsDiff);
            Assert.Equal(1, row.Content.Value.DiffCount);
        }

        [Fact]
        public void DeleteConpaireItem_OfAComparisonUndoesItsCount_OfTheMasterClearsAllMarks()
        {
            ConfigTabContentListItemViewModel row = MasterRow("5");
            ConfigTabContentListItemViewModel.AddConpaireItem(row, 1, "7");
            ConfigTabContentListItemViewModel.AddConpaireItem(row, 2, "8");

            ConfigTabContentListItemViewModel.DeleteConpaireItem(row, 3); // an empty slot counts nothing
            Assert.Equal(2, row.Content.Value.DiffCount);
            // Clearing slot 1 nulls its item and removes its count, but the master stays marked
            // while slot 2 still differs.
            ConfigTabContentListItemViewModel.DeleteConpaireItem(row, 1);
            Assert.Null(row.HikakuItem.Value[0].Item);
            Assert.Equal(1, row.Content.Value.DiffCount);
            Assert.True(row.MasterItem.Value.IsDiff);

            // With no differing slot left, the master's mark clears.
            ConfigTabContentListItemViewModel.DeleteConpaireItem(row, 2);
            Assert.Equal(0, row.Content.Value.DiffCount);
            Assert.False(row.MasterItem.Value.IsDiff);

            ConfigTabContentListItemViewModel.AddConpaireItem(row, 1, "7");
            // Deleting slot 0 empties the master's item, zeroes DiffCount and clears every mark,
            // even though slot 1 holds a differing 7.
            ConfigTabContentListItemViewModel.DeleteConpaireItem(row, 0);
            Assert.Equal("", row.MasterItem.Value.Item);
            Assert.Equal(0, row.Content.Value.DiffCount);
            Assert.False(row.MasterItem.Value.IsDiff);
            Assert.False(row.HikakuItem.Value[0].IsDiff);
        }
    }
}
