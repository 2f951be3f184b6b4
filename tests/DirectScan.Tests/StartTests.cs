using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DirectScan.Tests
{
    /// <summary>
    /// Starts DirectScan.exe as a user would, in a process of its own. It runs in a PID namespace
    /// of its own: Mono names the test host "mono-sgen", as it names DirectScan's runtime, so the
    /// single-instance check would take the test host for a running DirectScan.
    /// </summary>
    public class StartTests : ScanTestBase
    {
        private readonly RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan");

        private void Start(params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("unshare", "-fp --mount-proc mono \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DirectScan.exe") + "\" " + string.Join(" ", args));
            psi.UseShellExecute = false;
            key.Flush();
            using (Process p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(120000));
            }
        }

        /// <summary>
        /// Starts DirectScan.exe once for each argument line, all at once, with its per-user folders
        /// in an empty folder, and counts the starts still running ten seconds later (a window or a
        /// question waiting); the namespace, and every start in it, ends then.
        /// </summary>
        private int Running(params string[] starts)
        {
            string line = "";
            foreach (string args in starts)
            {
                line += "mono $0 " + args + " & ";
            }
            ProcessStartInfo psi = new ProcessStartInfo("unshare", "-fp --mount-proc sh -c \"" + line + "sleep 10; pgrep -c mono\" " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DirectScan.exe"));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Directory.CreateDirectory(Path.Combine(dir, "config")).FullName;
            key.Flush();
            using (Process p = Process.Start(psi))
            {
                string count = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(120000));
                return int.Parse(count.Trim());
            }
        }

        [Fact]
        public void StartAndScannerButtonAtOnce_TheStartStaysTheInstance()
        {
            // The button start waits for the user to pick the TWAIN source of a new device.
            Assert.Equal(2, Running("", "/StiDevice:New" + prefix + " /StiEvent:{A6C5A715-8C6E-11D2-977A-0000F87A926F}"));
        }

        [Fact]
        public void CommandLine_ScansTheProfileIntoThePathGiven()
        {
            ScanSettings ss = Profile();
            ss.DestinationFolder = Path.Combine(dir, "profile");
            Save(ss, prefix);

            Start("PROFILE=\"" + prefix + "\"", "PATH=\"" + Path.Combine(dir, "given") + "\"");
            Start("PROFILE=" + prefix + "-missing");

            Assert.Equal(new[] { Path.Combine("given", "Scan.pdf") }, Written());
        }

        [Fact]
        public void ScannerButton_ScansTheOneMatchingProfileWithTheMappedSource()
        {
            ScanSettings ss = Profile();
            ss.TwainSource = "Flatbed";
            ss.UseADF = true;
            Save(ss, prefix);
            object map = key.GetValue("NamesAssoc"), profile = key.GetValue("Profile");
            key.SetValue("NamesAssoc", "Other/Flatbed//Dev" + prefix + "/Sample Scanner");
            key.SetValue("Profile", prefix);
            try
            {
                Start("/StiDevice:Dev" + prefix, "/StiEvent:{A6C5A715-8C6E-11D2-977A-0000F87A926F}");
                // Without a Settings folder there is no profile to match: the start asks the user.
                Assert.Equal(1, Running("/StiDevice:Dev" + prefix + " /StiEvent:{A6C5A715-8C6E-11D2-977A-0000F87A926F}"));
            }
            finally
            {
                if (map == null) key.DeleteValue("NamesAssoc", false); else key.SetValue("NamesAssoc", map);
                if (profile == null) key.DeleteValue("Profile", false); else key.SetValue("Profile", profile);
                key.Flush();
            }

            // The sample scanner's feeder holds two sheets; the flatbed has one page.
            Assert.Equal(2, PdfReader.Open(Path.Combine(dir, "Scan.pdf"), PdfDocumentOpenMode.Import).PageCount);
        }
    }
}
