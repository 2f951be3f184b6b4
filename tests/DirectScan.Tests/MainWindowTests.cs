/*
 * Drives DirectScanForm.Scan with the profile that the registry value "Last used" names, then
 * checks the written PDF and the file list handed to plugins. The constructor keeps the old "Last
 * used" value and points it at this test's profile. Dispose puts the old value back, or deletes
 * the value if there was none, before the base cleanup.
 */
using System;
using System.IO;
using Microsoft.Win32;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DirectScan.Tests
{
    public class MainWindowTests : ScanTestBase
    {
        private readonly RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan");
        private readonly object lastUsed;

        public MainWindowTests()
        {
            lastUsed = key.GetValue("Last used");
            key.SetValue("Last used", prefix);
        }

        public override void Dispose()
        {
            if (lastUsed == null) key.DeleteValue("Last used", false); else key.SetValue("Last used", lastUsed);
            base.Dispose();
        }

        [Fact]
        public void Scan_WritesThePdfTheLastUsedProfileNames()
        {
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.tiff;
            ss.UseADF = true;
            Save(ss, prefix);

            using (DirectScanForm form = new DirectScanForm(false, "en"))
            {
                // The form has taken its profile from "Last used" by the time the constructor
                // returns.
                Assert.Equal(prefix, form.crtSettings.settingName);
                form.Scan(false);
            }

            // The profile asks for TIFF from the feeder, yet this scan yields one two-page PDF.
            Assert.Equal(new[] { "Scan.pdf" }, Written());
            Assert.Equal(2, PdfReader.Open(Path.Combine(dir, "Scan.pdf"), PdfDocumentOpenMode.Import).PageCount);
        }

        [Fact]
        public void Scan_HandsTheWrittenFilesToEachPlugin()
        {
            Save(Profile(), prefix);
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "SamplePlugin.log");
            // The log is deleted first, so it holds only the lines this scan produces.
            File.Delete(log);

            using (DirectScanForm form = new DirectScanForm(false, "en"))
            {
                form.Scan(false);
            }

            // The log has one line per written file: here, the single Scan.pdf path.
            Assert.Equal(new[] { Path.Combine(dir, "Scan.pdf") }, File.ReadAllLines(log));
        }
    }
}
