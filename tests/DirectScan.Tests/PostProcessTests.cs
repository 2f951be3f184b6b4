/*
 * Checks what FinalScan produces beyond the scan itself. This covers PDF metadata with its
 * placeholders solved and descriptor (.drd) files expanded from an XML template. It also covers
 * PDF/A output, OCR into a searchable PDF plus a text file, and zipping of the written files. Each
 * test builds a profile, runs FinalScan and inspects the resulting files in the output folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using XceedZipLib;
using Xunit;

namespace DirectScan.Tests
{
    public class PostProcessTests : ScanTestBase
    {
        [Fact]
        public void PdfCarriesTheSolvedMetadata()
        {
            ScanSettings ss = Profile();
            ss.MetadataTitle = "Scan of %PROFILE-NAME%";
            ss.MetadataAuthor = "%USER%";
            // No subfolders are defined, so %SUBFOLDER1% solves to an empty string, as the
            // Keywords check expects.
            ss.MetadataKeywords = "%SUBFOLDER1%";

            ss.FinalScan(false, appReg);

            using (PdfDocument doc = PdfReader.Open(Path.Combine(dir, "Scan.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal("Scan of " + prefix, doc.Info.Title);
                // %USER% becomes Environment.UserName.
                Assert.Equal(Environment.UserName, doc.Info.Author);
                Assert.Equal("", doc.Info.Keywords);
            }
        }

        [Fact]
        public void DescriptorExpandsTheTemplateForEachFile_WithThatFilesPageCount()
        {
            Program.test = false;
            DRDTemplate template = new DRDTemplate();
            template.Default();
            // Templates are looked up in the DRD folder under the roaming application data, with
            // the profile's DrdTemplate value plus .xml as the file name.
            string drdFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DirectScan", "DRD");
            using (TextWriter w = new StreamWriter(Path.Combine(drdFolder, prefix + ".xml")))
            {
                new XmlSerializer(typeof(DRDTemplate)).Serialize(w, template);
            }
            ScanSettings ss = Profile();
            ss.DrdTemplate = prefix;
            ss.OutputFormat = outputFormat.tiff;
            ss.ColorFormat = colorFormat.color;
            ss.ColorResolution = 150;
            ss.TiffCompression = tiffCompression.uncompressed;
            ss.UseADF = true;

            try
            {
                // The first run writes a two-page multipage TIFF, Scan.tif, with one descriptor,
                // Scan.drd.
                ss.FinalScan(false, appReg);
                ss.MultipageFormat = multipageFormat.singlePage;
                ss.FileName = "Page";
                // The second run writes one file per page under the name Page, and each page gets
                // its own Page000n.drd.
                ss.FinalScan(false, appReg);
            }
            finally
            {
                // The template is deleted even when a scan throws, and the last scan below relies
                // on its absence.
                File.Delete(Path.Combine(drdFolder, prefix + ".xml"));
            }

            string drd = File.ReadAllText(Path.Combine(dir, "Scan.drd"));
            Assert.Contains("[IMPORT]", drd);
            // In colour mode the descriptor takes ColorResolution, 150, and reports the
            // uncompressed TIFF setting.
            Assert.Contains("RESOLUTION=150", drd);
            Assert.Contains("TIFF-COMPRESSION=UNCOMPRESSED", drd);
            // PAGES-COUNT and MULTIPAGE describe the file each descriptor belongs to: 2 and Yes
            // for the multipage TIFF, 1 and No for each single-page file.
            Assert.Contains("PAGES-COUNT=2", drd);
            Assert.Contains("MULTIPAGE=Yes", drd);
            Assert.Contains("PROFILE-NAME=" + prefix, drd);
            foreach (string page in new[] { "Page0001.drd", "Page0002.drd" })
            {
                drd = File.ReadAllText(Path.Combine(dir, page));
                Assert.Contains("PAGES-COUNT=1", drd);
                Assert.Contains("MULTIPAGE=No", drd);
            }

            // A template deleted after the profile chose it counts as none: the scan writes no descriptor.
            ss.FileName = "NoTemplate";
            ss.FinalScan(false, appReg);
            Assert.True(File.Exists(Path.Combine(dir, "NoTemplate0001.tif")));
            Assert.False(File.Exists(Path.Combine(dir, "NoTemplate0001.drd")));
        }

        [Fact]
        public void PdfAOutputIsPdfA()
        {
            Program.test = false;
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.pdfa;
            ss.MetadataSubject = "Archive";

            ss.FinalScan(false, appReg);

            // The file is read as raw text rather than through PdfReader, so the PDF/A
            // identification property pdfaid:part and the subject must appear literally in it.
            string pdf = File.ReadAllText(Path.Combine(dir, "Scan.pdf"));
            Assert.Contains("pdfaid:part", pdf);
            Assert.Contains("Archive", pdf);
        }

        [Fact]
        public void OcrOfAPdfProfileWritesASearchablePdfAndItsText()
        {
            Program.test = false;
            ScanSettings ss = Profile();
            ss.UseOCR = true;
            ss.UseTxt = true;
            ss.ShowOCRPane = false;
            ss.RecognitionLanguage = 0;

            string result = ss.FinalScan(false, appReg);

            // A PDF profile with OCR writes Scan.pdf and adds Scan.txt, and the result lists both
            // paths joined by ';'.
            Assert.Equal(new[] { "Scan.pdf", "Scan.txt" }, Written());
            Assert.Equal(Path.Combine(dir, "Scan.pdf") + ";" + Path.Combine(dir, "Scan.txt"), result);
            // The text file must hold the text recognised from the test page.
            Assert.Contains("Invoice 1001", File.ReadAllText(Path.Combine(dir, "Scan.txt")));
        }

        [Fact]
        public void ZipReplacesTheWrittenFiles_NamedRelativeToTheOutputFolder()
        {
            Program.test = false;
            XceedZipClass.TestLicenseAccepted = true;
            ScanSettings ss = Profile();
            ss.OutputFormat = outputFormat.jpeg;
            ss.UseADF = true;
            ss.Zip = true;
            ss.UseSubfolders = true;
            ss.SubfoldersDefinition = new[] { "Z3", "x" };
            // The subfolders Z3 and x apply because the output is JPEG, and the zip is written
            // there.
            string zipFile = Path.Combine(dir, "Z3", "x", "Scan.zip");

            try
            {
                Assert.Equal(zipFile, ss.FinalScan(false, appReg));
            }
            finally
            {
                XceedZipClass.TestLicenseAccepted = false;
            }

            // Only the zip remains, because the JPEG files it packs are removed.
            Assert.Equal(new[] { Path.Combine("Z3", "x", "Scan.zip") }, Written());
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                // Entry names carry no Z3/x prefix: they are relative to the output folder and
                // appear in page order.
                Assert.Equal(new[] { "Scan0001.jpg", "Scan0002.jpg" }, zip.Entries.Select(e => e.FullName).ToArray());
            }
        }
    }
}
