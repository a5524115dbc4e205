using System.IO;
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
            Assert.Equal("2", info.BootCount);
            Assert.Equal("2.50", info.CamVersion.Item);
        }

        [Fact]
        public void Read_MissingPathIsAnError()
        {
            string path = Path.Combine(TestArchive.NewFolder(), "missing.tgz");
            string result = "", message = "";

            CameraLogManager.Instance.Read(path, ref result, ref message);

            Assert.Equal("error", result);
            Assert.Equal(Resources.Message_Unsupported, message);
        }
    }
}
