/*
 * Gives every scan test a fresh temporary output folder, a random name prefix for the profiles it
 * saves, and settings that point the program at the repository's stub scanner sources. Profile
 * builds a settings object aimed at that folder, Save serializes one into the Settings folder, and
 * Written lists what a scan produced. Dispose then deletes the prefixed profiles, the output
 * folder and the test registry key.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using Twainx;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DirectScan.Tests
{
    /// <summary>
    /// What the scan tests share: the sample scanner, a temporary output folder, a registry key of
    /// their own and profiles saved in the program's Settings folder under names of their own.
    /// </summary>
    public abstract class ScanTestBase : IDisposable
    {
        /// <summary>
        /// Found once per run by walking up from the test binaries to the folder that holds the
        /// solution file.
        /// </summary>
        protected static readonly string Repo = FindRepo(AppDomain.CurrentDomain.BaseDirectory);
        protected static readonly string SettingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DirectScan", "Settings");
        protected readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "DirectScanTests-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Eight hex digits make the prefix unique to each test instance, so Dispose deletes only
        /// this test's profile files, including names that extend it such as prefix + "b".
        /// </summary>
        protected readonly string prefix = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        protected readonly RegistryKey appReg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan.Tests");

        protected ScanTestBase()
        {
            Environment.SetEnvironmentVariable("TWAINX_SOURCES", Path.Combine(Repo, "stubs", "Twainx", "sources"));
            Directory.CreateDirectory(SettingsFolder);
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DirectScan", "DRD"));
        }

        static string FindRepo(string d)
        {
            // The TrimEnd matters: for "/r/bin/" GetDirectoryName returns "/r/bin" again and the
            // recursion never ends, while the trimmed path yields "/r". Past the root with no
            // solution found, the null parent makes Path.Combine throw.
            return File.Exists(Path.Combine(d, "DirectScan.sln")) ? d : FindRepo(Path.GetDirectoryName(d.TrimEnd('/')));
        }

        /// <summary>A profile scanning the sample scanner's first front into dir as Scan.pdf.</summary>
        protected ScanSettings Profile()
        {
            ScanSettings ss = new ScanSettings();
            ss.TwainSource = "Sample Scanner";
            ss.DestinationFolder = dir;
            ss.FileName = "Scan";
            ss.ShowTwainDialog = false;
            ss.OverwriteOption = overwriteOption.overwrite;
            ss.settingName = prefix;
            ss.twm = new TwainManagerClass();
            ss.verbose = false;
            return ss;
        }

        protected string Save(ScanSettings ss, string name)
        {
            string file = Path.Combine(SettingsFolder, name + ".xml");
            using (TextWriter w = new StreamWriter(file))
            {
                new XmlSerializer(typeof(ScanSettings)).Serialize(w, ss);
            }
            return file;
        }

        protected string[] Written()
        {
            string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
            Array.Sort(files);
            // Drops the folder and its separator, so dir/given/Scan.pdf becomes given/Scan.pdf;
            // sorting first keeps the order stable for equality asserts.
            return Array.ConvertAll(files, f => f.Substring(dir.Length + 1));
        }

        public virtual void Dispose()
        {
            // Puts back the flag that a test may have cleared, so the next test starts with it
            // set.
            Program.test = true;
            foreach (string f in Directory.GetFiles(SettingsFolder, prefix + "*"))
            {
                File.Delete(f);
            }
            Directory.Delete(dir, true);
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\MAY Computer\DirectScan.Tests", false);
        }
    }
}
