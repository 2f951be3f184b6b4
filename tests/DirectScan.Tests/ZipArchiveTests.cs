/*
 * Checks the zip wrapper against a temporary folder that holds a.txt and sub/b.txt. The tests
 * cover entries named relative to a base path, a refused empty list, and failure while the static
 * licence flag is off. Tests that need the component set the flag and Dispose clears it, so each
 * test sees it off unless it sets it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Documents.Compression.Zip;
using XceedZipLib;
using Xunit;

namespace DirectScan.Tests
{
    public class ZipArchiveTests : IDisposable
    {
        /// <summary>
        /// Only a path here; the constructor creates the folder together with sub.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ZipArchiveTests-" + Guid.NewGuid().ToString("N"));

        public ZipArchiveTests()
        {
            Directory.CreateDirectory(Path.Combine(this.dir, "sub"));
            File.WriteAllText(Path.Combine(this.dir, "a.txt"), "page one");
            File.WriteAllText(Path.Combine(this.dir, "sub", "b.txt"), "page two");
        }

        public void Dispose()
        {
            // The flag is static, so leaving it set would let a later Zip_FailsWithoutLicence get
            // past the licence check. Tests run one at a time because parallelization is disabled
            // for the assembly.
            XceedZipClass.TestLicenseAccepted = false;
            Directory.Delete(this.dir, true);
        }

        [Fact]
        public void Zip_WritesFilesNamedRelativeToBasePath()
        {
            var zip = new Documents.Compression.Zip.ZipArchive();
            zip.FilesToCompress.Add(new ZipArchiveFileCompress(Path.Combine(this.dir, "a.txt")));
            zip.FilesToCompress.Add(new ZipArchiveFileCompress(Path.Combine(this.dir, "sub", "b.txt")));
            string zipFile = Path.Combine(this.dir, "out.zip");

            XceedZipClass.TestLicenseAccepted = true;
            // With this base path, b.txt is stored as sub/b.txt with a forward slash, and the
            // entries keep the order in which they were added.
            zip.Zip(zipFile, this.dir);

            using (var archive = ZipFile.OpenRead(zipFile))
            {
                Assert.Equal(new[] { "a.txt", "sub/b.txt" }, archive.Entries.Select(e => e.FullName).ToArray());
                using (var reader = new StreamReader(archive.GetEntry("sub/b.txt").Open()))
                {
                    Assert.Equal("page two", reader.ReadToEnd());
                }
            }
        }

        [Fact]
        public void Zip_RefusesEmptyList()
        {
            XceedZipClass.TestLicenseAccepted = true;
            var ex = Assert.Throws<ZipArchiveException>(() => new Documents.Compression.Zip.ZipArchive().Zip(Path.Combine(this.dir, "out.zip")));
            Assert.Equal("There are no files to compress.", ex.Message);
        }

        [Fact]
        public void Zip_FailsWithoutLicence()
        {
            var zip = new Documents.Compression.Zip.ZipArchive();
            zip.FilesToCompress.Add(new ZipArchiveFileCompress(Path.Combine(this.dir, "a.txt")));

            var ex = Assert.Throws<ZipArchiveException>(() => zip.Zip(Path.Combine(this.dir, "out.zip"), this.dir));
            Assert.Equal("The zip component could not be initialized.", ex.Message);
            // A failed initialization must leave no partial archive behind.
            Assert.False(File.Exists(Path.Combine(this.dir, "out.zip")));
        }
    }
}
