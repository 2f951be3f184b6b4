/*
 * Runs ScanSettings.FinalScan on test profiles and checks which files appear in the output folder
 * and what FinalScan returns: one path, or several paths joined with ';'. The cases cover
 * multipage TIFF G4, numbered JPEG files, a scan with true as first argument that keeps only a
 * two-page PDF, and %USER-INPUT% answered through the UserInput form. They also cover %COUNTER%
 * taken from the registry, the counter and overwrite options, subfolders, and a TWAIN source that
 * does not exist.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using Microsoft.Win32;
using PdfSharp.Pdf.IO;
using XceedZipLib;
using Xunit;

namespace DirectScan.Tests
{
    public class FinalScanTests : ScanTestBase
    {
        [Fact]
        public void TiffG4MultiPage_WritesAllSidesIntoOneBlackAndWhiteFile()
        {
            Program.test = false;
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.tiff;
            ss.ColorFormat = colorFormat.bw;
            ss.UseADF = true;
            ss.UseDuplex = true;

            Assert.Equal(Path.Combine(dir, "Scan.tif"), ss.FinalScan(false, appReg));
            using (Tiff tif = Tiff.Open(Path.Combine(dir, "Scan.tif"), "r"))
            {
                // Four pages, from the feeder in duplex, become four directories of one TIFF, and
                // the compression field's first value must be CCITT G4.
                Assert.Equal(4, tif.NumberOfDirectories());
                Assert.Equal(Compression.CCITTFAX4, (Compression)tif.GetField(TiffTag.COMPRESSION)[0].ToInt());
            }
        }

        [Fact]
        public void JpegIsAlwaysSinglePage_OneNumberedFilePerSheet()
        {
            Program.test = false;
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.jpeg;
            ss.MultipageFormat = multipageFormat.multiPage;
            ss.UseADF = true;

            string result = ss.FinalScan(false, appReg);

            // Even with multiPage set, each sheet gets its own file, numbered with four digits
            // from 0001.
            Assert.Equal(new[] { "Scan0001.jpg", "Scan0002.jpg" }, Written());
            Assert.Equal(Path.Combine(dir, "Scan0001.jpg") + ";" + Path.Combine(dir, "Scan0002.jpg"), result);
        }

        [Fact]
        public void DemoKeepsPdfWithoutOcrOrZip_AndOneOffDuplexScansBothSides()
        {
            XceedZipClass.TestLicenseAccepted = true;
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.tiff;
            ss.UseOCR = true;
            ss.UseTxt = true;
            ss.ShowOCRPane = false;
            ss.Zip = true;

            try
            {
                ss.FinalScan(true, appReg);
            }
            finally
            {
                XceedZipClass.TestLicenseAccepted = false;
            }

            // Despite TIFF output, OCR text and zip, only one PDF is written, and it holds both
            // sides of the one-off duplex scan.
            Assert.Equal(new[] { "Scan.pdf" }, Written());
            Assert.Equal(2, PdfReader.Open(Path.Combine(dir, "Scan.pdf"), PdfDocumentOpenMode.Import).PageCount);
            // The limits apply to this scan only: the profile still has OCR and zip switched on.
            Assert.True(ss.UseOCR && ss.Zip);
        }

        [Fact]
        public void UserInput_NamesTheFileThroughTheProgramsKey()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan");
            // A Windows Forms timer ticks on this thread, so it acts only while FinalScan runs a
            // message loop, as a UserInput form waiting for input does. Each tick fills in and
            // confirms every such form.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // ToArray copies the list first, because confirming a form closes it and changes
                // Application.OpenForms during the loop.
                foreach (UserInput f in Application.OpenForms.OfType<UserInput>().ToArray())
                {
                    f.Controls["textBoxInput"].Text = "box/7";
                    ((Button)f.Controls["buttonOk"]).PerformClick();
                }
            };
            ScanSettings ss = Profile();
            ss.FileName = "In_%USER-INPUT%";

            timer.Start();
            try
            {
                ss.FinalScan(false, key);
            }
            finally
            {
                timer.Stop();
                // Removes the UserInput value from the key passed to FinalScan, with no error if
                // it is absent, so the typed text does not remain for later runs.
                key.DeleteValue("UserInput", false);
            }

            // The slash typed in box/7 becomes an underscore in the file name.
            Assert.Equal(new[] { "In_box_7.pdf" }, Written());
        }

        [Fact]
        public void Counter_TakesTheNextNumberFromTheRegistry()
        {
            // With 41 stored, the scan uses 42 for both %COUNTER% and %ZAEHLER% and stores 42, so
            // there is one increment per scan, not one per placeholder.
            appReg.SetValue("Counter", 41);
            ScanSettings ss = Profile();
            ss.FileName = "Doc_%COUNTER%_%ZAEHLER%";

            ss.FinalScan(false, appReg);

            Assert.Equal(new[] { "Doc_42_42.pdf" }, Written());
            Assert.Equal("42", appReg.GetValue("Counter").ToString());
        }

        [Fact]
        public void OverwriteCounter_AppendsFourDigitsToATakenName()
        {
            File.WriteAllText(Path.Combine(dir, "Scan.pdf"), "old");
            ScanSettings ss = Profile();
            ss.OverwriteOption = overwriteOption.counter;

            ss.FinalScan(false, appReg);

            // The taken Scan.pdf keeps its old content, and the new scan gets the first four-digit
            // suffix, 0001.
            Assert.Equal(new[] { "Scan.pdf", "Scan0001.pdf" }, Written());
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "Scan.pdf")));
        }

        [Fact]
        public void Overwrite_ReplacesATakenNameWithTheOnePageOfOneFilePerPageOutput()
        {
            Program.test = false;
            File.WriteAllText(Path.Combine(dir, "Scan.tif"), "old");
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.tiff;
            ss.MultipageFormat = multipageFormat.singlePage;

            ss.FinalScan(false, appReg);

            // The single page of one-file-per-page output keeps the plain name without a 0001
            // suffix and replaces the existing file.
            Assert.Equal(new[] { "Scan.tif" }, Written());
            Assert.NotEqual("old", File.ReadAllText(Path.Combine(dir, "Scan.tif")));
        }

        [Fact]
        public void Subfolders_ApplyToImageOutputOnly()
        {
            ScanSettings ss = Profile();
            ss.UseSubfolders = true;
            ss.SubfoldersDefinition = new[] { "%PROFILE-NAME%", "Sub" };
            ss.FinalScan(false, appReg);
            // PDF output ignores the subfolders, so the file lands in the output folder itself.
            Assert.Equal(new[] { "Scan.pdf" }, Written());

            Program.test = false;
            ss.OutputFormat = outputFormat.tiff;
            ss.FinalScan(false, appReg);
            // TIFF output goes into the subfolders, with %PROFILE-NAME% resolved to prefix.
            Assert.True(File.Exists(Path.Combine(dir, prefix, "Sub", "Scan.tif")));
        }

        [Fact]
        public void SourceNotInstalled_FailsWithTheProgramsMessageAndWritesNothing()
        {
            ScanSettings ss = Profile();
            ss.TwainSource = "Missing Scanner";

            // Assert.Throws requires exactly System.Exception, not a subclass.
            Exception ex = Assert.Throws<Exception>(() => ss.FinalScan(false, appReg));

            // The message is Texts.String46 with the source name filled in, and no file may be
            // left behind.
            Assert.Equal(string.Format(Texts.String46, "Missing Scanner"), ex.Message);
            Assert.Empty(Written());
        }
    }
}
