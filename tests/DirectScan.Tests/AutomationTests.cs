/*
 * Checks the profile calls of the _ScanSettings interface. Saved profiles are counted and named in
 * name order. An index past the end gives "", and a name with no saved profile does not load. A
 * loaded profile scans to dir/Scan.pdf with its metadata solved.
 */
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DirectScan.Tests
{
    public class AutomationTests : ScanTestBase
    {
        [Fact]
        public void Profiles_AreCountedAndNamedInOrder_AndAnUnknownOneDoesNotLoad()
        {
            // b is saved before a, so the a, b order asserted below comes from the profile list
            // and not from the order of saving.
            Save(Profile(), prefix + "b");
            Save(Profile(), prefix + "a");
            // A plain text file in the settings folder is not a saved profile, so LoadProfile must
            // refuse the name prefix + "c".
            File.WriteAllText(Path.Combine(SettingsFolder, prefix + "c.txt"), "");
            _ScanSettings auto = new ScanSettings();

            int count = auto.GetProfileCount();
            string[] names = Enumerable.Range(0, count).Select(auto.GetProfileName).ToArray();

            // Other profiles may already exist in the settings folder, so only names with this
            // test's prefix are compared.
            Assert.Equal(new[] { prefix + "a", prefix + "b" }, names.Where(n => n.StartsWith(prefix)).ToArray());
            Assert.Equal("", auto.GetProfileName(count));
            Assert.False(auto.LoadProfile(prefix + "c"));
            // With the load refused, Scan returns "" rather than a path.
            Assert.Equal("", auto.Scan(false, false));
        }

        [Fact]
        public void LoadedProfile_ScansLikeTheMainWindow_WithItsMetadata()
        {
            ScanSettings ss = Profile();
            // %PROFILE-NAME% resolves to the saved profile name, here prefix, as the Title check
            // shows.
            ss.MetadataTitle = "%PROFILE-NAME%";
            ss.MetadataSubject = "Subject";
            Save(ss, prefix);
            _ScanSettings auto = new ScanSettings();

            Assert.True(auto.LoadProfile(prefix));
            Assert.Equal(Path.Combine(dir, "Scan.pdf"), auto.Scan(false, false));

            using (var doc = PdfReader.Open(Path.Combine(dir, "Scan.pdf"), PdfDocumentOpenMode.Import))
            {
                Assert.Equal(prefix, doc.Info.Title);
                Assert.Equal("Subject", doc.Info.Subject);
            }
        }
    }
}
