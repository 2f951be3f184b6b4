/*
 * Builds a zip archive, optionally a self-extracting one, from a list of file paths through an
 * external zip component. Callers fill FilesToCompress and then call a Zip overload. The
 * four-argument overload creates and licenses the component, adds each path relative to the base
 * folder, runs the compression and turns any failure into a ZipArchiveException. Nothing clears
 * the list, so a later Zip call includes the same files again.
 */
namespace Documents.Compression.Zip {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using XceedZipLib;

    public class ZipArchive {
        private ZipArchiveFileCompressCollection toCompress;
        private string sfxModule;

        public ZipArchive() {
            this.toCompress = new ZipArchiveFileCompressCollection();
            // The self-extractor stub is looked up under the common program files folder. It is
            // used only when Zip gets sfxExe true, and its existence is not checked here.
            this.sfxModule =
                Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles),                    
                    @"GalviVel\xcdsfx32.bin");            
        }

        public void Zip(string zipFileName, string basePath, bool preservePaths, bool sfxExe) {
            try {
                // An empty list is rejected before the component is created.
                if (this.toCompress.Count == 0) {
                    throw new ZipArchiveException(Properties.Resources.strErrNoFilesToProcess);
                }

                XceedZipClass zip = null;
                try {
                    zip = new XceedZipClass();
                } catch (Exception ex) {
                    throw new ZipArchiveException(Properties.Resources.strErrZipInit, ex);
                }

                // License reports refusal by returning false rather than throwing, so false is
                // mapped to the same init error.
                if (!zip.License(@"<XCEED_ZIP_LICENSE_KEY>")) {
                    throw new ZipArchiveException(Properties.Resources.strErrZipInit);
                }

                zip.PreservePaths = preservePaths;

                // An empty basePath leaves the component's BasePath unset, but a null one still
                // reaches this setter, since only the loop below also checks for null.
                if (basePath != "") {
                    zip.BasePath = basePath;
                }

                string fileName;
                foreach (var file in this.toCompress) {
                    fileName = file.FileName;
                    if (basePath != "" && basePath != null) {
                        // Only a leading base folder is removed, in any letter case and only up to a
                        // separator, and then backslashes are trimmed from both ends, so
                        // "C:\Docs\a.txt" with base "C:\Docs" becomes "a.txt" and "C:\Docs2\a.txt" stays.
                        string dir = basePath.TrimEnd('\\', '/');
                        if (fileName.Length > dir.Length && fileName.StartsWith(dir, StringComparison.OrdinalIgnoreCase)
                            && (fileName[dir.Length] == '\\' || fileName[dir.Length] == '/')) {
                            fileName = fileName.Substring(dir.Length + 1).Trim(new char[] { '\\' });
                        }
                    }

                    // Paths are added one at a time, so a path that is not under basePath is
                    // passed in full.
                    zip.AddFilesToProcess(fileName + "|");
                }

                zip.ZipFilename = zipFileName;

                if (sfxExe) {
                    zip.SfxBinaryModule = this.sfxModule;
                }

                xcdError result = zip.Zip();

                // Warnings count as success. Any other code is reported by its enum name without
                // its first three characters, so xerSomething is shown as "Something" after a
                // colon.
                switch (result) {
                    case xcdError.xerSuccess:
                    case xcdError.xerWarnings:
                        break;
                    default:
                        throw new ZipArchiveException(Properties.Resources.strZipArchiveCompressError + ":" + result.ToString().Substring(3));
                }

            } catch (ZipArchiveException ex) {
                // ZipArchiveException is caught first so it is not wrapped a second time. Every
                // other exception, including one from zip.Zip() itself, is wrapped with the
                // compress error message.
                throw ex;
            } catch (Exception ex) {
                throw new ZipArchiveException(Properties.Resources.strZipArchiveCompressError, ex);
            }
        }

        /// <summary>
        /// These shorthand overloads always keep folder paths and pass an empty base path, so no
        /// prefix is stripped. Only the sfxExe overload can make a self-extracting archive.
        /// </summary>
        public void Zip(string zipFileName) {
            this.Zip(zipFileName, "", true, false);
        }

        public void Zip(string zipFileName, string basePath) {
            this.Zip(zipFileName, basePath, true, false);
        }

        public void Zip(string zipFileName, bool sfxExe) {
            this.Zip(zipFileName, "", true, sfxExe);
        }

        public ZipArchiveFileCompressCollection FilesToCompress { get { return this.toCompress; } }
    }

    /// <summary>
    /// Compress is true for the compress subclass and false for the decompress one. The protected
    /// constructor means only subclasses create instances.
    /// </summary>
    public class ZipArchiveFile {
        private string fileName;
        bool compress;

        protected ZipArchiveFile(string fileName, bool compress) {
            this.fileName = fileName;
            this.compress = compress;
        }

        public bool Compress { get { return this.compress; } }
        public string FileName { get { return this.fileName; } set { this.fileName = value; } }
    }


    public class ZipArchiveFileCompress : ZipArchiveFile {
        public ZipArchiveFileCompress(string fileName) : base(fileName, true) { }
    }

    public class ZipArchiveDecompress : ZipArchiveFile {
        public ZipArchiveDecompress(string fileName) : base(fileName, false) { }
    }

    /// <summary>
    /// The type constraint lets the collection hold only archive file entries.
    /// </summary>
    public class ZipArchiveFileCollection<T> : List<T> where T : ZipArchiveFile { }

    public class ZipArchiveFileCompressCollection : ZipArchiveFileCollection<ZipArchiveFileCompress> { }

    public class ZipArchiveException : Exception {
        public ZipArchiveException(string message) : base(message) { }
        public ZipArchiveException(string message, Exception inner) : base(message, inner) { }
    }
}
