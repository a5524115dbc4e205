// Builds camera log archives at run time in the layout CameraLogManager.Read expects:
// NAME.tgz holding tmp/product.info and mnt/log/pflog.tgz, the inner one holding log/...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace CameraLogAnalysisAssistTool.Tests
{
    internal class TestArchive
    {
        /// <summary>
        /// The program reads its rule files from Application.StartupPath, which under the test host is
        /// the host's folder, not this output folder: put the shipped files there, as they lie beside
        /// the exe, before the first read.
        /// </summary>
        static TestArchive()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string to = System.Windows.Forms.Application.StartupPath;
            if (Path.GetFullPath(from) != Path.GetFullPath(to))
            {
                foreach (string csv in Directory.GetFiles(from, "Log*.csv"))
                {
                    File.Copy(csv, Path.Combine(to, Path.GetFileName(csv)), true);
                }
            }
        }

        /// <summary>Files of the inner pflog.tgz, by their path below it (log/boothist, ...).</summary>
        public Dictionary<string, string> Logs { get; } = new Dictionary<string, string>();

        /// <summary>Binary files of the inner pflog.tgz, such as log/PFLOG_SORT.log.gz.</summary>
        public Dictionary<string, byte[]> Binary { get; } = new Dictionary<string, byte[]>();

        public string ProductInfo { get; set; }

        /// <summary>A camera with product.info, two boots, the CPU and IP files and no other log.</summary>
        public static TestArchive Camera(string productName = "XX-C1000", string serial = "TEA12345")
        {
            var archive = new TestArchive
            {
                ProductInfo = string.Join("\n",
                    "PRODUCTNAME = " + productName,
                    "SERIALNUMBER = " + serial,
                    "MACADDRESS = 00:80:45:01:02:03",
                    "** Firmware Version(Current) **",
                    "Application = 2.50AB",
                    "1st Loader = 1.10",
                    "u-boot = 1.20",
                    "Safe = 1.30",
                    "** Firmware Version(Previous) **",
                    "Application = 2.40AB",
                    "1st Loader = 1.00",
                    "u-boot = 1.00",
                    "Safe = 1.00",
                    ""),
            };
            archive.Logs["log/boothist"] = BootHist(new DateTime(2022, 7, 3, 8, 24, 1), new DateTime(2022, 7, 10, 9, 0, 0));
            archive.Logs["log/sys/top_b_n2_d1"] =
                "CPU:  5.0% usr  3.0% sys  0.0% nic 90.0% idle  0.0% io\n" +
                "Load average: 0.10 0.20 0.30\n" +
                "CPU: 10.0% usr  4.5% sys  0.0% nic 85.5% idle  0.0% io\n";
            archive.Logs["log/sys/ifconfig_a"] =
                "eth0      Link encap:Ethernet  HWaddr 00:80:45:01:02:03\n" +
                "          inet addr:192.0.2.10  Bcast:192.0.2.255  Mask:255.255.255.0\n";
            return archive;
        }

        /// <summary>A boothist file: header, boot counter, history limit, then one boot a line.</summary>
        public static string BootHist(params DateTime[] boots)
        {
            var sb = new StringBuilder("boot history\nboot counter: 42\nhistory limit:64 .\n");
            for (int i = 0; i < boots.Length; i++)
            {
                DateTime b = boots[i];
                sb.Append((i + 1).ToString().PadLeft(3)).Append(' ')
                  .Append(b.ToString("ddd MMM ", CultureInfo.InvariantCulture))
                  .Append(b.Day.ToString().PadLeft(2)).Append(' ')
                  .Append(b.ToString("HH:mm:ss yyyy", CultureInfo.InvariantCulture))
                  .Append(" power on\n");
            }
            return sb.ToString();
        }

        /// <summary>A log line: time stamp, a space, the 9-character source field, a space, the message.</summary>
        public static string Line(DateTime time, string source, string message)
        {
            return time.ToString("yyyy.MM.dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + " " + source.PadRight(9).Substring(0, 9) + " " + message + "\n";
        }

        /// <summary>Writes NAME.tgz into a new folder and returns its path.</summary>
        public string Write(string name = "camera")
        {
            string dir = NewFolder();
            string path = Path.Combine(dir, name + ".tgz");
            WriteTo(path);
            return path;
        }

        public void WriteTo(string path)
        {
            var inner = new Dictionary<string, byte[]>(Binary);
            foreach (var log in Logs)
            {
                inner[log.Key] = Encoding.UTF8.GetBytes(log.Value);
            }
            var outer = new Dictionary<string, byte[]> { ["mnt/log/pflog.tgz"] = Tgz(inner) };
            if (ProductInfo != null)
            {
                outer["tmp/product.info"] = Encoding.UTF8.GetBytes(ProductInfo);
            }
            File.WriteAllBytes(path, Tgz(outer));
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "clat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static byte[] Gzip(string text)
        {
            using (var memory = new MemoryStream())
            {
                using (var gzip = new GZipOutputStream(memory))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return memory.ToArray();
            }
        }

        private static byte[] Tgz(Dictionary<string, byte[]> files)
        {
            using (var memory = new MemoryStream())
            {
                using (var gzip = new GZipOutputStream(memory))
                using (var tar = new TarOutputStream(gzip, Encoding.UTF8))
                {
                    foreach (var file in files)
                    {
                        TarEntry entry = TarEntry.CreateTarEntry(file.Key);
                        entry.Size = file.Value.Length;
                        entry.ModTime = DateTime.UtcNow;
                        tar.PutNextEntry(entry);
                        tar.Write(file.Value, 0, file.Value.Length);
                        tar.CloseEntry();
                    }
                }
                return memory.ToArray();
            }
        }
    }
}
