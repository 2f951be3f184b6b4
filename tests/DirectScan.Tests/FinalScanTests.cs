using System;
using System.IO;
using BitMiracle.LibTiff.Classic;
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

            Assert.Equal(dir + "\\Scan.tif", ss.FinalScan(false, appReg));
            using (Tiff tif = Tiff.Open(Path.Combine(dir, "Scan.tif"), "r"))
            {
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

            Assert.Equal(new[] { "Scan0001.jpg", "Scan0002.jpg" }, Written());
            Assert.Equal(dir + "\\Scan0001.jpg;" + dir + "\\Scan0002.jpg", result);
        }

        [Fact]
        public void DemoKeepsPdf_AndOneOffDuplexScansBothSides()
        {
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.tiff;

            ss.FinalScan(true, appReg);

            Assert.Equal(new[] { "Scan.pdf" }, Written());
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, "Scan.pdf")));
        }

        [Fact]
        public void Counter_TakesTheNextNumberFromTheRegistry()
        {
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

            Assert.Equal(new[] { "Scan.pdf", "Scan0001.pdf" }, Written());
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "Scan.pdf")));
        }

        [Fact]
        public void Subfolders_ApplyToImageOutputOnly()
        {
            ScanSettings ss = Profile();
            ss.UseSubfolders = true;
            ss.SubfoldersDefinition = new[] { "%PROFILE-NAME%", "Sub" };
            ss.FinalScan(false, appReg);
            Assert.Equal(new[] { "Scan.pdf" }, Written());

            Program.test = false;
            ss.OutputFormat = outputFormat.tiff;
            ss.FinalScan(false, appReg);
            Assert.True(File.Exists(Path.Combine(dir, prefix, "Sub", "Scan.tif")));
        }

        [Fact]
        public void PathArgument_ReplacesTheDestinationForOneScan()
        {
            ScanSettings ss = Profile();
            ss.DestinationFolder = Path.Combine(dir, "profile");
            ss.destPath = Path.Combine(dir, "given");

            ss.FinalScan(false, appReg);

            Assert.Equal(new[] { Path.Combine("given", "Scan.pdf") }, Written());
            Assert.Equal(Path.Combine(dir, "profile"), ss.DestinationFolder);
        }

        [Fact]
        public void SourceNotInstalled_FailsWithTheProgramsMessageAndWritesNothing()
        {
            ScanSettings ss = Profile();
            ss.TwainSource = "Missing Scanner";

            Exception ex = Assert.Throws<Exception>(() => ss.FinalScan(false, appReg));

            Assert.Equal(string.Format(Texts.String46, "Missing Scanner"), ex.Message);
            Assert.Empty(Written());
        }
    }
}
