using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CameraLogAnalysisAssistTool.Models;
using CameraLogAnalysisAssistTool.Notifications;
using CameraLogAnalysisAssistTool.Properties;
using CameraLogAnalysisAssistTool.ViewModels;
using Xunit;

namespace CameraLogAnalysisAssistTool.Tests
{
    /// <summary>The popups' view models, handed their notification as the popup action does.</summary>
    public class PopupTests
    {
        /// <summary>
        /// Builds the product view model from a read camera's product info and archive path, the
        /// input that both the product popup and the raw data popup take.
        /// </summary>
        private static CameraProductInfoViewModel Product(CameraLogData data)
        {
            return CameraProductInfoViewModel.Create(data.ProductInfo, data.FilePath);
        }

        [Fact]
        public void ReportProduct_ShowsTheCamerasValuesCpuLinesAndWarning()
        {
            CameraLogData data = AnalysisTests.Read(TestArchive.Camera().Write());
            var viewModel = new ReportProductViewModel
            {
                Notification = new ReportProductNotification { Title = "C1000", ReportProductInfo = Product(data) },
            };

            viewModel.LoadedExecute();

            // Row 0 of the product report is the product name row.
            ReportMasterViewModel name = viewModel.ReportProductInfo[0];
            Assert.Equal("C1000", name.ItemData.Value);
            Assert.True(name.IsItem.Value); // the warning rule matched the model
            Assert.Contains(viewModel.ReportProductInfo, r => r.ItemData.Value == "192.0.2.10");
            Assert.Contains(viewModel.ReportProductInfo, r => r.ItemData.Value == "10%/14.5%");
            // The first two CPU rows are skipped, so every row after them must equal
            // CamCpu.LogInfo, in the same order.
            Assert.Equal(data.ProductInfo.CamCpu.LogInfo, viewModel.ReportCpuInfo.Skip(2).Select(r => r.ItemData.Value));
            // Single also asserts that exactly one warning rule is loaded; its warning and remedy
            // texts must appear in the popup.
            WarningConfig rule = WarningConfigManager.Instance.WarningConf.Single();
            Assert.Equal(rule.WarningMessage, viewModel.WarningData.Value);
            Assert.Equal(rule.DealMessage, viewModel.DealData.Value);
        }

        [Fact]
        public void ReportLinkUpDown_ShowsTheEventAndTheRulesTexts()
        {
            TestArchive archive = TestArchive.Camera();
            // One NetCtl line with a link-down message makes the read produce a boot history entry
            // of kind linkupDown, which Single requires to be unique.
            archive.Logs["log/pf_NetCtl.log.0"] = TestArchive.Line(new DateTime(2022, 7, 5, 10, 0, 0), "NetCtl", "eth0: link down");
            CameraBootInfo.CameraBootHistory link = AnalysisTests.Read(archive.Write()).BootInfo.BootHistory.Single(b => b.ErrorKind == "linkupDown");
            var viewModel = new RepotLinkUpDownViewModel
            {
                Notification = new RepotLinkUpDownNotification { CamHist = CameraBootHistoryViewModel.Create(link) },
            };

            viewModel.LoadedExecute();

            // The rows are the start date, the source file pattern and the raw UTC line, in that
            // order.
            Assert.Equal(new[] { link.StartupDate, "pf_NetCtl.log*", link.OriginalDataUtc }, viewModel.LinkUpDownInfo.Select(r => r.ItemData.Value));
            Assert.EndsWith("eth0: link down", link.OriginalDataUtc);
            // The opinion and coping texts must come from AnalysisTests.Rule(0).
            Assert.Equal(AnalysisTests.Rule(0).Opinion, viewModel.ViewData.Value);
            Assert.Equal(AnalysisTests.Rule(0).Coping, viewModel.DealData.Value);
            Assert.Equal("C1000", viewModel.ReportBootInfo[0].ItemData.Value);
        }

        [Fact]
        public void RawData_ShowsOneLinePerRawLogLineInOrder()
        {
            CameraLogData data = AnalysisTests.Read(AnalysisTests.RebootedCamera().Write());
            var viewModel = new RawDataViewModel
            {
                Notification = new RawDataNotification { RawDataList = Product(data).RawDataList.Value },
            };

            viewModel.LoadedExecute();

            // The text is split on Environment.NewLine, and RemoveEmptyEntries drops empty pieces
            // such as one after a final newline, so each remaining piece is one raw line.
            string[] lines = viewModel.rawData.Value.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(4, lines.Length);
            // Order matters: the lines must match each LogData of RawDataList in sequence, here
            // running from the watchdog reboot line to the pflog open line.
            Assert.Equal(data.ProductInfo.RawDataList.Select(r => r.LogData), lines);
            Assert.EndsWith("watchdog timeout, reboot", lines[0]);
            Assert.EndsWith("pflog open", lines[3]);
        }

        /// <summary>
        /// Builds a progress view model whose notification carries the work and a gauge maximum of
        /// 3, with FinishInteraction setting finished so the test thread can wait on it.
        /// </summary>
        private static ProgressWindowViewModel Progress(DoWorkEventHandler work, ManualResetEventSlim finished)
        {
            return new ProgressWindowViewModel
            {
                Notification = new ProgressWindowNotification { DoWork = work, ProgressMaxGage = 3 },
                FinishInteraction = finished.Set,
            };
        }

        [Fact]
        public void Progress_RunsTheWorkReportsProgressAndFinishes()
        {
            var finished = new ManualResetEventSlim();
            var progress = new ConcurrentQueue<int>();
            // The work reports 1, 2 and 3 through the BackgroundWorker passed in as sender.
            ProgressWindowViewModel viewModel = Progress((sender, e) =>
            {
                for (int i = 1; i <= 3; i++)
                {
                    ((BackgroundWorker)sender).ReportProgress(i);
                }
            }, finished);
            // A concurrent queue is used because progress values can arrive off the test thread.
            viewModel.ProgressCountUp.Subscribe(progress.Enqueue);

            viewModel.LoadedCommand.Execute();

            // Waiting at most ten seconds turns a run that never finishes into a failed test
            // rather than a hang.
            Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(3, viewModel.ProgressMaxGage.Value);
            // The final report may land after the finish signal, so the queue is polled for up to
            // five seconds before the assertion.
            SpinWait.SpinUntil(() => progress.Contains(3), TimeSpan.FromSeconds(5));
            Assert.Contains(3, progress);
        }

        [Fact]
        public void Progress_AWorkThatFails_HandsTheErrorToTheCaller()
        {
            var finished = new ManualResetEventSlim();
            // The work throws on the worker thread, and the view model must hand that exception to
            // the caller through the notification's Error.
            ProgressWindowViewModel viewModel = Progress((sender, e) => throw new InvalidOperationException("read failed"), finished);

            viewModel.LoadedCommand.Execute();

            Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal("read failed", ((ProgressWindowNotification)viewModel.Notification).Error.Message);
        }

        [Fact]
        public void Progress_CancelStopsTheWorker()
        {
            var finished = new ManualResetEventSlim();
            var started = new ManualResetEventSlim();
            bool cancelled = false;
            // The work signals started, then polls CancellationPending every 10 ms and, once it is
            // set, marks the run as cancelled.
            ProgressWindowViewModel viewModel = Progress((sender, e) =>
            {
                var worker = (BackgroundWorker)sender;
                started.Set();
                while (!worker.CancellationPending)
                {
                    Thread.Sleep(10);
                }
                cancelled = e.Cancel = true;
            }, finished);
            viewModel.LoadedCommand.Execute();
            // Cancel is sent only after the worker is running, so CancellationPending is set on a
            // live worker.
            Assert.True(started.Wait(TimeSpan.FromSeconds(10)));

            viewModel.CancelCommand.Execute();

            // Right after cancel, before the worker has finished, the message shows the cancel
            // text and the cancel button is disabled.
            Assert.Equal(Resources.ProgressView_Message_Cancel, viewModel.Message.Value);
            Assert.False(viewModel.IsCancelButtonActive.Value);
            Assert.True(finished.Wait(TimeSpan.FromSeconds(10)));
            Assert.True(cancelled);
        }
    }
}
