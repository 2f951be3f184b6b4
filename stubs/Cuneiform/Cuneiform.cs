// Stand-in for the OCR engine: recognizes page images with Debian's tesseract program
// (packages tesseract-ocr and its language packages) into text, hOCR and a searchable PDF.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using BitMiracle.LibTiff.Classic;

namespace CuneiformTest
{
    public class StatusHandlerEventArgs : EventArgs
    {
        public StatusHandlerEventArgs(string status)
        {
            Status = status;
        }

        public string Status { get; }
    }
}

namespace Cuneiform
{
    public class Cuneiform
    {
        /// <summary>
        /// tesseract's languages in the order of the settings dialog's list.
        /// </summary>
        private static readonly string[] languages =
        {
            "eng", "deu", "fra", "rus", "swe", "spa", "ita", "rus+eng", "ukr", "srp", "hrv", "pol", "dan", "por",
            "nld", "eng", "uzb", "kaz", "kaz+eng", "ces", "ron", "hun", "bul", "slv", "lav", "lit", "est", "tur"
        };

        private const int Digits = 15;

        /// <summary>
        /// Index in the settings dialog's language list; one out of range means English.
        /// </summary>
        public int Language { get; set; }

        /// <summary>
        /// Raised on the calling thread as each page is recognized.
        /// </summary>
        public event EventHandler<CuneiformTest.StatusHandlerEventArgs> StatusChanged;

        public static void LoadEngine()
        {
            string errors;
            try
            {
                if (Run("--version", null, out errors) == 0) return;
            }
            catch (Exception ex)
            {
                errors = ex.Message;
            }
            throw new InvalidOperationException("The OCR engine (the program tesseract) cannot be run: " + errors);
        }

        public static void UnloadEngine()
        {
        }

        /// <summary>
        /// Recognizes the images' pages in order into one text, one hOCR and one searchable PDF;
        /// a null or empty target is not written.
        /// </summary>
        public void Recognize(string[] images, string txtFile, string xmlFile, string pdfFile)
        {
            string[] targets = { txtFile, xmlFile, pdfFile };
            string[] formats = { "txt", "hocr", "pdf" };
            string dir = Path.Combine(Path.GetTempPath(), "cuneiform-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // tesseract reads only the first page of a multi-page TIFF named in a list.
                List<string> pages = new List<string>();
                foreach (string image in images)
                {
                    SplitPages(image, dir, pages);
                }
                string list = Path.Combine(dir, "pages.txt");
                File.WriteAllLines(list, pages);
                string outBase = Path.Combine(dir, "out");
                string args = "\"" + list + "\" \"" + outBase + "\" -l " + ((Language >= 0 && Language < languages.Length) ? languages[Language] : "eng");
                if (Language == Digits) args += " -c tessedit_char_whitelist=0123456789";
                for (int i = 0; i < targets.Length; i++)
                {
                    if (!string.IsNullOrEmpty(targets[i])) args += " " + formats[i];
                }

                string errors;
                int done = 0;
                if (Run(args, delegate
                    {
                        done++;
                        StatusChanged?.Invoke(this, new CuneiformTest.StatusHandlerEventArgs("Recognizing page " + done + " of " + pages.Count));
                    }, out errors) != 0)
                {
                    throw new InvalidOperationException("tesseract: " + errors);
                }
                for (int i = 0; i < targets.Length; i++)
                {
                    if (!string.IsNullOrEmpty(targets[i])) File.Copy(outBase + "." + formats[i], targets[i], true);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Runs tesseract and returns its exit code; pageStarted is called for each "Page" line of
        /// its progress, every other line of it ends up in errors.
        /// </summary>
        private static int Run(string args, Action pageStarted, out string errors)
        {
            ProcessStartInfo psi = new ProcessStartInfo("tesseract", args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.StandardErrorEncoding = Encoding.UTF8;
            using (Process p = Process.Start(psi))
            {
                p.OutputDataReceived += delegate { };
                p.BeginOutputReadLine();
                StringBuilder sb = new StringBuilder();
                string line;
                while ((line = p.StandardError.ReadLine()) != null)
                {
                    if (pageStarted != null && line.StartsWith("Page ")) pageStarted();
                    else sb.AppendLine(line);
                }
                p.WaitForExit();
                errors = sb.ToString().Trim();
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Adds the image to pages, or for a multi-page TIFF one TIFF per page written to dir
        /// (bilevel pages stay bilevel, the others become RGB; the resolution is kept).
        /// </summary>
        private static void SplitPages(string image, string dir, List<string> pages)
        {
            // tesseract is no Mono program: the program's backslashes would not be mapped for it.
            image = image.Replace('\\', Path.DirectorySeparatorChar);
            byte[] magic = new byte[4];
            using (FileStream fs = File.OpenRead(image))
            {
                fs.Read(magic, 0, 4);
            }
            string m = Encoding.ASCII.GetString(magic);
            if (m != "II*\0" && m != "MM\0*")
            {
                pages.Add(image);
                return;
            }
            using (Tiff tif = Tiff.Open(image, "r"))
            {
                int n = tif.NumberOfDirectories();
                if (n < 2)
                {
                    pages.Add(image);
                    return;
                }
                for (short d = 0; d < n; d++)
                {
                    tif.SetDirectory(d);
                    int w = tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                    int h = tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                    bool bw = tif.GetFieldDefaulted(TiffTag.BITSPERSAMPLE)[0].ToInt() == 1;
                    int[] raster = new int[w * h];
                    if (!tif.ReadRGBAImageOriented(w, h, raster, Orientation.TOPLEFT)) throw new IOException("Cannot read page " + (d + 1) + " of " + image);

                    string page = Path.Combine(dir, pages.Count + ".tif");
                    using (Tiff o = Tiff.Open(page, "w"))
                    {
                        o.SetField(TiffTag.IMAGEWIDTH, w);
                        o.SetField(TiffTag.IMAGELENGTH, h);
                        o.SetField(TiffTag.SAMPLESPERPIXEL, bw ? 1 : 3);
                        o.SetField(TiffTag.BITSPERSAMPLE, bw ? 1 : 8);
                        o.SetField(TiffTag.PHOTOMETRIC, bw ? Photometric.MINISBLACK : Photometric.RGB);
                        o.SetField(TiffTag.COMPRESSION, bw ? Compression.CCITTFAX4 : Compression.LZW);
                        o.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                        o.SetField(TiffTag.ROWSPERSTRIP, h);
                        foreach (TiffTag tag in new[] { TiffTag.XRESOLUTION, TiffTag.YRESOLUTION, TiffTag.RESOLUTIONUNIT })
                        {
                            FieldValue[] v = tif.GetField(tag);
                            if (v != null) o.SetField(tag, v[0].Value);
                        }
                        byte[] row = new byte[bw ? (w + 7) / 8 : w * 3];
                        for (int y = 0; y < h; y++)
                        {
                            Array.Clear(row, 0, row.Length);
                            for (int x = 0; x < w; x++)
                            {
                                int px = raster[y * w + x];
                                if (!bw)
                                {
                                    row[x * 3] = (byte)Tiff.GetR(px);
                                    row[x * 3 + 1] = (byte)Tiff.GetG(px);
                                    row[x * 3 + 2] = (byte)Tiff.GetB(px);
                                }
                                else if (Tiff.GetR(px) >= 128)
                                {
                                    row[x / 8] |= (byte)(0x80 >> (x % 8));
                                }
                            }
                            o.WriteScanline(row, y);
                        }
                    }
                    pages.Add(page);
                }
            }
        }
    }
}
