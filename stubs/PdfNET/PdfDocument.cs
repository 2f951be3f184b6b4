// Stand-in for the PDF library: opens a PDF and saves it with new document metadata, through
// PDFsharp. The stand-in has no licence to unlock.
using System;
using PdfSharp.Pdf.IO;

namespace PdfNET
{
    public static class License
    {
        public static void Unlock()
        {
        }

        public static void UnlockService()
        {
        }
    }

    public class PdfMetadata
    {
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Author { get; set; }
        public string Keywords { get; set; }

        internal void ReadFrom(PdfSharp.Pdf.PdfDocumentInformation info)
        {
            Title = info.Title;
            Subject = info.Subject;
            Author = info.Author;
            Keywords = info.Keywords;
        }

        internal void WriteTo(PdfSharp.Pdf.PdfDocumentInformation info)
        {
            info.Title = Title ?? "";
            info.Subject = Subject ?? "";
            info.Author = Author ?? "";
            info.Keywords = Keywords ?? "";
        }
    }

    public class PdfExportSettings
    {
        public PdfMetadata Metadata { get; } = new PdfMetadata();

        public bool KeepOriginalMetadata { get; set; }
    }

    public class PdfDocument : IDisposable
    {
        private readonly PdfSharp.Pdf.PdfDocument doc;

        private PdfDocument(PdfSharp.Pdf.PdfDocument doc)
        {
            this.doc = doc;
            PdfExportSettings.Metadata.ReadFrom(doc.Info);
        }

        /// <summary>
        /// Metadata starts as the file's own; Save writes what it holds then.
        /// </summary>
        public PdfExportSettings PdfExportSettings { get; } = new PdfExportSettings();

        /// <summary>
        /// A document opened read-only cannot be saved.
        /// </summary>
        public static PdfDocument Open(string path, bool readOnly)
        {
            return new PdfDocument(PdfReader.Open(path, readOnly ? PdfDocumentOpenMode.ReadOnly : PdfDocumentOpenMode.Modify));
        }

        public void Save(string path)
        {
            PdfExportSettings.Metadata.WriteTo(doc.Info);
            doc.Save(path);
        }

        public void Dispose()
        {
            doc.Dispose();
        }
    }
}
