// Stand-in for the PDF library's PDF/A converter: writes the pages of a PDF again as PDF/A
// through PDFsharp's SetPdfA().
using System;
using System.Collections.Generic;
using PdfSharp.Pdf.IO;

namespace PdfNET.Pdfa
{
    public class PdfAException : Exception
    {
        public PdfAException(string message, bool warning, bool corrected)
            : base(message)
        {
            Warning = warning;
            Corrected = corrected;
        }

        public bool Warning { get; }

        public bool Corrected { get; }
    }

    public class PdfAConverter : IDisposable
    {
        public PdfExportSettings PdfExportSettings { get; } = new PdfExportSettings();

        /// <summary>
        /// What the last Convert could not do.
        /// </summary>
        public List<PdfAException> Errors { get; } = new List<PdfAException>();

        /// <summary>
        /// Writes src as PDF/A to dst. A failure does not throw: it ends up in Errors.
        /// </summary>
        public void Convert(string src, string dst)
        {
            Errors.Clear();
            try
            {
                using (PdfSharp.Pdf.PdfDocument doc = PdfReader.Open(src, PdfDocumentOpenMode.Modify))
                {
                    doc.SetPdfA();
                    if (!PdfExportSettings.KeepOriginalMetadata) PdfExportSettings.Metadata.WriteTo(doc.Info);
                    doc.Save(dst);
                }
            }
            catch (Exception ex)
            {
                Errors.Add(new PdfAException(ex.Message, false, false));
            }
        }

        public void Dispose()
        {
        }
    }
}
