/*
 * Runs a whole scan job for one profile. FinalScan checks the TWAIN source, passes the folder,
 * subfolder and file name templates through FindUserInputAndCounter, scans through Acquire, and
 * may run Recognize. It then turns scanned PDFs into final files with metadata, writes descriptors
 * and may zip the results. FinalScan changes several profile fields for the run, and Acquire and
 * Recognize read the changed values; its finally block puts them back. TempFile collects every
 * temporary path in one list, which is deleted at the end. cnt and multiCount are reset for each
 * job and advanced by Acquire's event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Documents.Compression.Zip;
using Microsoft.Win32;
using Twainx;

namespace DirectScan
{
    public partial class ScanSettings
    {
        /// <summary>
        /// Runs one scan with the loaded profile and returns the written files, separated by ";".
        /// PDF, PDF/A and OCR output is scanned to temporary files first; the profile's own
        /// format, folder, resolution and page mode are restored when the scan ends.
        /// </summary>
        internal string FinalScan(bool duplex, RegistryKey appReg)
        {
            // The named event tells a scanner-button start that a scan is in progress.
            EventWaitHandle busy = new EventWaitHandle(false, EventResetMode.ManualReset, "DirectScan busy");
            // Holds every path made by TempFile and, later, the scanned PDFs, so the finally block
            // can delete them on every exit.
            List<string> temps = new List<string>();
            string savedFolder = dstFolder;
            // These are fields. The PDF branch below reads originalFormat to tell PDF/A from plain
            // PDF after outFormat may have been switched to TIFF.
            originalFormat = outFormat;
            originalMultiPageFormat = mpFormat;
            originalBWRes = bwResolution;
            originalColorRes = colorResolution;
            // The demo (licence refused) neither recognizes text nor zips, whatever the profile asks.
            bool savedOCR = useOCR, savedZip = zip;
            useOCR &= !Program.test;
            zip &= !Program.test;
            try
            {
                // One timestamp for the whole job, passed both to GetOutputFileName and to each
                // WriteDRD call.
                dt = DateTime.Now;
                // cnt counts every page acquired in this job; multiCount numbers the single-page
                // files.
                counter = null;
                cnt = 0;
                multiCount = 0;

                LoadSources();
                // Upper-casing both sides makes the match case-insensitive, so "scanner a" matches
                // "SCANNER A". A null source list counts as not found.
                if (twSources == null || Array.FindIndex(twSources, s => s.ToUpper() == twainSource.ToUpper()) < 0)
                {
                    throw new Exception(string.Format(Texts.String46, twainSource));
                }

                // A non-empty destPath overrides the profile folder for this run only; the finally
                // block restores dstFolder.
                if (destPath != null && destPath.Length > 0)
                {
                    dstFolder = destPath;
                }

                FindUserInputAndCounter(dstFolder, appReg);
                if (useSubfolders && !useOCR && outFormat != outputFormat.pdf && outFormat != outputFormat.pdfa)
                {
                    foreach (string folder in subfoldersDefinition)
                    {
                        FindUserInputAndCounter(folder, appReg);
                    }
                }
                FindUserInputAndCounter(fName, appReg);

                // One form of the path (GetOutputFileName joins with "\\"), for the zip entries and whoever gets the files.
                string output = Path.GetFullPath(ChangeFile(GetOutputFileName(appReg, dt)));
                // Created before Acquire, which writes non-PDF output straight to its final name
                // in this folder.
                originalFolder = Path.GetDirectoryName(output);
                originalFileName = output;
                Directory.CreateDirectory(originalFolder);

                // Stays true after outFormat is switched to TIFF, so the later steps still know
                // that the job ends in PDF.
                bool pdf = outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa;
                string scanFile = output;
                if (useOCR && pdf)
                {
                    // OCR needs page images: PDF profiles are scanned as TIFF of at least 300 dpi.
                    outFormat = outputFormat.tiff;
                    mpFormat = multipageFormat.multiPage;
                    // Raises the resolution only. For example, a 200 dpi profile scans at 300, and
                    // a 600 dpi profile stays at 600.
                    bwResolution = Math.Max(bwResolution, 300);
                    colorResolution = Math.Max(colorResolution, 300);
                    scanFile = TempFile(".tif", temps);
                }
                else if (pdf)
                {
                    // Plain PDF scans are temporary as well, because the loop below rewrites each
                    // one with metadata under its final name.
                    scanFile = TempFile(".pdf", temps);
                }

                List<string> files = Acquire(duplex, scanFile);
                // If no page came back, nothing is written and the caller gets "". The finally
                // block still restores the fields and deletes the temporary files.
                if (files.Count == 0)
                {
                    return "";
                }

                if (useOCR)
                {
                    // Only PDF jobs get a searchable PDF, written to a temporary file. For other
                    // formats, Recognize writes only text and hOCR, and the scanned files remain
                    // the result.
                    string searchable = pdf ? TempFile(".pdf", temps) : null;
                    Recognize(files, output, searchable);
                    if (pdf)
                    {
                        // The searchable PDF replaces the scanned TIFF, which is already in temps
                        // and is deleted at the end.
                        files = new List<string>(new string[] { searchable });
                    }
                }

                if (pdf)
                {
                    string title = "", subject = "", author = "", keywords = "";
                    GetMetadata(ref title, ref subject, ref author, ref keywords, useOCR);
                    Dictionary<string, string> meta = new Dictionary<string, string>();
                    meta["Title"] = title;
                    meta["Subject"] = subject;
                    meta["Author"] = author;
                    meta["Keywords"] = keywords;
                    // The scanned PDFs are temporary; single-page output numbers the pages.
                    temps.AddRange(files);
                    List<string> outputs = new List<string>();
                    for (int i = 0; i < files.Count; i++)
                    {
                        // With three files and output doc.pdf, the results are doc0001.pdf,
                        // doc0002.pdf and doc0003.pdf; a single file takes doc.pdf itself.
                        string dst = files.Count == 1 ? output : Path.ChangeExtension(output, null) + (i + 1).ToString("0000") + ".pdf";
                        if (originalFormat == outputFormat.pdfa)
                        {
                            // A failed conversion aborts the job. Files already converted in
                            // earlier passes stay on disk, and the finally block still runs.
                            if (!ConvertToPdfa(files[i], dst, meta, false))
                            {
                                throw new Exception(Texts.String47);
                            }
                        }
                        else
                        {
                            MetadataToPdf(files[i], dst, meta);
                        }
                        outputs.Add(dst);
                    }
                    files = outputs;
                }

                // Restored before the descriptor is written, so it describes the profile's output.
                outFormat = originalFormat;
                List<string> written = new List<string>(files);
                // A template that is missing by now counts as none.
                string drdFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DirectScan\\DRD\\" + drdTemplate + ".xml";
                if (drdTemplate.Length > 0 && File.Exists(drdFile))
                {
                    DRDTemplate template;
                    using (TextReader tr = new StreamReader(drdFile))
                    {
                        template = (DRDTemplate)new XmlSerializer(typeof(DRDTemplate)).Deserialize(tr);
                    }
                    foreach (string file in files)
                    {
                        // Each descriptor sits beside its file: doc0002.pdf gets doc0002.drd.
                        string drd = Path.ChangeExtension(file, ".drd");
                        // Each descriptor counts its own file's pages: one each for one-file-per-page output.
                        WriteDRD(drd, template, file, files.Count == 1 ? cnt : 1, appReg, dt);
                        written.Add(drd);
                    }
                }
                // Recognize built these names from output in the same way; they are added to the
                // list without checking that they exist.
                if (useOCR)
                {
                    if (useTxt) written.Add(Path.ChangeExtension(output, ".txt"));
                    if (useXml) written.Add(Path.ChangeExtension(output, ".xml"));
                }

                if (zip)
                {
                    // The originals are deleted only after Zip returns, so an exception from Zip
                    // leaves them in place. Afterwards the zip file, named after output, is the
                    // only result.
                    ZipArchive za = new ZipArchive();
                    foreach (string file in written)
                    {
                        za.FilesToCompress.Add(new ZipArchiveFileCompress(file));
                    }
                    string zipFile = Path.ChangeExtension(output, ".zip");
                    za.Zip(zipFile, originalFolder + Path.DirectorySeparatorChar);
                    foreach (string file in written)
                    {
                        File.Delete(file);
                    }
                    written = new List<string>(new string[] { zipFile });
                }

                // written cannot be empty here, because files held at least one entry.
                if (labelProgress != null)
                {
                    labelProgress.Text = Path.GetFileName(written[0]);
                    labelProgress.Perc = 100;
                }
                // The order is files, then descriptors, then text and hOCR, for example
                // "doc.pdf;doc.drd;doc.txt".
                return string.Join(";", written.ToArray());
            }
            finally
            {
                // Runs on every exit: success, the empty-scan return, and any exception.
                outFormat = originalFormat;
                mpFormat = originalMultiPageFormat;
                bwResolution = originalBWRes;
                colorResolution = originalColorRes;
                useOCR = savedOCR;
                zip = savedZip;
                dstFolder = savedFolder;
                foreach (string tmp in temps)
                {
                    // A file that cannot be deleted now is handed to AddToCleanup instead of
                    // failing the job.
                    try
                    {
                        File.Delete(tmp);
                    }
                    catch
                    {
                        AddToCleanup(tmp);
                    }
                }
                // Closes this handle to the named event; the event exists only while some handle
                // to it is open.
                busy.Close();
            }
        }

        private string TempFile(string ext, List<string> temps)
        {
            // A GUID without dashes makes each name unique. Only the path is made here; the
            // scanner or converter creates the file.
            string tmp = Path.Combine(Path.GetTempPath(), "DirectScan" + Guid.NewGuid().ToString("N") + ext);
            temps.Add(tmp);
            return tmp;
        }

        /// <summary>
        /// Scans with the profile's settings into fileName. Single-page output gets a four-digit
        /// page number before the extension; when only one page came, the file takes the plain name.
        /// </summary>
        private List<string> Acquire(bool duplex, string fileName)
        {
            TwainAcquirer acq = twm.CreateAcquirer(twainSource);
            bool bw = clrFormat == colorFormat.bw;
            // Duplex is wanted if either the caller or the profile asks for it.
            bool both = duplex || useDuplex;
            acq.ShowUI = showTwainDialog ? 1 : 0;
            acq.UseFeeder = useADF ? 1 : 0;
            // Hardware duplex is used only when the device reports support; otherwise the manual
            // duplex path further down may be taken.
            acq.UseDuplex = (both && acq.IsDuplexSupported != 0) ? 1 : 0;
            acq.Resolution = bw ? bwResolution : colorResolution;
            acq.ColorMode = bw ? _tagEnumColorMode.TwainxColorModeBW : (clrFormat == colorFormat.grayScale ? _tagEnumColorMode.TwainxColorModeGrayScale : _tagEnumColorMode.TwainxColorModeColor);
            if (outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa)
            {
                acq.FileType = _TwainxFileType.TwainxFileTypePDF;
            }
            else if (outFormat == outputFormat.jpeg)
            {
                acq.FileType = _TwainxFileType.TwainxFileTypeJPEG;
            }
            else if (bw)
            {
                acq.FileType = _TwainxFileType.TwainxFileTypeTIFFG4;
            }
            else
            {
                acq.FileType = (tifCompression == tiffCompression.jpeg) ? _TwainxFileType.TwainxFileTypeTIFFJPEG : _TwainxFileType.TwainxFileTypeTIFFUncompressed;
            }
            acq.JpegQuality = jpegQuality;
            // JPEG has no multipage form, so JPEG output is always one file per page.
            bool multi = mpFormat == multipageFormat.multiPage && outFormat != outputFormat.jpeg;
            acq.MultiPage = multi ? 1 : 0;
            acq.FileName = fileName;

            acq.PageAcquired += delegate
            {
                // Runs once per page. DoEvents lets the status label repaint while the scan is
                // still running.
                cnt++;
                if (labelStatus != null)
                {
                    labelStatus.Text = string.Format(Texts.String48, cnt);
                    Application.DoEvents();
                }
            };
            acq.SinglePageFileName += delegate(ref string name)
            {
                multiCount++;
                // For fileName doc.tif the pages become doc0001.tif, doc0002.tif and so on.
                name = Path.ChangeExtension(fileName, null) + multiCount.ToString("0000") + Path.GetExtension(fileName);
            };
            acq.ReverseDocumentStack += ConfirmReverseDocumentStack;

            // Manual duplex is used only when duplex is wanted, the device lacks hardware duplex,
            // and the acquirer offers manual duplex.
            if (both && acq.IsDuplexSupported == 0 && acq.IsManualDuplexAvailable() != 0)
            {
                acq.AcquireDuplex();
            }
            else
            {
                acq.AcquireFile();
            }

            List<string> files = new List<string>();
            // Reads result files by index until an empty name is returned; the next index is the
            // count so far: 0, 1, 2 and so on.
            for (string f = acq.GetResultFile(0); f.Length > 0; f = acq.GetResultFile(files.Count))
            {
                files.Add(f);
            }
            acq.ClearResultFiles(0);

            // A lone single-page result such as doc0001.tif is renamed to doc.tif. The delete
            // comes first because File.Move fails when the target exists.
            if (!multi && files.Count == 1)
            {
                // ChangeFile has already decided that this name is to be written.
                File.Delete(fileName);
                File.Move(files[0], fileName);
                files[0] = fileName;
            }
            return files;
        }

        /// <summary>
        /// Recognizes the scanned pages in a BackgroundWorker. Text and hOCR go beside the output
        /// when chosen; searchable, when given, receives a searchable PDF.
        /// </summary>
        private void Recognize(List<string> pages, string output, string searchable)
        {
            Cuneiform.Cuneiform engine = new Cuneiform.Cuneiform();
            engine.Language = recognitionLanguage;
            engine.StatusChanged += ShowStatus;
            string txt = useTxt ? Path.ChangeExtension(output, ".txt") : null;
            string xml = useXml ? Path.ChangeExtension(output, ".xml") : null;

            if (showOCRPane)
            {
                ocr = new OCRProcessingPane();
                ocr.Show();
            }
            // The worker thread writes error and done, and the loop below reads them. done is set
            // in finally, so the loop also ends when recognition throws.
            Exception error = null;
            bool done = false;
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            // Progress events are posted back to the UI thread that started the worker, and they
            // run there only while the loop below pumps messages.
            worker.ProgressChanged += backgroundWorker1_ProgressChanged;
            worker.DoWork += delegate
            {
                try
                {
                    // Only 0 and 100 are reported here; the engine's own status goes to ShowStatus
                    // through StatusChanged.
                    worker.ReportProgress(0, Texts.String49);
                    engine.Recognize(pages.ToArray(), txt, xml, searchable);
                    worker.ReportProgress(100, Texts.String49);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    done = true;
                }
            };
            worker.RunWorkerAsync();
            // Polls every 20 ms and pumps messages, so the windows stay responsive while this
            // method returns only after recognition has finished.
            while (!done)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The pane is closed before any error is rethrown, so it does not stay on screen.
            if (ocr != null)
            {
                ocr.Close();
                ocr = null;
            }
            if (error != null)
            {
                // Rethrown on the calling thread, so FinalScan's finally block restores its fields
                // and deletes the temporary files.
                throw error;
            }
        }
    }
}
