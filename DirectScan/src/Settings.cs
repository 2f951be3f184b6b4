/*
 * Declares the option enums and an IDispatch-only COM interface through which late-bound clients
 * count, name and load profiles, start a scan, and read or set scan, output, OCR and metadata
 * options.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace DirectScan
{
    /// <summary>
    /// Each enum below takes values 0, 1, 2 and so on in declaration order, and COM clients see
    /// those integers, so reordering or inserting members changes what existing callers pass; for
    /// example, colorFormat.grayScale is 2.
    /// </summary>
    public enum tiffCompression { jpeg, uncompressed };
    public enum outputFormat { tiff, jpeg, pdf, pdfa };
    public enum multipageFormat { singlePage, multiPage };
    public enum colorFormat { bw, color, grayScale };
    public enum overwriteOption { ask, overwrite, counter };

    /// <summary>
    /// The fixed GUID and the IDispatch-only interface type make clients bind by name or DispId at
    /// run time, so changing the GUID or any DispId breaks callers already using them.
    /// </summary>
    [Guid("955542D5-ED27-4e2c-B199-F7C64EF821AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ScanSettings
    {
        [DispId(1)]
        int GetProfileCount();
        [DispId(2)]
        string GetProfileName(int index);
        [DispId(3)]
        bool LoadProfile(string profileName);
        [DispId(4)]
        string Scan(bool duplex, bool verbose);

        [DispId(5)]
        bool UseADF { get; set; }
        [DispId(6)]
        bool UseDuplex { get; set; }
        [DispId(7)]
        string TwainSource { get; set; }
        [DispId(8)]
        bool ShowTwainDialog { get; set; }
        [DispId(9)]
        bool Zip { get; set; }

        [DispId(10)]
        int BWResolution { get; set; }
        [DispId(11)]
        int ColorResolution { get; set; }

        [DispId(12)]
        multipageFormat MultipageFormat { get; set; }
        [DispId(13)]
        colorFormat ColorFormat { get; set; }
        [DispId(14)]
        int JpegQuality { get; set; }
        [DispId(15)]
        tiffCompression TiffCompression { get; set; }
        [DispId(16)]
        outputFormat OutputFormat { get; set; }
        [DispId(17)]
        string DestinationFolder { get; set; }
        [DispId(18)]
        string FileName { get; set; }
        [DispId(19)]
        bool UseSubfolders { get; set; }
        /// <summary>
        /// COM callers receive and pass this array as a SAFEARRAY of BSTR strings.
        /// </summary>
        [DispId(20)]
        string[] SubfoldersDefinition { get; set; }
        [DispId(21)]
        string DrdTemplate { get; set; }
        [DispId(22)]
        string DateFormat { get; set; }
        [DispId(23)]
        string TimeFormat { get; set; }
        [DispId(24)]
        overwriteOption OverwriteOption { get; set; }

        [DispId(25)]
        bool UseOCR { get; set; }
        [DispId(26)]
        int RecognitionLanguage { get; set; }
        [DispId(27)]
        bool UseTxt { get; set; }
        [DispId(28)]
        bool UseXml { get; set; }

        [DispId(29)]
        string MetadataTitle { get; set; }
        [DispId(30)]
        string MetadataSubject { get; set; }
        [DispId(31)]
        string MetadataAuthor { get; set; }
        [DispId(32)]
        string MetadataKeywords { get; set; }
    }
}
