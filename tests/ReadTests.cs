/*
 * Reads archives built at run time through CameraLogManager.Instance.Read, which reports through
 * two ref strings, result and message. The tests check the product data it extracts, the error it
 * gives when no camera log is found, and the notice it gives for a boot history without boot
 * lines. The assembly attribute turns off parallel test runs, so tests that share singletons such
 * as CameraLogManager.Instance and the resource culture never run at once.
 */
using System.IO;
using System.Linq;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CameraLogAnalysisAssistTool.Tests
{
    public class ReadTests
    {
        [Fact]
        public void Read_ArchiveGivesTheCamerasProductData()
        {
            CameraProductInfo info = AnalysisTests.Read(TestArchive.Camera().Write()).ProductInfo;

            Assert.Equal("C1000", info.ProductName.Item);
            Assert.Equal("192.0.2.10", info.IpAddress);
            Assert.Equal("2020/05", info.ProductDate.Item);
            Assert.Equal("10%/14.5%", info.CamCpu.CpuLoadData);
            // BootCount is the number of boot lines, two here, not the header's boot counter of
            // 42.
            Assert.Equal("2", info.BootCount);
            Assert.Equal("2.50", info.CamVersion.Item);
        }

        [Theory]
        [InlineData(false)] // no such file
        [InlineData(true)]  // an archive without tmp/product.info
        public void Read_NoCameraLogIsAnError(bool archiveWithoutProductInfo)
        {
            // The folder is new and empty, so without the flag no file exists at this path.
            string path = Path.Combine(TestArchive.NewFolder(), "missing.tgz");
            if (archiveWithoutProductInfo)
            {
                TestArchive archive = TestArchive.Camera();
                archive.ProductInfo = null;
                archive.WriteTo(path);
            }
            string result = "", message = "";

            CameraLogManager.Instance.Read(path, ref result, ref message);

            // Both cases, a missing file and an archive without product.info, give the same result
            // and the unsupported-file message.
            Assert.Equal("error", result);
            Assert.Equal(Resources.Message_Unsupported, message);
        }

        [Theory]
        [InlineData(null)]                               // no boothist file
        [InlineData("boot history\nboot counter: 42\n")] // only the first two lines
        public void Read_WithoutBootLines_SaysBoothistIsEmpty(string bootHist)
        {
            TestArchive archive = TestArchive.Camera();
            archive.Logs.Remove("log/boothist");
            if (bootHist != null)
            {
                archive.Logs["log/boothist"] = bootHist;
            }
            string path = archive.Write();
            string result = "", message = "";

            CameraLogManager.Instance.Read(path, ref result, ref message);

            // Missing boot lines are not fatal: the result is sucsess, the message carries the
            // empty-boothist notice, and BootCount is 0 even when the header says 42.
            Assert.Equal("sucsess", result);
            Assert.Equal("boothist" + Resources.Message_IsEmpty, message);
            // The data is looked up by path because the shared manager also holds entries from
            // earlier reads.
            Assert.Equal("0", CameraLogManager.Instance.CameraLogData.Single(d => d.FilePath == path).ProductInfo.BootCount);
        }
    }
}
