// Stands in for the zip component (COM interop XceedZipLib) that Documents.Compression.Zip.ZipArchive drives:
// only the members ZipArchive calls, zipping for real with System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace XceedZipLib
{
    public enum xcdError
    {
        xerSuccess,
        xerWarnings,
        xerNotLicensed,
        xerFileNotFound,
        xerSfxModuleNotFound
    }

    public class XceedZipClass
    {
        /// <summary>
        /// The stand-in has no key to check: License accepts only while a test has set this.
        /// </summary>
        public static bool TestLicenseAccepted;

        private bool licensed;
        private List<string> files = new List<string>();

        public bool PreservePaths { get; set; }
        public string BasePath { get; set; }
        public string ZipFilename { get; set; }
        public string SfxBinaryModule { get; set; }

        public bool License(string key)
        {
            this.licensed = TestLicenseAccepted;
            return this.licensed;
        }

        /// <summary>
        /// Adds the entries of a list in which each entry ends in "|".
        /// </summary>
        public void AddFilesToProcess(string files)
        {
            this.files.AddRange(files.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Writes every entry into ZipFilename (after the self-extracting module, if set). Relative entries
        /// are read from BasePath; an entry left with a leading separator after ZipArchive stripped the base
        /// path (on Linux) is relative too. Entry names are relative to BasePath, or just the file name
        /// when PreservePaths is false.
        /// </summary>
        public xcdError Zip()
        {
            if (!this.licensed)
            {
                return xcdError.xerNotLicensed;
            }

            string basePath = this.BasePath ?? "";
            var entries = new List<KeyValuePair<string, string>>();
            foreach (string entry in this.files)
            {
                string path = Path.Combine(basePath, entry);
                if (!File.Exists(path) && basePath != "")
                {
                    path = Path.Combine(basePath, entry.TrimStart('/', '\\'));
                }
                if (!File.Exists(path))
                {
                    return xcdError.xerFileNotFound;
                }

                string name = !this.PreservePaths ? Path.GetFileName(path)
                    : basePath != "" && path.StartsWith(basePath) ? path.Substring(basePath.Length)
                    : path.Substring(Path.GetPathRoot(path).Length);
                entries.Add(new KeyValuePair<string, string>(path, name.Replace('\\', '/').TrimStart('/')));
            }

            if (!string.IsNullOrEmpty(this.SfxBinaryModule) && !File.Exists(this.SfxBinaryModule))
            {
                return xcdError.xerSfxModuleNotFound;
            }

            using (var stream = new FileStream(this.ZipFilename, FileMode.Create))
            {
                if (!string.IsNullOrEmpty(this.SfxBinaryModule))
                {
                    byte[] module = File.ReadAllBytes(this.SfxBinaryModule);
                    stream.Write(module, 0, module.Length);
                }
                using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
                {
                    foreach (var entry in entries)
                    {
                        archive.CreateEntryFromFile(entry.Key, entry.Value);
                    }
                }
            }
            return xcdError.xerSuccess;
        }
    }
}
