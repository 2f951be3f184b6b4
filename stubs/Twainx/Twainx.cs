// Stand-in for the scanner component (COM, Interop.Twainx) and its device: plain managed classes with
// the public names of Interop.Twainx. A TWAIN source is a subfolder of the folder TWAINX_SOURCES names.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Twainx
{
    public interface ITwainManager
    {
        int IsTwainAvailable();
        int StartSession();
        int EndSession();
        object EnumTwainSources();
        TwainAcquirer CreateAcquirer(string TwainSourceName);
        int IsDeviceOnline(string TwainSourceName);
    }

    /// <summary>
    /// ComImport and CoClass only let `new TwainManager()` compile to `new TwainManagerClass()`;
    /// calls through the interface are ordinary managed calls (checked under Mono).
    /// </summary>
    [ComImport, Guid("5AE288B3-DF1C-40AA-A846-3202100ECE16"), CoClass(typeof(TwainManagerClass))]
    public interface TwainManager : ITwainManager
    {
    }

    public class TwainManagerClass : TwainManager
    {
        static string Root
        {
            get { return Environment.GetEnvironmentVariable("TWAINX_SOURCES"); }
        }

        public int IsTwainAvailable()
        {
            return !string.IsNullOrEmpty(Root) && Directory.Exists(Root) ? 1 : 0;
        }

        public int StartSession()
        {
            return IsTwainAvailable();
        }

        /// <summary>
        /// There is no session state to end.
        /// </summary>
        public int EndSession()
        {
            return 1;
        }

        /// <summary>
        /// The source names (subfolders of TWAINX_SOURCES) in name order, as a string[].
        /// </summary>
        public object EnumTwainSources()
        {
            if (IsTwainAvailable() == 0)
            {
                return new string[0];
            }
            string[] names = Array.ConvertAll(Directory.GetDirectories(Root), Path.GetFileName);
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }

        public TwainAcquirer CreateAcquirer(string TwainSourceName)
        {
            if (IsDeviceOnline(TwainSourceName) == 0)
            {
                throw new COMException("The TWAIN source \"" + TwainSourceName + "\" is not available.", unchecked((int)0x80004005));
            }
            return new TwainAcquirerClass(Path.Combine(Root, TwainSourceName));
        }

        public int IsDeviceOnline(string TwainSourceName)
        {
            return IsTwainAvailable() != 0 && !string.IsNullOrEmpty(TwainSourceName) && Directory.Exists(Path.Combine(Root, TwainSourceName)) ? 1 : 0;
        }
    }

    public interface ITwainAcquirer
    {
        int ShowUI { get; set; }
        int UseFeeder { get; set; }
        int UseDuplex { get; set; }
        int Resolution { get; set; }
        _tagEnumColorMode ColorMode { get; set; }
        _TwainxFileType FileType { get; set; }
        int JpegQuality { get; set; }
        int MultiPage { get; set; }
        string FileName { get; set; }
        int IsFeederSupported { get; }
        int IsDuplexSupported { get; }
        int AcquireFile();
        int AcquireDuplex();
        int IsManualDuplexAvailable();
        string GetResultFile(int index);
        void ClearResultFiles(int DeleteFiles);
    }

    public delegate void ITwainAcquirerEvents_PageAcquiredEventHandler();

    public delegate void ITwainAcquirerEvents_ReverseDocumentStackEventHandler(ref int Cancel);

    public delegate void ITwainAcquirerEvents_SinglePageFileNameEventHandler(ref string lpszFileName);

    public interface ITwainAcquirerEvents_Event
    {
        event ITwainAcquirerEvents_PageAcquiredEventHandler PageAcquired;
        event ITwainAcquirerEvents_ReverseDocumentStackEventHandler ReverseDocumentStack;
        event ITwainAcquirerEvents_SinglePageFileNameEventHandler SinglePageFileName;
    }

    [ComImport, Guid("91888D43-12A8-46CE-8C8D-99F64FFCC278"), CoClass(typeof(TwainAcquirerClass))]
    public interface TwainAcquirer : ITwainAcquirer, ITwainAcquirerEvents_Event
    {
    }

    public interface ISti
    {
        int RegisterApplication(string lpszAppName, string lpszCommandLine);
        void UnregisterApplication(string lpszAppName);
        int IsLaunchedBySti { get; }
        string EventName { get; }
        string TwainName { get; }
        _tagEnumStiEvent EventType { get; }
    }

    [ComImport, Guid("96F940C8-FC11-4C3D-AEE4-A2FCC8092717"), CoClass(typeof(StiClass))]
    public interface Sti : ISti
    {
    }

    /// <summary>
    /// Scanner-button service. Registrations live in HKCU\Software\Twainx\StiApplications (name =
    /// command line); a button launch is a start with /StiDevice:&lt;source&gt; /StiEvent:&lt;{guid}&gt;.
    /// </summary>
    public class StiClass : Sti
    {
        const string AppsKey = @"Software\Twainx\StiApplications";

        public int RegisterApplication(string lpszAppName, string lpszCommandLine)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppsKey))
            {
                key.SetValue(lpszAppName, lpszCommandLine);
            }
            return 1;
        }

        public void UnregisterApplication(string lpszAppName)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppsKey))
            {
                key.DeleteValue(lpszAppName, false);
            }
        }

        public int IsLaunchedBySti
        {
            get { return TwainName.Length > 0 && EventName.Length > 0 ? 1 : 0; }
        }

        public string EventName
        {
            get { return Argument("/StiEvent:"); }
        }

        public string TwainName
        {
            get { return Argument("/StiDevice:"); }
        }

        public _tagEnumStiEvent EventType
        {
            get
            {
                return string.Equals(EventName, "{A6C5A715-8C6E-11D2-977A-0000F87A926F}", StringComparison.OrdinalIgnoreCase)
                    ? _tagEnumStiEvent.Scan : _tagEnumStiEvent.Unknown;
            }
        }

        static string Argument(string prefix)
        {
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                if (arg.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    return arg.Substring(prefix.Length);
                }
            }
            return "";
        }
    }

    public enum _TwainxFileType
    {
        TwainxFileTypePDF = 1,
        TwainxFileTypeTIFFG4 = 2,
        TwainxFileTypeTIFFJPEG = 3,
        TwainxFileTypeTIFFUncompressed = 4,
        TwainxFileTypeJPEG = 5,
    }

    public enum _tagEnumColorMode
    {
        TwainxColorModeDefault = 0,
        TwainxColorModeBW = 1,
        TwainxColorModeGrayScale = 2,
        TwainxColorModeColor = 3,
    }

    public enum _tagEnumStiEvent
    {
        Unknown = 0,
        Connected = 1,
        Disconnected = 2,
        Scan = 3,
        ScanPrint = 4,
        ScanFax = 5,
        UserDefined1 = 6,
        UserDefined2 = 7,
        UserDefined3 = 8,
    }
}
