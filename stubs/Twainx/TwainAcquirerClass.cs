// Stand-in for the scanner component's acquirer and the scanner it drives: the device is a folder of
// page images (png, jpg, bmp, tif) taken in name order as front 1, back 1, front 2 ...; empty files
// `duplex` and `feeder` in it mark duplex and feeder hardware.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Twainx
{
    /// <summary>
    /// Acquires from a folder: Sheets lists the device folder's images in ordinal name order and
    /// pairs them as front and back, AcquireFile or AcquireDuplex turn the chosen sides into Pages
    /// through Scan, which raises PageAcquired for each, and Write hands them to Save, which writes
    /// PDF, JPEG or TIFF and records every written path in results. GetResultFile reads those paths
    /// back by index until ClearResultFiles empties the list, deleting the files when asked.
    /// ColorMode, FileType and Resolution are read as each side is scanned, and FileType and
    /// JpegQuality again when saving, so they must be set before acquiring.
    /// </summary>
    public class TwainAcquirerClass : TwainAcquirer
    {
        /// <summary>
        /// One scanned side: rows of packed pixels, 1 bit (1 = black), 8 bits (gray) or 24 bits (RGB).
        /// </summary>
        class Page
        {
            public int Width, Height, Bits, Dpi;
            public byte[] Data;

            public int Stride
            {
                get { return (Width * Bits + 7) / 8; }
            }
        }

        readonly string device;
        readonly List<string> results = new List<string>();

        internal TwainAcquirerClass(string device)
        {
            this.device = device;
        }

        /// <summary>
        /// Kept only: the stand-in has no dialog.
        /// </summary>
        public int ShowUI { get; set; }
        public int UseFeeder { get; set; }
        public int UseDuplex { get; set; }
        /// <summary>
        /// Dots per inch; 0 keeps each image's own.
        /// </summary>
        public int Resolution { get; set; }
        /// <summary>
        /// Default scans in colour.
        /// </summary>
        public _tagEnumColorMode ColorMode { get; set; }
        public _TwainxFileType FileType { get; set; } = _TwainxFileType.TwainxFileTypePDF;
        public int JpegQuality { get; set; } = 75;
        public int MultiPage { get; set; } = 1;
        public string FileName { get; set; } = "";

        public int IsFeederSupported
        {
            get { return File.Exists(Path.Combine(device, "feeder")) ? 1 : 0; }
        }

        public int IsDuplexSupported
        {
            get { return File.Exists(Path.Combine(device, "duplex")) ? 1 : 0; }
        }

        public event ITwainAcquirerEvents_PageAcquiredEventHandler PageAcquired;
        public event ITwainAcquirerEvents_ReverseDocumentStackEventHandler ReverseDocumentStack;
        public event ITwainAcquirerEvents_SinglePageFileNameEventHandler SinglePageFileName;

        /// <summary>
        /// Scans the fronts, and the backs too when UseDuplex is set on duplex hardware; returns the
        /// page count.
        /// </summary>
        public int AcquireFile()
        {
            bool duplex = UseDuplex != 0 && IsDuplexSupported != 0;
            List<Page> pages = new List<Page>();
            foreach (string[] sheet in Sheets())
            {
                pages.Add(Scan(sheet[0]));
                if (duplex && sheet[1] != null)
                {
                    pages.Add(Scan(sheet[1]));
                }
            }
            return Write(pages);
        }

        /// <summary>
        /// Manual duplex: the fronts, then ReverseDocumentStack (Cancel 1 keeps only the fronts), then
        /// the backs; the pages come out interleaved.
        /// </summary>
        public int AcquireDuplex()
        {
            List<string[]> sheets = Sheets();
            List<Page> fronts = sheets.ConvertAll(sheet => Scan(sheet[0]));
            int cancel = 0;
            if (ReverseDocumentStack != null)
            {
                ReverseDocumentStack(ref cancel);
            }
            List<Page> pages = new List<Page>();
            for (int i = 0; i < sheets.Count; i++)
            {
                pages.Add(fronts[i]);
                if (cancel == 0 && sheets[i][1] != null)
                {
                    pages.Add(Scan(sheets[i][1]));
                }
            }
            return Write(pages);
        }

        /// <summary>
        /// Manual duplex is offered where the hardware has none.
        /// </summary>
        public int IsManualDuplexAvailable()
        {
            return IsDuplexSupported == 0 ? 1 : 0;
        }

        public string GetResultFile(int index)
        {
            return index >= 0 && index < results.Count ? results[index] : "";
        }

        public void ClearResultFiles(int DeleteFiles)
        {
            if (DeleteFiles != 0)
            {
                results.ForEach(File.Delete);
            }
            results.Clear();
        }

        /// <summary>
        /// The sheets in the tray: {front, back or null}; without the feeder only the first.
        /// </summary>
        List<string[]> Sheets()
        {
            List<string> sides = new List<string>();
            foreach (string file in Directory.GetFiles(device))
            {
                if (Array.IndexOf(new string[] { ".png", ".jpg", ".jpeg", ".bmp", ".tif", ".tiff" }, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                {
                    sides.Add(file);
                }
            }
            sides.Sort(StringComparer.Ordinal);
            int count = UseFeeder != 0 && IsFeederSupported != 0 ? (sides.Count + 1) / 2 : Math.Min(1, sides.Count);
            List<string[]> sheets = new List<string[]>();
            for (int i = 0; i < count; i++)
            {
                sheets.Add(new string[] { sides[2 * i], 2 * i + 1 < sides.Count ? sides[2 * i + 1] : null });
            }
            return sheets;
        }

        /// <summary>
        /// Reads one side, scales it from its own dpi (300 if it has none) to Resolution and converts
        /// it to the colour mode (G4 needs 1 bit, JPEG at least 8).
        /// </summary>
        Page Scan(string file)
        {
            Page page = new Page();
            page.Bits = ColorMode == _tagEnumColorMode.TwainxColorModeBW || FileType == _TwainxFileType.TwainxFileTypeTIFFG4 ? 1
                : ColorMode == _tagEnumColorMode.TwainxColorModeGrayScale ? 8 : 24;
            if (page.Bits == 1 && (FileType == _TwainxFileType.TwainxFileTypeTIFFJPEG || FileType == _TwainxFileType.TwainxFileTypeJPEG))
            {
                page.Bits = 8;
            }
            using (Bitmap image = new Bitmap(file))
            {
                // libgdiplus reports 96 dpi for an image that has none; only HasRealDpi tells them apart.
                int dpi = (image.Flags & (int)ImageFlags.HasRealDpi) != 0 && image.HorizontalResolution > 0 ? (int)Math.Round(image.HorizontalResolution) : 300;
                page.Dpi = Resolution > 0 ? Resolution : dpi;
                page.Width = Math.Max(1, image.Width * page.Dpi / dpi);
                page.Height = Math.Max(1, image.Height * page.Dpi / dpi);
                using (Bitmap rgb = new Bitmap(page.Width, page.Height, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(rgb))
                    {
                        g.Clear(Color.White);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(image, 0, 0, page.Width, page.Height);
                    }
                    BitmapData bd = rgb.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    byte[] bgr = new byte[bd.Stride * page.Height];
                    Marshal.Copy(bd.Scan0, bgr, 0, bgr.Length);
                    rgb.UnlockBits(bd);
                    page.Data = new byte[page.Stride * page.Height];
                    for (int y = 0; y < page.Height; y++)
                    {
                        for (int x = 0; x < page.Width; x++)
                        {
                            int s = y * bd.Stride + 3 * x, d = y * page.Stride;
                            int gray = (bgr[s + 2] * 299 + bgr[s + 1] * 587 + bgr[s] * 114) / 1000;
                            if (page.Bits == 24)
                            {
                                page.Data[d + 3 * x] = bgr[s + 2];
                                page.Data[d + 3 * x + 1] = bgr[s + 1];
                                page.Data[d + 3 * x + 2] = bgr[s];
                            }
                            else if (page.Bits == 8)
                            {
                                page.Data[d + x] = (byte)gray;
                            }
                            else if (gray < 128)
                            {
                                page.Data[d + x / 8] |= (byte)(0x80 >> (x % 8));
                            }
                        }
                    }
                }
            }
            if (PageAcquired != null)
            {
                PageAcquired();
            }
            return page;
        }

        /// <summary>
        /// MultiPage: one file FileName; otherwise (and always for JPEG) one file per page, named by
        /// the SinglePageFileName handler from FileName with the page number before the extension.
        /// </summary>
        int Write(List<Page> pages)
        {
            if (MultiPage != 0 && FileType != _TwainxFileType.TwainxFileTypeJPEG)
            {
                if (pages.Count > 0)
                {
                    Save(FileName, pages);
                }
                return pages.Count;
            }
            for (int i = 0; i < pages.Count; i++)
            {
                string name = Path.ChangeExtension(FileName, null) + (i + 1) + Path.GetExtension(FileName);
                if (SinglePageFileName != null)
                {
                    SinglePageFileName(ref name);
                }
                Save(name, pages.GetRange(i, 1));
            }
            return pages.Count;
        }

        void Save(string file, List<Page> pages)
        {
            if (FileType == _TwainxFileType.TwainxFileTypePDF)
            {
                SavePdf(file, pages);
            }
            else if (FileType == _TwainxFileType.TwainxFileTypeJPEG)
            {
                ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)JpegQuality);
                // Through a stream: libgdiplus opens paths itself, without Mono's path mapping.
                using (Bitmap bmp = ToBitmap(pages[0]))
                using (FileStream fs = File.Create(file))
                {
                    bmp.Save(fs, codec, parameters);
                }
            }
            else
            {
                SaveTiff(file, pages);
            }
            results.Add(file);
        }

        /// <summary>
        /// One PDF page per image, sized from its pixels and dpi.
        /// </summary>
        static void SavePdf(string file, List<Page> pages)
        {
            using (PdfDocument doc = new PdfDocument())
            {
                foreach (Page page in pages)
                {
                    PdfPage pdfPage = doc.AddPage();
                    pdfPage.Width = XUnit.FromPoint(page.Width * 72.0 / page.Dpi);
                    pdfPage.Height = XUnit.FromPoint(page.Height * 72.0 / page.Dpi);
                    using (MemoryStream png = new MemoryStream())
                    {
                        using (Bitmap bmp = ToBitmap(page))
                        {
                            bmp.Save(png, ImageFormat.Png);
                        }
                        png.Position = 0;
                        using (XImage image = XImage.FromStream(png))
                        using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                        {
                            gfx.DrawImage(image, 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                        }
                    }
                }
                doc.Save(file);
            }
        }

        void SaveTiff(string file, List<Page> pages)
        {
            using (Tiff tiff = Tiff.Open(file, "w"))
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    Page page = pages[i];
                    tiff.SetField(TiffTag.IMAGEWIDTH, page.Width);
                    tiff.SetField(TiffTag.IMAGELENGTH, page.Height);
                    tiff.SetField(TiffTag.BITSPERSAMPLE, page.Bits == 1 ? 1 : 8);
                    tiff.SetField(TiffTag.SAMPLESPERPIXEL, page.Bits == 24 ? 3 : 1);
                    tiff.SetField(TiffTag.PHOTOMETRIC, page.Bits == 1 ? Photometric.MINISWHITE : page.Bits == 8 ? Photometric.MINISBLACK : Photometric.RGB);
                    tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tiff.SetField(TiffTag.COMPRESSION, FileType == _TwainxFileType.TwainxFileTypeTIFFG4 ? Compression.CCITTFAX4
                        : FileType == _TwainxFileType.TwainxFileTypeTIFFJPEG ? Compression.JPEG : Compression.NONE);
                    if (FileType == _TwainxFileType.TwainxFileTypeTIFFJPEG)
                    {
                        tiff.SetField(TiffTag.JPEGQUALITY, JpegQuality);
                    }
                    tiff.SetField(TiffTag.ROWSPERSTRIP, page.Height);
                    tiff.SetField(TiffTag.XRESOLUTION, (double)page.Dpi);
                    tiff.SetField(TiffTag.YRESOLUTION, (double)page.Dpi);
                    tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    tiff.SetField(TiffTag.SUBFILETYPE, BitMiracle.LibTiff.Classic.FileType.PAGE);
                    tiff.SetField(TiffTag.PAGENUMBER, i, pages.Count);
                    for (int y = 0; y < page.Height; y++)
                    {
                        tiff.WriteScanline(page.Data, y * page.Stride, y, 0);
                    }
                    tiff.WriteDirectory();
                }
            }
        }

        /// <summary>
        /// The page as a bitmap of the same depth (1 bit: white, black palette; 8 bits: gray palette).
        /// </summary>
        static Bitmap ToBitmap(Page page)
        {
            Bitmap bmp = new Bitmap(page.Width, page.Height, page.Bits == 1 ? PixelFormat.Format1bppIndexed
                : page.Bits == 8 ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb);
            bmp.SetResolution(page.Dpi, page.Dpi);
            if (page.Bits < 24)
            {
                ColorPalette palette = bmp.Palette;
                for (int i = 0; i < palette.Entries.Length; i++)
                {
                    int level = page.Bits == 1 ? 255 * (1 - i) : i;
                    palette.Entries[i] = Color.FromArgb(level, level, level);
                }
                bmp.Palette = palette;
            }
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            byte[] row = new byte[page.Stride];
            for (int y = 0; y < page.Height; y++)
            {
                Array.Copy(page.Data, y * page.Stride, row, 0, page.Stride);
                for (int x = 0; page.Bits == 24 && x < page.Width; x++)
                {
                    byte r = row[3 * x];
                    row[3 * x] = row[3 * x + 2];
                    row[3 * x + 2] = r;
                }
                Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, page.Stride);
            }
            bmp.UnlockBits(bd);
            return bmp;
        }
    }
}
