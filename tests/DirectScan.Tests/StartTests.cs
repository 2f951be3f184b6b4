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
