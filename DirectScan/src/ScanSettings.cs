/*
 * Holds one scanning profile and turns it into output file names and DRD index files. Settings
 * live in fields behind public properties, which XmlSerializer reads from and writes to
 * per-profile XML files. The class is also exposed to COM under a ProgId. COM clients reach it
 * only through _ScanSettings, because ClassInterfaceType.None is set, and members marked
 * ComVisible(false) are hidden from them. The calls go in this order: GetProfileCount or
 * GetProfileName lists the saved profiles, LoadProfile copies one into this instance and records
 * its name, and Scan then runs FinalScan. During that scan, %TOKEN% placeholders are expanded by
 * ReplaceParams for file paths, by ReplaceVars for DRD values and by GetMetadata for PDF metadata.
 * All three share the counter, user-input and original* state.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Twainx;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using PdfNET.Pdfa;
using System.Drawing.Imaging;
using Cuneiform;
using NETCommon.Variables;
using System.IO;
using PdfNET;
using System.Reflection;

namespace DirectScan
{
    [XmlRootAttribute("ScanSettings")]
    [GuidAttribute("07C71B9C-1D07-42E8-8FD7-E83F4B0263AA")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ProgId("DirectScan.Auto")]
    public partial class ScanSettings : _ScanSettings
    {
        /// <summary>
        /// TWAIN manager used for source enumeration. Scan replaces it with a fresh instance on
        /// every call, Default takes the caller's instance, and LoadSources does nothing while it
        /// is null.
        /// </summary>
        internal TwainManager twm = null;
        /// <summary>
        /// Set only by a successful LoadProfile. Scan returns "" while it is null, and it is the
        /// value substituted for %PROFILE-NAME% and %PROFIL-NAME%.
        /// </summary>
        internal string settingName;
        internal string[] twSources = null;
        /// <summary>
        /// Null until the first GetProfileCount call, then cached. Profile files added to the
        /// folder later are not seen by this instance.
        /// </summary>
        internal List<string> settingsList = null;

        /// <summary>
        /// Overwritten by Scan's argument. When false, the error boxes in Scan and WriteDRD are
        /// suppressed.
        /// </summary>
        internal bool verbose = true;
        internal Label labelStatus = null;
        internal ProgressLabel labelProgress = null;
        /// <summary>
        /// The text typed in the UserInput dialog. Token expansion uses it only while inputDone is
        /// true, and Scan clears inputDone afterwards so the next scan prompts again.
        /// </summary>
        private string userInput = "";
        internal bool inputDone = false;
        /// <summary>
        /// Stays null until FindUserInputAndCounter sees a counter token and draws a number from
        /// the registry. A null counter concatenates as empty text in ReplaceParams.
        /// </summary>
        private string counter = null;
        internal string destPath = null;
        /// <summary>
        /// Page count reported as PAGES-COUNT by GetMetadata.
        /// </summary>
        private int cnt = 0;
        /// <summary>
        /// Captured when the instance is created. GetMetadata reports it as SCAN-DATE and
        /// SCAN-TIME, while DATE and TIME come from the clock at the time of the call.
        /// </summary>
        private DateTime dt = DateTime.Now;
        /// <summary>
        /// When OCR is on, ReplaceVars and GetMetadata report the folder, file name, format and
        /// resolutions from these original* fields instead of the live settings.
        /// </summary>
        private string originalFolder = "";
        private string originalFileName = "";
        private int multiCount = 0;
        private multipageFormat originalMultiPageFormat = multipageFormat.multiPage;

        private outputFormat originalFormat = outputFormat.tiff;
        private bool defaultCountInCaseOfOnePageOnly = false;
        private OCRProcessingPane ocr = null;
        private bool isSample = false;
        /// <summary>
        /// Lowercase hex strings that ActSam compares with the calling assembly's public key token.
        /// A match turns on sample mode.
        /// </summary>
        private List<string> licenseEnum = new List<string>(new string[] { "7f315ee50d13c886", "f92b5e01a31c3a90" });
        private int originalColorRes = 0;
        private int originalBWRes = 0;

        /// <summary>
        /// Persisted settings behind the public properties. These initializers are the values of a
        /// new or freshly deserialized instance. Default applies a similar set but picks
        /// black-and-white where the initializer picks colour.
        /// </summary>
        private bool useADF = false;
        private bool useDuplex = false;
        private string twainSource = String.Empty;
        private bool showTwainDialog = true;
        private bool showOCRPane = true;
        private bool zip = false;
        private int bwResolution = 300;
        private int colorResolution = 100;
        private multipageFormat mpFormat = multipageFormat.multiPage;
        private overwriteOption owOpt = overwriteOption.ask;
        private colorFormat clrFormat = colorFormat.color;
        private int jpegQuality = 75;
        private tiffCompression tifCompression = tiffCompression.jpeg;
        private outputFormat outFormat = outputFormat.pdf;
        /// <summary>
        /// Defaults to the user's Documents folder (SpecialFolder.Personal).
        /// </summary>
        private string dstFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private string fName = Texts.String38;
        private bool useSubfolders = false;
        private string[] subfoldersDefinition = null;
        private string drdTemplate = "";
        /// <summary>
        /// Both formats use the profile's own pattern letters, which ReplaceDate and ReplaceTime
        /// translate into .NET format patterns.
        /// </summary>
        private string dateFormat = "YYYYMMDD";
        /// <summary>
        /// Starts as "", which ReplaceTime reads as HHMMSS. Assigning through TimeFormat turns null
        /// or "" into "HHMMSS" straight away.
        /// </summary>
        private string timeFormat = "";
        private bool useOCR = false;
        private int recognitionLanguage = -1;
        private bool useTxt = false;
        private bool useXml = false;

        private string metadataTitle = "";
        private string metadataSubject = "";
        private string metadataAuthor = "";
        private string metadataKeywords = "";

        [XmlElementAttribute("useADF")]
        public bool UseADF
        {
            get { return useADF; }
            set { useADF = value; }
        }

        [XmlElementAttribute("useDuplex")]
        public bool UseDuplex
        {
            get { return useDuplex; }
            set { useDuplex = value; }
        }

        [XmlElementAttribute("twainSource")]
        public string TwainSource
        {
            get { return twainSource; }
            // Null becomes "" here, as it also does in DestinationFolder, FileName and
            // DrdTemplate, so a value assigned through these setters is never null.
            set
            {
                twainSource = value;
                if (twainSource == null)
                {
                    twainSource = "";
                }
            }
        }

        [XmlElementAttribute("showTwainDialog")]
        public bool ShowTwainDialog
        {
            get { return showTwainDialog; }
            set { showTwainDialog = value; }
        }

        [XmlElementAttribute("showOCRPane")]
        public bool ShowOCRPane
        {
            get { return showOCRPane; }
            set { showOCRPane = value; }
        }

        [XmlElementAttribute("zip")]
        public bool Zip
        {
            get { return zip; }
            set { zip = value; }
        }

        [XmlElementAttribute("bwResolution")]
        public int BWResolution
        {
            get { return bwResolution; }
            set { bwResolution = value; }
        }

        [XmlElementAttribute("colorResolution")]
        public int ColorResolution
        {
            get { return colorResolution; }
            set { colorResolution = value; }
        }

        [XmlElementAttribute("multipageFormat")]
        public multipageFormat MultipageFormat
        {
            get { return mpFormat; }
            set { mpFormat = value; }
        }

        [XmlElementAttribute("overwriteOption")]
        public overwriteOption OverwriteOption
        {
            get { return owOpt; }
            set { owOpt = value; }
        }

        [XmlElementAttribute("colorFormat")]
        [ComVisible(false)]
        public colorFormat ColorFormat
        {
            get { return clrFormat; }
            set { clrFormat = value; }
        }

        [XmlElementAttribute("jpegQuality")]
        [ComVisible(false)]
        public int JpegQuality
        {
            get { return jpegQuality; }
            set { jpegQuality = value; }
        }

        [XmlElementAttribute("tiffCompression")]
        [ComVisible(false)]
        public tiffCompression TiffCompression
        {
            get { return tifCompression; }
            set { tifCompression = value; }
        }

        [XmlElementAttribute("outputFormat")]
        [ComVisible(false)]
        public outputFormat OutputFormat
        {
            get { return outFormat; }
            // While Program.test is true, an assignment is ignored unless ActSam has already set
            // isSample, so the field keeps its earlier value (pdf on a new instance).
            // LoadProfile's copy of OutputFormat goes through this same gate.
            set { if (!Program.test || isSample) outFormat = value; }
        }

        [XmlElementAttribute("destinationFolder")]
        [ComVisible(false)]
        public string DestinationFolder
        {
            get { return dstFolder; }
            set
            {
                dstFolder = value;
                if (dstFolder == null)
                {
                    dstFolder = "";
                }
            }
        }

        [XmlElementAttribute("fileName")]
        [ComVisible(false)]
        public string FileName
        {
            get { return fName; }
            set {
                fName = value;
                if (fName == null)
                {
                    fName = "";
                }
            }
        }

        [XmlElementAttribute("useSubfolders")]
        [ComVisible(false)]
        public bool UseSubfolders
        {
            get { return useSubfolders; }
            set { useSubfolders = value; }
        }

        /// <summary>
        /// Serialized as one subfolderDefinition item per folder level. It can be null, as Default
        /// sets it. GetOutputFileName and ReplaceVars index it whenever subfolders are switched on.
        /// </summary>
        [ComVisible(false)]
        [XmlArray("subfoldersDefinition")]
        [XmlArrayItem("subfolderDefinition", typeof(string))]
        public string[] SubfoldersDefinition
        {
            get { return subfoldersDefinition; }
            set { subfoldersDefinition = value; }
        }

        [XmlElementAttribute("drdTemplate")]
        [ComVisible(false)]
        public string DrdTemplate
        {
            get { return drdTemplate; }
            set
            {
                drdTemplate = value;
                if (drdTemplate == null)
                {
                    drdTemplate = "";
                }
            }
        }

        [XmlElementAttribute("dateFormat")]
        [ComVisible(false)]
        public string DateFormat
        {
            get { return dateFormat; }
            set
            {
                dateFormat = value;
                if (dateFormat == null)
                {
                    dateFormat = "";
                }
                if (dateFormat == "")
                {
                    dateFormat = "YYYYMMDD";
                }
            }
        }

        [XmlElementAttribute("timeFormat")]
        [ComVisible(false)]
        public string TimeFormat
        {
            get { return timeFormat; }
            set
            {
                timeFormat = value;
                if (timeFormat == null)
                {
                    timeFormat = "";
                }
                if (timeFormat == "")
                {
                    timeFormat = "HHMMSS";
                }
            }
        }

        /// <summary>
        /// These properties carry no XmlElement attribute. XmlSerializer still writes public
        /// read/write properties, so they are stored under their property names, such as UseOCR and
        /// RecognitionLanguage.
        /// </summary>
        public bool UseOCR
        {
            get { return useOCR; }
            set { useOCR = value; }
        }

        public bool UseTxt
        {
            get { return useTxt; }
            set { useTxt = value; }
        }

        public bool UseXml
        {
            get { return useXml; }
            set { useXml = value; }
        }

        public int RecognitionLanguage
        {
            get { return recognitionLanguage; }
            set { recognitionLanguage = value; }
        }

        public string MetadataTitle
        {
            get { return metadataTitle; }
            set { metadataTitle = value; }
        }

        public string MetadataSubject
        {
            get { return metadataSubject; }
            set { metadataSubject = value; }
        }

        public string MetadataAuthor
        {
            get { return metadataAuthor; }
            set { metadataAuthor = value; }
        }

        public string MetadataKeywords
        {
            get { return metadataKeywords; }
            set { metadataKeywords = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build the temporary
        /// instance in LoadProfile. The field initializers then supply values for any elements the
        /// file lacks.
        /// </summary>
        public ScanSettings()
        {
        }

        /// <summary>
        /// Lists the .xml files in %APPDATA%\DirectScan\Settings, sorted by full path, and keeps
        /// their names without extension. For example, "B.xml", "a.XML", "notes.txt" and ".xml"
        /// give a count of 2: the text file is skipped and ".xml" has an empty name. The list is
        /// built only once per instance.
        /// </summary>
        public int GetProfileCount()
        {
            if (settingsList == null)
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DirectScan\Settings";
                // Directory.GetFiles throws if the Settings folder does not exist, and nothing
                // here catches it.
                string[] files = Directory.GetFiles(folder);

                Array.Sort(files);

                settingsList = new List<string>();

                for (int i = 0; i < files.Length; i++)
                {

                    string pfn = Path.GetFileNameWithoutExtension(files[i]);
                    if (pfn.Length == 0)
                    {
                        continue;
                    }

                    string ext = Path.GetExtension(files[i]);
                    // The extension is compared in upper case, so .xml, .XML and .Xml all count as
                    // profiles.
                    if (ext.ToUpper() != ".XML")
                    {
                        continue;
                    }

                    settingsList.Add(pfn);
                }
            }

            return settingsList.Count;
        }

        /// <summary>
        /// Calls GetProfileCount first so the cached list exists. An out-of-range index returns ""
        /// rather than throwing.
        /// </summary>
        public string GetProfileName(int index)
        {
            GetProfileCount();
            if (index >= 0 && index < settingsList.Count)
            {
                return settingsList[index];
            }
            return "";
        }

        /// <summary>
        /// Reads &lt;profileName&gt;.xml from the Settings folder and copies its values into this
        /// instance. A null name or a missing file returns false silently. A file that cannot be
        /// deserialized shows a message and returns false.
        /// </summary>
        public bool LoadProfile(string profileName)
        {
            if (profileName == null)
            {
                return false;
            }

            bool ret = false;
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DirectScan";
            folder += @"\Settings\";

            string fn = folder + profileName + ".xml";
            if (File.Exists(fn))
            {
                try
                {
                    RegistryKey applicationKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan");
                    ScanSettings ss = null;

                    try
                    {
                        // The file is deserialized into a separate instance, so an unreadable file
                        // leaves this instance's settings untouched.
                        XmlSerializer xs = new XmlSerializer(typeof(ScanSettings));
                        using (TextReader tr = new StreamReader(fn))
                        {
                            ss = (ScanSettings)xs.Deserialize(tr);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Texts.String4 + ex.Message);
                        return false;
                    }

                    ret = true;
                    // Recording the name here is what allows Scan to proceed. The name also feeds
                    // the profile-name tokens.
                    settingName = profileName;


                    // Some values go through property setters, which normalize nulls and apply the
                    // OutputFormat gate; others are copied straight into fields. Runtime state
                    // such as twm, counter and the original* fields is not taken from the file.
                    ShowTwainDialog = ss.ShowTwainDialog;
                    SubfoldersDefinition = ss.SubfoldersDefinition;
                    TiffCompression = ss.tifCompression;
                    twainSource = ss.twainSource;
                    UseADF = ss.useADF;
                    UseDuplex = ss.UseDuplex;
                    UseSubfolders = ss.UseSubfolders;
                    Zip = ss.Zip;

                    BWResolution = ss.BWResolution;
                    ColorFormat = ss.ColorFormat;
                    ColorResolution = ss.ColorResolution;
                    DestinationFolder = ss.DestinationFolder;
                    DrdTemplate = ss.DrdTemplate;
                    FileName = ss.FileName;
                    JpegQuality = ss.JpegQuality;
                    MultipageFormat = ss.MultipageFormat;
                    OutputFormat = ss.OutputFormat;
                    dateFormat = ss.dateFormat;
                    timeFormat = ss.timeFormat;
                    OverwriteOption = ss.OverwriteOption;
                    useOCR = ss.useOCR;
                    useTxt = ss.useTxt;
                    useXml = ss.useXml;
                    recognitionLanguage = ss.recognitionLanguage;
                    showOCRPane = ss.showOCRPane;
                    metadataTitle = ss.metadataTitle;
                    metadataSubject = ss.metadataSubject;
                    metadataAuthor = ss.metadataAuthor;
                    metadataKeywords = ss.metadataKeywords;
                }
                catch
                {
                    // An exception at this point returns false. Any values copied before the
                    // failure keep their new contents, and settingName is already set.
                    ret = false;

                }
            }

            return ret;
        }

        /// <summary>
        /// Runs FinalScan for the loaded profile and returns its string result. The result is ""
        /// when no profile has been loaded or when anything throws, and the error is shown only if
        /// verbose is true.
        /// </summary>
        public string Scan(bool duplex, bool verbose)
        {
            string ret = "";

            if (settingName == null)
            {
                return ret;
            }

            try
            {
                // CreateSubKey opens the per-user application key, creating it if needed. The
                // counter, user input and replacement character are read from this key during the
                // scan.
                RegistryKey applicationKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan");

                this.verbose = verbose;

                twm = new TwainManager();

                ret = FinalScan(duplex, applicationKey);

                // Reached only when FinalScan returns normally. Clearing inputDone makes the next
                // scan ask for user input again.
                inputDone = false;
            }
            catch (Exception e)
            {
                ret = "";
                if (verbose)
                {
                    MessageBox.Show(Texts.String21 + e.Message, "DirectScan");
                }
            }

            return ret;
        }

        /// <summary>
        /// Refreshes twSources only when a manager is set and IsTwainAvailable returns non-zero.
        /// Otherwise the previous list is kept.
        /// </summary>
        internal void LoadSources()
        {
            if (twm != null)
            {
                if (twm.IsTwainAvailable() != 0)
                {
                    twSources = (string[])twm.EnumTwainSources();
                }
            }
        }

        /// <summary>
        /// Resets the scan and output settings to defaults and attaches the given TWAIN manager.
        /// OCR, date/time and metadata settings are left as they are.
        /// </summary>
        internal void Default(TwainManager twainManager)
        {
            this.twm = twainManager;

            LoadSources();

            bwResolution = 300;
            colorResolution = 100;
            showTwainDialog = true;
            mpFormat = multipageFormat.multiPage;
            clrFormat = colorFormat.bw;
            jpegQuality = 75;
            tifCompression = tiffCompression.jpeg;
            outFormat = outputFormat.pdf;
            dstFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fName = Texts.String38;
            useSubfolders = false;
            subfoldersDefinition = null;
            twainSource = String.Empty;
            drdTemplate = "";
            zip = false;

            // The first enumerated source becomes the default. With no sources, twainSource stays
            // "".
            if (twSources != null)
            {
                if (twSources.Length > 0)
                {
                    twainSource = twSources[0];
                }
            }

            useADF = false;
            useDuplex = false;
        }

        /// <summary>
        /// Reads the registry value Counter (0 if absent), parses it as a decimal, adds one and
        /// stores the result back. For example, a stored 41 returns 42. An unparsable value counts
        /// as 0, so the result is 1.
        /// </summary>
        private int NextCounter(RegistryKey appReg)
        {
            decimal num = 0;

            decimal.TryParse(appReg.GetValue("Counter", 0).ToString(), out num);

            int c = ((int)num) + 1;
            appReg.SetValue("Counter", c);
            return c;
        }

        /// <summary>
        /// Replaces every occurrence of param, matching case exactly. The search restarts from the
        /// start of the string after each replacement. For example, "%USER%-%USER%" with "ann"
        /// becomes "ann-ann".
        /// </summary>
        private string ReplaceParam(string path, string param, string value)
        {
            while (true)
            {
                int idx = path.IndexOf(param);
                if (idx < 0)
                {
                    break;
                }

                path = path.Substring(0, idx) + value + path.Substring(idx + param.Length);
            }

            return path;
        }

        /// <summary>
        /// Replaces each character that Windows forbids in file names with the replacement text.
        /// For example, "a/b:c" with "_" becomes "a_b_c".
        /// </summary>
        private string ReplaceNA(string value, string replacement)
        {
            value = value.Replace(@"\", replacement);
            value = value.Replace("/", replacement);
            value = value.Replace(":", replacement);
            value = value.Replace("*", replacement);
            value = value.Replace("?", replacement);
            value = value.Replace("<", replacement);
            value = value.Replace(">", replacement);
            value = value.Replace("|", replacement);

            return value;
        }

        /// <summary>
        /// Formats dt with the profile's date pattern and substitutes it for key. Null or blank
        /// patterns fall back to YYYYMMDD.
        /// </summary>
        internal string ReplaceDate(string val, string key, DateTime dt, string na)
        {
            string fmt = dateFormat;
            if (fmt == null)
            {
                fmt = "";
            }
            fmt = fmt.Trim();
            if (fmt.Length == 0)
            {
                fmt = "YYYYMMDD";
            }
            // The profile pattern is translated into a .NET pattern: "YYYYMMDD" becomes "yyyyMMDD"
            // and then "yyyyMMdd". Lowercase m is turned into month, not minutes.
            fmt = fmt.Replace("Y", "y");
            fmt = fmt.Replace("D", "d");
            fmt = fmt.Replace("m", "M");

            string v = dt.ToString(fmt);
            // A non-empty na cleans separators out of the formatted value, for example turning "/"
            // into "_". ReplaceVars passes "", so DRD values keep the separators.
            if (na != null && na.Length > 0)
            {
                v = ReplaceNA(v, na);
            }

            // String.Replace matches case exactly, unlike ReplaceVar.
            return val.Replace(key, v);
        }

        /// <summary>
        /// Formats dt with the profile's time pattern and substitutes it for key. Null or blank
        /// patterns fall back to HHMMSS.
        /// </summary>
        internal string ReplaceTime(string val, string key, DateTime dt, string na)
        {
            string fmt = timeFormat;
            if (fmt == null)
            {
                fmt = "";
            }
            fmt = fmt.Trim();
            if (fmt.Length == 0)
            {
                fmt = "HHMMSS";
            }
            // The translation runs: "HHMMSS" becomes "HHmmSS" and then "HHmmss"; "hh:MM" becomes
            // "HH:mm". In paths, ReplaceNA then turns the ":" into the replacement character.
            fmt = fmt.Replace("h", "H");
            fmt = fmt.Replace("M", "m");
            fmt = fmt.Replace("S", "s");

            string v = dt.ToString(fmt);
            if (na != null && na.Length > 0)
            {
                v = ReplaceNA(v, na);
            }

            return val.Replace(key, v);
        }

        /// <summary>
        /// Expands the tokens allowed in folder and file names. The character used for forbidden
        /// characters comes from the registry value Replacement and defaults to "_".
        /// </summary>
        internal string ReplaceParams(string path, RegistryKey appReg, DateTime dt)
        {
            string na = (string)appReg.GetValue("Replacement", "_");
            int idx;
            while (true)
            {
                idx = path.IndexOf("%COUNTER%");
                if (idx < 0)
                {
                    idx = path.IndexOf("%ZAEHLER%");
                    if (idx < 0)
                    {
                        break;
                    }
                }

                // Both counter tokens are nine characters long, which is why a fixed 9 is skipped
                // for either of them.
                path = path.Substring(0, idx) + counter + path.Substring(idx + 9);
            }

            path = ReplaceParam(path, "%WSNAME%", Environment.MachineName);
            path = ReplaceParam(path, "%ANWENDER%", Environment.UserName);
            path = ReplaceParam(path, "%USER%", Environment.UserName);
            path = ReplaceParam(path, "%PROFILE-NAME%", settingName);
            path = ReplaceParam(path, "%PROFIL-NAME%", settingName);
            path = ReplaceDate(path, "%SCAN-DATE%", dt, na);
            path = ReplaceDate(path, "%SCAN-DATUM%", dt, na);
            path = ReplaceTime(path, "%SCAN-TIME%", dt, na);
            path = ReplaceTime(path, "%SCAN-ZEIT%", dt, na);

            // User input is used only after the dialog has run, and it passes through ReplaceNA so
            // it cannot add path separators.
            string ui = "";
            if (inputDone)
            {
                ui = userInput;
            }


            path = ReplaceParam(path, "%USER-INPUT%", ReplaceNA(ui, na));
            path = ReplaceParam(path, "%BENUTZER-EINGABE%", ReplaceNA(ui, na));

            return path;
        }

        /// <summary>
        /// Chooses the extension from the format: pdf and pdfa give ".pdf", jpeg gives ".jpg", and
        /// every other format gives ".tif".
        /// </summary>
        private string GetExtension()
        {
            string ext = ".tif";
            if (outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa)
            {
                ext = ".pdf";
            }
            else if (outFormat == outputFormat.jpeg)
            {
                ext = ".jpg";
            }
            return ext;
        }

        /// <summary>
        /// Builds the destination path as folder, then optional subfolders, then file name plus
        /// extension, with each part expanded. For example, dstFolder "Out", fName "Doc%COUNTER%",
        /// counter "7" and tiff output give "Out\Doc7.tif".
        /// </summary>
        internal string GetOutputFileName(RegistryKey appReg, DateTime dt)
        {
            string path = ReplaceParams(dstFolder, appReg, dt) + "\\";

            // Subfolder levels are added only when OCR is off and the output is neither PDF nor
            // PDF/A. In those cases the file goes straight into the destination folder.
            if ((useSubfolders) && (!useOCR) && (outFormat != outputFormat.pdf) && (outFormat != outputFormat.pdfa))
            {
                foreach (var folder in subfoldersDefinition)
                {
                    path += ReplaceParams(folder, appReg, dt) + "\\";
                }
            }

            path += ReplaceParams(fName, appReg, dt) + GetExtension();

            return path;
        }

        /// <summary>
        /// Prepares the state that the expansion methods need for val. It shows the UserInput
        /// dialog once per scan if val contains an input token, and draws a counter number if val
        /// contains a counter token and none is held yet.
        /// </summary>
        private void FindUserInputAndCounter(string val, RegistryKey appReg)
        {
            int idx;

            if (!inputDone)
            {

                idx = val.IndexOf("%USER-INPUT%");
                if (idx < 0)
                {
                    idx = val.IndexOf("%BENUTZER-EINGABE%");
                }

                if (idx >= 0)
                {
                    // The dialog's result is not checked. The text is read back from the registry
                    // value UserInput after the dialog closes, and inputDone is set either way.
                    using (UserInput f = new UserInput())
                    {
                        f.ShowDialog();
                    }

                    userInput = (string)appReg.GetValue("UserInput", "");
                    inputDone = true;
                }
            }

            if (counter == null)
            {
                idx = val.IndexOf("%COUNTER%");
                if (idx < 0)
                {
                    idx = val.IndexOf("%ZAEHLER%");
                }

                // Each registry increment happens at most once while counter is null, so several
                // templates in one scan share the same number.
                if (idx >= 0)
                {
                    counter = NextCounter(appReg).ToString();
                }
            }
        }

        /// <summary>
        /// Applies the overwrite option to a path that already exists and returns the path to write
        /// to. With any other option the path is returned unchanged.
        /// </summary>
        private string ChangeFile(string path)
        {
            if (OverwriteOption == overwriteOption.ask)
            {
                if (File.Exists(path))
                {
                    // Button2 (No) is the default. Yes overwrites; No lets the user pick another
                    // name.
                    if (MessageBox.Show(Texts.String45, Texts.String29, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        using (SaveFileDialog sf = new SaveFileDialog())
                        {
                            sf.FileName = path;
                            // If the save dialog is cancelled, the original path is returned and
                            // the existing file is left in place.
                            if (sf.ShowDialog() == DialogResult.OK)
                            {
                                path = sf.FileName;
                            }
                        }
                    }
                    else
                    {
                        File.Delete(path);
                    }
                }
            }

            if (OverwriteOption == overwriteOption.counter)
            {
                if (File.Exists(path))
                {
                    string e = Path.GetExtension(path);
                    string str = path.Substring(0, path.Length - e.Length);
                    // Appends a four-digit suffix before the extension. For example, "Out\Doc.pdf"
                    // becomes "Out\Doc0001.pdf", or the first free number up to 9999. If all of
                    // them exist, the path is returned unchanged.
                    for (int i = 1; i < 10000; i++)
                    {
                        string dest = str + i.ToString("0000") + e;
                        if (!File.Exists(dest))
                        {
                            path = dest;
                            break;
                        }
                    }
                }
            }

            return path;
        }

        /// <summary>
        /// A Label that paints a diagonal gradient bar across Perc percent of its width.
        /// </summary>
        public class ProgressLabel : Label
        {
            private System.Drawing.Color progressColor;
            private int perc = 0;
            private System.Drawing.Color baseColor;

            public ProgressLabel()
                : base()
            {
                ProgressColor = System.Drawing.Color.CornflowerBlue;
                
            }

            public int Perc
            {
                get
                {
                    return perc;
                }
                set
                {
                    // Assigning the same value does nothing. A new value pumps pending messages
                    // and repaints at once, so the bar moves even while the UI thread is busy.
                    if (perc != value)
                    {
                        perc = value;
                        if (value < 0)
                        {
                            value = 0;
                        }
                        if (value > 100)
                        {
                            value = 100;
                        }
                        Application.DoEvents();
                        this.Refresh();
                    }
                }
            }

            public System.Drawing.Color ProgressColor
            {
                set
                {
                    progressColor = value;
                    // The base colour is halfway between the progress colour and white. For
                    // CornflowerBlue (100,149,237) that gives (177,202,246).
                    baseColor = System.Drawing.Color.FromArgb((progressColor.R + 255) / 2, (progressColor.G + 255) / 2, (progressColor.B + 255) / 2);

                }
            }


            /// <summary>
            /// base.OnPaint is not called, so nothing but the bar is drawn, and Text appears only
            /// once the bar is full.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Rectangle r = this.ClientRectangle;
                // The bar width is scaled to the percentage. For example, 30 percent of a
                // 200-pixel label gives 60 pixels. Nothing is painted at zero width or at a height
                // of 2 pixels or less.
                r.Width = (perc * r.Width / 100);
                if (r.Width > 0 && r.Height > 2)
                {
                    using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, baseColor, progressColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
                    {
                        e.Graphics.FillRectangle(b, r);
                    }

                    if (perc == 100)
                    {
                        using (StringFormat sf = new StringFormat())
                        using (SolidBrush tb = new SolidBrush(this.ForeColor))
                        {
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;
                            e.Graphics.DrawString(this.Text, this.Font, tb, this.ClientRectangle, sf);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the user to confirm before a reversed document stack is used. Cancel is set to 1
        /// unless the user chooses OK.
        /// </summary>
        private static void ConfirmReverseDocumentStack(ref int Cancel)
        {

            if (MessageBox.Show(Texts.String8, Texts.String28, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                Cancel = 1;
            }
            else
            {
                Cancel = 0;
            }
        }

        /// <summary>
        /// Converts src into a PDF/A file at dst, either keeping the source metadata or writing the
        /// four entries from meta. It returns false if any non-warning conversion error was not
        /// corrected.
        /// </summary>
        internal bool ConvertToPdfa(string src, string dst, System.Collections.Generic.Dictionary<string, string> meta, bool keepOriginal)
        {
            using (PdfAConverter converter = new PdfAConverter())
            {
                converter.PdfExportSettings.KeepOriginalMetadata = keepOriginal;
                // When metadata is written, meta must contain the Title, Subject, Author and
                // Keywords keys, or the dictionary indexer throws.
                if (!keepOriginal && meta != null)
                {
                    converter.PdfExportSettings.Metadata.Title = meta["Title"];
                    converter.PdfExportSettings.Metadata.Subject = meta["Subject"];
                    converter.PdfExportSettings.Metadata.Author = meta["Author"];
                    converter.PdfExportSettings.Metadata.Keywords = meta["Keywords"];
                }

                converter.Convert(src, dst);

                foreach (PdfAException ex in converter.Errors)
                {
                    // Warnings are ignored, and errors the converter corrected are accepted. Only
                    // the first uncorrected error is needed to fail.
                    if (ex.Warning)
                    {
                    }
                    else if (!ex.Corrected) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Opens src, sets the four metadata fields from meta and saves the result to dst. meta
        /// must be non-null and contain all four keys.
        /// </summary>
        internal void MetadataToPdf(string src, string dst, System.Collections.Generic.Dictionary<string, string> meta)
        {
            using (PdfDocument doc = PdfDocument.Open(src, false))
            {
                doc.PdfExportSettings.Metadata.Title = meta["Title"];
                doc.PdfExportSettings.Metadata.Subject = meta["Subject"];
                doc.PdfExportSettings.Metadata.Author = meta["Author"];
                doc.PdfExportSettings.Metadata.Keywords = meta["Keywords"];

                doc.Save(dst);
            }
        }

        /// <summary>
        /// Mirrors background progress into the OCR pane. e.UserState must be non-null, because its
        /// text goes to the label.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ocr != null)
            {
                ocr.progressBarOCR.Value = e.ProgressPercentage;
                ocr.labelOCRProcessing.Text = e.UserState.ToString();
                ocr.Update();
            }
        }

        /// <summary>
        /// Copies OCR engine status messages into the OCR pane's label while the pane exists.
        /// </summary>
        public void ShowStatus(Object o, CuneiformTest.StatusHandlerEventArgs e)
        {
            if (ocr != null)
            {
                ocr.labelOCRProcessing.Text = e.Status;
            }
        }

        /// <summary>
        /// Reports the flag set by ActSam. The OutputFormat setter also depends on this flag when
        /// Program.test is on.
        /// </summary>
        public bool CheckSample()
        {
            return isSample;
        }

        /// <summary>
        /// Turns the calling assembly's public key token into a lowercase hex string and checks it
        /// against licenseEnum. On a match it turns on sample mode, loads the OCR engine and
        /// unlocks the PDF library.
        /// </summary>
        public void ActSam()
        {
            StringBuilder x = new StringBuilder();

            byte[] pkt = Assembly.GetCallingAssembly().GetName().GetPublicKeyToken();
            foreach (Byte b in pkt)
            {
                // Each byte becomes two hex digits, high nibble first. For example, 0x3A gives
                // "3a".
                x.Append("0123456789abcdef"[b / 16 & 15]);
                x.Append("0123456789abcdef"[b & 15]);
            }

            foreach (string key in licenseEnum)
            {
                if (key.Equals(x.ToString()))
                {
                    isSample = true;

                    Cuneiform.Cuneiform.LoadEngine();

                    PdfNET.License.Unlock();
                    PdfNET.License.UnlockService();
                    break;
                }

            }

        }


        /// <summary>
        /// Replaces every occurrence of key regardless of case, because the search runs on an
        /// upper-cased copy. The key must therefore be given in upper case. For example,
        /// "%filename%" matches "%FILENAME%".
        /// </summary>
        private string ReplaceVar(string val, string key, string keyValue)
        {
            while (true)
            {
                string upper = val.ToUpper();
                int idx = upper.IndexOf(key);
                if (idx < 0)
                {
                    break;
                }

                val = val.Substring(0, idx) + keyValue + val.Substring(idx + key.Length);
            }

            return val;
        }


        /// <summary>
        /// Expands the tokens allowed in DRD field values, matching them regardless of case. Each
        /// token has an English and a German spelling that expand to the same value. fileName is
        /// the written document's path.
        /// </summary>
        private string ReplaceVars(string val, int pageCount, string fileName, RegistryKey appReg, DateTime dt)
        {
            if (useOCR)
            {
                // With OCR on, the resolution comes from originalBWRes or originalColorRes instead
                // of the live settings.
                val = ReplaceVar(val, "%RESOLUTION%", ((clrFormat == colorFormat.bw) ? originalBWRes : originalColorRes).ToString());
                val = ReplaceVar(val, "%AUFLOESUNG%", ((clrFormat == colorFormat.bw) ? originalBWRes : originalColorRes).ToString());
            }
            else
            {
                val = ReplaceVar(val, "%RESOLUTION%", ((clrFormat == colorFormat.bw) ? bwResolution : colorResolution).ToString());
                val = ReplaceVar(val, "%AUFLOESUNG%", ((clrFormat == colorFormat.bw) ? bwResolution : colorResolution).ToString());
            }
            // "No" for JPEG output or a single page, otherwise "Yes". Unlike GetMetadata, this
            // does not consult MultipageFormat.
            val = ReplaceVar(val, "%MULTIPAGE%", ((outFormat == outputFormat.jpeg || pageCount == 1) ? "No" : "Yes"));
            val = ReplaceVar(val, "%MEHRSEITEN%", ((outFormat == outputFormat.jpeg || pageCount == 1) ? "No" : "Yes"));
            val = ReplaceVar(val, "%COLOR%", ((clrFormat == colorFormat.bw) ? "BW" : ((clrFormat == colorFormat.grayScale) ? "GRAY" : "COLOR")));
            val = ReplaceVar(val, "%FARBE%", ((clrFormat == colorFormat.bw) ? "BW" : ((clrFormat == colorFormat.grayScale) ? "GRAY" : "COLOR")));
            string q = jpegQuality.ToString();
            val = ReplaceVar(val, "%JPEG-QUALITY%", q);
            val = ReplaceVar(val, "%JPEG-QUALITAET%", q);
            q = "";
            // The TIFF compression token is only filled when the output format is tiff. For every
            // other format it expands to "".
            if (outFormat == outputFormat.tiff)
            {
                q = ((tifCompression == tiffCompression.jpeg) ? "JPEG" : "UNCOMPRESSED");
            }
            val = ReplaceVar(val, "%TIFF-COMPRESSION%", q);
            val = ReplaceVar(val, "%TIFF-KOMPRIMIERUNG%", q);
            if (useOCR)
            {
                val = ReplaceVar(val, "%OUTPUT-FORMAT%", ((originalFormat == outputFormat.jpeg) ? "JPEG" : ((originalFormat == outputFormat.pdf || originalFormat == outputFormat.pdfa) ? "PDF" : "TIFF")));
                val = ReplaceVar(val, "%AUSGABE-FORMAT%", ((originalFormat == outputFormat.jpeg) ? "JPEG" : ((originalFormat == outputFormat.pdf || originalFormat == outputFormat.pdfa) ? "PDF" : "TIFF")));
            }
            else
            {
                val = ReplaceVar(val, "%OUTPUT-FORMAT%", ((outFormat == outputFormat.jpeg) ? "JPEG" : ((outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa) ? "PDF" : "TIFF")));
                val = ReplaceVar(val, "%AUSGABE-FORMAT%", ((outFormat == outputFormat.jpeg) ? "JPEG" : ((outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa) ? "PDF" : "TIFF")));
            }
            string n;
            if (useOCR)
            {
                // The folder is originalFolder for OCR or PDF output and dstFolder for the other
                // formats.
                n = originalFolder;
            }
            else if ((outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa))
            {
                n = originalFolder;
            }
            else
            {
                n = dstFolder;
            }
            val = ReplaceVar(val, "%DESTINATION-FOLDER%", n);
            val = ReplaceVar(val, "%ZIEL-ORDNER%", n);
            // For OCR or PDF output, the token gets the bare file name with the format as its
            // extension. For example, "Out\Scan7.tif" with pdfa gives "Scan7.pdf". Other formats
            // insert fileName exactly as passed.
            string e;
            if (useOCR)
            {
                if (originalFormat == outputFormat.pdfa)
                {
                    e = "pdf";
                }
                else
                {
                    e = originalFormat.ToString();
                }
                val = ReplaceVar(val, "%FILENAME%", Path.GetFileNameWithoutExtension(fileName) + "." + e);
                val = ReplaceVar(val, "%DATEINAME%", Path.GetFileNameWithoutExtension(fileName) + "." + e);
            }
            else if (outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa)
            {
                if (outFormat == outputFormat.pdfa)
                {
                    e = "pdf";
                }
                else
                {
                    e = outFormat.ToString();
                }
                val = ReplaceVar(val, "%FILENAME%", Path.GetFileNameWithoutExtension(fileName) + "." + e);
                val = ReplaceVar(val, "%DATEINAME%", Path.GetFileNameWithoutExtension(fileName) + "." + e);
            }
            else
            {
                val = ReplaceVar(val, "%FILENAME%", fileName);
                val = ReplaceVar(val, "%DATEINAME%", fileName);
            }
            q = "";
            if (inputDone)
            {
                q = userInput;
            }
            val = ReplaceVar(val, "%USER-INPUT%", q);
            val = ReplaceVar(val, "%BENUTZER-EINGABE%", q);
            q = "";
            // Each SUBFOLDERn token gets the n-th definition expanded by ReplaceParams, or "" if
            // there is none. The array must be non-null whenever useSubfolders is true.
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 0)
                {
                    q = ReplaceParams(subfoldersDefinition[0], appReg, dt);

                }
            }

            val = ReplaceVar(val, "%SUBFOLDER1%", q);
            val = ReplaceVar(val, "%UNTERORDNER1%", q);
            q = "";
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 1)
                {
                    q = ReplaceParams(subfoldersDefinition[1], appReg, dt);

                }
            }

            val = ReplaceVar(val, "%SUBFOLDER2%", q);
            val = ReplaceVar(val, "%UNTERORDNER2%", q);
            q = "";
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 2)
                {
                    q = ReplaceParams(subfoldersDefinition[2], appReg, dt);

                }
            }

            val = ReplaceVar(val, "%SUBFOLDER3%", q);
            val = ReplaceVar(val, "%UNTERORDNER3%", q);
            q = "";
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 3)
                {
                    q = ReplaceParams(subfoldersDefinition[3], appReg, dt);

                }
            }

            val = ReplaceVar(val, "%SUBFOLDER4%", q);
            val = ReplaceVar(val, "%UNTERORDNER4%", q);
            val = ReplaceVar(val, "%PAGES-COUNT%", pageCount.ToString());
            val = ReplaceVar(val, "%SEITEN-ZAEHLER%", pageCount.ToString());
            // An empty na leaves separators such as "/" or ":" in the date and time written into
            // the DRD.
            val = ReplaceDate(val, "%SCAN-DATE%", dt, "");
            val = ReplaceDate(val, "%SCAN-DATUM%", dt, "");
            val = ReplaceTime(val, "%SCAN-TIME%", dt, "");
            val = ReplaceTime(val, "%SCAN-ZEIT%", dt, "");
            val = ReplaceVar(val, "%USER%", Environment.UserName);
            val = ReplaceVar(val, "%ANWENDER%", Environment.UserName);
            val = ReplaceVar(val, "%WSNAME%", Environment.MachineName);
            val = ReplaceVar(val, "%PROFILE-NAME%", settingName);
            val = ReplaceVar(val, "%PROFIL-NAME%", settingName);
            val = ReplaceVar(val, "%COUNTER%", counter);
            val = ReplaceVar(val, "%ZAEHLER%", counter);

            return val;
        }

        /// <summary>
        /// Writes a DRD file at drdPath for docFile. It first adds the template's name/value pairs,
        /// each expanded by ReplaceVars, and then appends the sections of the optional body file.
        /// drdTemplate.values must have an entry for every name.
        /// </summary>
        private void WriteDRD(string drdPath, DRDTemplate drdTemplate, string docFile, int pageCount, RegistryKey appReg, DateTime dt)
        {
            NameValueCollection values = new NameValueCollection();
            for (int j = 0; j < drdTemplate.names.Count; j++)
            {
                values.Add(drdTemplate.names[j], ReplaceVars(drdTemplate.values[j], pageCount, docFile, appReg, dt));
            }

            DRDWriter d = new DRDWriter("IMPORT", docFile, values);

            if (drdTemplate.DrdBody != null && drdTemplate.DrdBody.Length > 0)
            {
                if (File.Exists(drdTemplate.DrdBody))
                {
                    try
                    {
                        DRDWriter b = new DRDWriter();
                        b.ReadFromFile(drdTemplate.DrdBody);

                        foreach (DRDWriter.DRDSection sec in b.Sections)
                        {
                            // Section names are compared in upper case. VAR and OPT sections from
                            // the body file are dropped; every other section is appended after the
                            // header.
                            string sn = sec.SectionName.ToUpper();
                            if (sn == "VAR" || sn == "OPT")
                            {
                                continue;
                            }
                            d.Sections.Add(sec);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading the body file still writes the DRD, holding the
                        // template values plus any sections added before the error.
                        if (verbose)
                        {
                            MessageBox.Show(Texts.String13 + ex.Message);
                        }
                    }
                }
            }

            d.WriteToFile(drdPath);
        }

        /// <summary>
        /// Fills the four PDF metadata strings by resolving the profile's metadata templates with
        /// VariableSolver. The keys are written here without percent signs. The ocr flag switches
        /// resolution, multipage, format, folder and file name to the original* values.
        /// </summary>
        private void GetMetadata(ref string title, ref string subject, ref string author, ref string keywords, bool ocr)
        {
            VariableSolver vs = new VariableSolver();
            string v = "";
            if (ocr)
            {
                vs["RESOLUTION"] = ((clrFormat == colorFormat.bw) ? originalBWRes : originalColorRes).ToString();
                vs["MULTIPAGE"] = originalMultiPageFormat == multipageFormat.multiPage ? "Yes" : "No";
                vs["OUTPUT-FORMAT"] = (originalFormat == outputFormat.jpeg) ? "JPEG" : ((originalFormat == outputFormat.pdf || originalFormat == outputFormat.pdfa) ? "PDF" : "TIFF");
                vs["DESTINATION-FOLDER"] = (originalFolder != null ? originalFolder : "");
                vs["FILENAME"] = Path.GetFileNameWithoutExtension(originalFileName);
            }
            else
            {
                vs["RESOLUTION"] = ((clrFormat == colorFormat.bw) ? bwResolution : colorResolution).ToString();
                vs["MULTIPAGE"] = (MultipageFormat == multipageFormat.multiPage) ? "Yes" : "No";
                vs["OUTPUT-FORMAT"] = (outFormat == outputFormat.jpeg) ? "JPEG" : ((outFormat == outputFormat.pdf || outFormat == outputFormat.pdfa) ? "PDF" : "TIFF");
                vs["DESTINATION-FOLDER"] = (originalFolder != null ? originalFolder : "");
                vs["FILENAME"] = fName;
            }
            vs["COLOR"] = (clrFormat == colorFormat.bw) ? "BW" : ((clrFormat == colorFormat.grayScale) ? "GRAY" : "COLOR");
            v = "";
            // JPEG-QUALITY is filled only for JPEG output, while TIFF-COMPRESSION is filled
            // whatever the format. ReplaceVars handles these two the other way around.
            if (outFormat == outputFormat.jpeg)
            {
                v = jpegQuality.ToString();
            }
            vs["JPEG-QUALITY"] = v;
            vs["TIFF-COMPRESSION"] = ((tifCompression == tiffCompression.jpeg) ? "JPEG" : "UNCOMPRESSED");
            vs["USER-INPUT"] = userInput;
            v = "";
            // The subfolder entries are the raw definitions, with none of their tokens expanded,
            // unlike the SUBFOLDERn values in ReplaceVars.
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 0)
                {
                    v = subfoldersDefinition[0];
                }
            }
            vs["SUBFOLDER1"] = v;
            v = "";
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 1)
                {
                    v = subfoldersDefinition[1];
                }
            }
            vs["SUBFOLDER2"] = v;
            v = "";
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 2)
                {
                    v = subfoldersDefinition[2];
                }
            }
            vs["SUBFOLDER3"] = v;
            v = "";
            if (useSubfolders)
            {
                if (subfoldersDefinition.Length > 3)
                {
                    v = subfoldersDefinition[3];
                }
            }
            vs["SUBFOLDER4"] = v;
            vs["PAGES-COUNT"] = cnt.ToString();
            // Long date and time strings follow the current culture. SCAN-DATE and SCAN-TIME use
            // the instance's dt field, not the date and time formats.
            vs["SCAN-DATE"] = dt.ToLongDateString();
            vs["SCAN-TIME"] = dt.ToLongTimeString();
            vs["USER"] = Environment.UserName;
            vs["WSNAME"] = Environment.MachineName;
            vs["PROFILE-NAME"] = (settingName != null ? settingName : "");
            vs["COUNTER"] = (counter != null ? counter : "");
            vs["DATE"] = DateTime.Now.ToLongDateString();
            vs["TIME"] = DateTime.Now.ToLongTimeString();
            // Each metadata template is resolved separately against the same set of variables.
            title = vs.Solve(metadataTitle);
            subject = vs.Solve(metadataSubject);
            author = vs.Solve(metadataAuthor);
            keywords = vs.Solve(metadataKeywords);
        }

        /// <summary>
        /// Appends path as one line to cleanup.ds in the temp folder, creating the file if it does
        /// not exist.
        /// </summary>
        private void AddToCleanup(string path)
        {
            TextWriter tw = new StreamWriter(Path.GetTempPath() + "cleanup.ds", true);
            tw.WriteLine(path);
            tw.Close();
        }
    }
}
