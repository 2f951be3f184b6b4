/*
 * Starts the scanning application. It deletes files queued for deletion, loads the OCR engine and
 * unlocks the PDF library, then handles maintenance switches that each do one task and exit.
 * Otherwise it sets the UI culture from the registry and registers with the STI still-image
 * service. When STI launched it for a device event, it maps the device to a TWAIN source, decides
 * whether the event means scan and picks a profile; if another instance runs, the job is handed
 * over through registry values and a named event. Finally it either scans headlessly with a
 * profile or opens the main form.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using System.Globalization;
using System.Xml.Serialization;
using Twainx;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Cuneiform;
using System.Diagnostics;

namespace DirectScan
{
    static class Program
    {
        /// <summary>
        /// Starts true and is replaced at startup by the Ok flag of InternalControls.Test.
        /// </summary>
        internal static bool test = true;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,	// handle to destination window 
            UInt32 Msg,			        // message 
            IntPtr wParam,		        // first message parameter 
            IntPtr lParam 		        // second message parameter 
            );

        [DllImport("user32.dll")]
        static extern bool PostMessage(IntPtr hWnd,	// handle to destination window 
            UInt32 Msg,			        // message 
            IntPtr wParam,		        // first message parameter 
            IntPtr lParam 		        // second message parameter 
            );

        /// <summary>
        /// Created on the first RegisterSti call. It stays null if that fails, and every use checks
        /// for null first.
        /// </summary>
        static Twainx.StiClass sti = null;

        /// <summary>
        /// Hooks assembly resolution in the static constructor so it is in place before Main
        /// touches any referenced library.
        /// </summary>
        static Program()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        /// <summary>
        /// Resolves a failed load by simple name: for a name like "Twainx, Version=...,
        /// Culture=neutral" it tries Twainx.dll in the shared folder. A name without a comma, a
        /// missing file or any error returns null, so the load fails as it would have.
        /// </summary>
        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                int index = args.Name.IndexOf(',');
                if (index <= 0) return null;
                string fileName = args.Name.Substring(0, index) + ".dll";

                string location = GetGalviVel();

                location = Path.Combine(location, fileName);
                if (File.Exists(location)) return Assembly.LoadFrom(location);
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The shared folder under Common Program Files where libraries are looked up.
        /// </summary>
        static string GetGalviVel()
        {
            string dir = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            dir = Path.Combine(dir, "GalviVel");
            return dir;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Runs first, so queued deletions happen before anything else starts.
            CleanUp();

            Cuneiform.Cuneiform.LoadEngine();

            PdfNET.License.Unlock();
            PdfNET.License.UnlockService();

            Assembly assembly = Assembly.Load("DirectScan");

            #region parse commands

            // Switches are handled in argument order. /PID= only waits; each of the others does
            // its one task and returns without showing any UI.
            if (args.Length > 0)
            {
                foreach (string s in args)
                {
                    // /PID=1234 waits up to 5 seconds for process 1234 to exit. A bad number or a
                    // process already gone is ignored.
                    if (s.Length > 5 && s.Substring(0, 5).ToUpper() == "/PID=")
                    {
                        String pid = s.Substring(5);
                        try
                        {
                            Process p = Process.GetProcessById(Int32.Parse(pid));
                            p.WaitForExit(5000);
                        }
                        catch
                        {
                        }
                    }

                    // /FIRSTSTART deletes two leftover files from the program folder and creates
                    // the Settings and DRD folders under the user's DirectScan application data.
                    // Each step has its own try, so one failure does not stop the rest.
                    if (s.ToUpper() == "/FIRSTSTART")
                    {
                        string tmpFile = Application.StartupPath + "\\" + "Pegasus" + "6.0.exe";
                        try
                        {
                            File.Delete(tmpFile);
                        }
                        catch
                        {
                        }

                        tmpFile = Application.StartupPath + "\\wmDLLs&VB5RT.exe";
                        try
                        {
                            File.Delete(tmpFile);
                        }
                        catch
                        {
                        }

                        try
                        {
                            string dsDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            dsDir += "\\DirectScan\\Settings";
                            if (!Directory.Exists(dsDir))
                            {
                                Directory.CreateDirectory(dsDir);
                            }
                            dsDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            dsDir += "\\DirectScan\\DRD";
                            if (!Directory.Exists(dsDir))
                            {
                                Directory.CreateDirectory(dsDir);
                            }
                        }
                        catch
                        {
                        }

                        return;
                    }
                    // /REGISTER and /UNREGISTER add or remove the COM registration of this
                    // executable. The code base is recorded on register.
                    if (s.ToUpper() == "/REGISTER")
                    {
                        RegistrationServices rs = new RegistrationServices();
                        rs.RegisterAssembly(System.Reflection.Assembly.GetEntryAssembly(), AssemblyRegistrationFlags.SetCodeBase);
                        return;
                    }

                    if (s.ToUpper() == "/UNREGISTER")
                    {
                        RegistrationServices rs = new RegistrationServices();
                        rs.UnregisterAssembly(System.Reflection.Assembly.GetEntryAssembly());
                        return;
                    }

                    // /REGEVENTS registers with the STI service. /UNREGEVENTS unregisters and also
                    // deletes DirectScan.ini beside the executable.
                    if (s.ToUpper() == "/REGEVENTS")
                    {
                        RegisterSti(true);
                        return;
                    }

                    if (s.ToUpper() == "/UNREGEVENTS")
                    {
                        RegisterSti(false);

                        string tmp = Application.StartupPath + "\\" + "DirectScan.ini";
                        try
                        {
                            File.Delete(tmp);
                        }
                        catch
                        {
                        }

                        return;
                    }
                }
            }
            #endregion

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Opens or creates the per-user settings key that every later registry read and write
            // uses.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\MAY Computer\\DirectScan");

            // Takes the first two letters of the culture name, so de-AT gives de. The value is
            // also passed to the main form as installLang.
            string installCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            installCulture = installCulture.Substring(0, 2); //based on this settings we make the original setting
            string installLang = installCulture;

            // With Language set to auto, any German culture gets de-DE and every other culture
            // gets en-US. The values de and en force that culture, and any other value leaves the
            // thread culture as it is.
            string lang = (string)key.GetValue("Language", "auto");
            if (lang == "auto")
            {
                if (installCulture == "de")
                {
                    CultureInfo ci = new CultureInfo("de-DE");
                    System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                }
                else
                {
                    CultureInfo ci = new CultureInfo("en-US");
                    System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                }
            }
            if (lang == "de")
            {
                CultureInfo ci = new CultureInfo("de-DE");
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }
            if (lang == "en")
            {
                CultureInfo ci = new CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }


            // Form holds a window handle saved as decimal text. A value that fails to parse leaves
            // 0, which means there is no window to bring forward.
            IntPtr hwnd = IntPtr.Zero;
            string hwnds = (string)key.GetValue("Form", "");
            if (hwnds.Length > 0)
            {
                int i = 0;
                int.TryParse(hwnds, out i);
                hwnd = (IntPtr)i;
            }

            test = new InternalControls.Test().Ok;

            // Registers on every normal start. This also creates sti, which the launch check below
            // needs.
            RegisterSti(true);
            //args is empty if from start menu
            //1. check if goind to start scan...
            #region start scan
            string startProfile = string.Empty;
            bool showAfterScan = false;
            string validSource = "";
            // Launched by the STI service for a device event: the source, the event and the
            // profile are resolved before anything else.
            if (sti != null && sti.IsLaunchedBySti > 0) //scan...
            {
                ScanSettings ss = new ScanSettings();
                ss.twm = new TwainManagerClass();
                ss.LoadSources();

                string name = sti.EventName;
                validSource = sti.TwainName;
                _tagEnumStiEvent eventType = sti.EventType;

                string map = (string)key.GetValue("NamesAssoc", "");
                // Button 0 ignores device events entirely, and 2 treats every event as scan. Any
                // other value accepts only events already listed in EventDict.
                int button = (int)key.GetValue("Button", 2);
                if (button == 0)
                {
                    return;
                }

                // A Check value above 0 limits the candidate profiles to those whose TWAIN source
                // matches the device.
                int nextDialog = (int)key.GetValue("Check", 0);

                // <Last Used> is replaced by the stored last profile name, and <Ask User> makes
                // every profile a candidate. These comparisons ignore case.
                string ask = (string)key.GetValue("Profile", "<Last Used>");
                if (ask.ToUpper() == "<LAST USED>")
                {
                    ask = (string)key.GetValue("Last used", "");
                }
                bool askUser = ask.ToUpper() == "<ASK USER>";

                // NamesAssoc holds device/source pairs joined by //, e.g. ScannerA/Src
                // A//ScannerB/Src B. For device ScannerB, validSource becomes Src B; without a
                // match it keeps the device name.
                while (map.Length > 0)
                {
                    int ind = map.IndexOf("//");
                    string item = "";
                    if (ind > 0)
                    {
                        item = map.Substring(0, ind);
                        map = map.Substring(ind + 2);
                    }
                    else
                    {
                        item = map;
                        map = "";
                    }
                    ind = item.IndexOf("/");
                    if (ind > 0)
                    {
                        if (item.Substring(0, ind).ToUpper() == validSource.ToUpper())
                        {
                            validSource = item.Substring(ind + 1);
                            break;
                        }
                    }
                }
                // The resolved name must be one of the installed TWAIN sources. Otherwise the user
                // picks one, and the pair is appended to NamesAssoc so the question is not asked
                // again. Cancel ends the program.
                bool sourceFound = false;
                for (int ixt = 0; ixt < ss.twSources.Length; ixt++)
                {
                    if (ss.twSources[ixt].ToUpper() == validSource.ToUpper())
                    {
                        sourceFound = true;
                    }
                }
                if (!sourceFound) //first time this scanner in connection with direct scan 
                {
                    NameAssoc na = new NameAssoc(ss.twSources);
                    if (na.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    map = (string)key.GetValue("NamesAssoc", "");
                    if (map.Length > 0)
                    {
                        map += "//";
                    }
                    map += validSource + "/" + na.result;
                    key.SetValue("NamesAssoc", map);

                    validSource = na.result;
                }

                // A fixed id that marks the event as a scan. name starts as the event name that
                // STI reported.
                string scanEvent = "{A6C5A715-8C6E-11D2-977A-0000F87A926F}";
                if (button == 2)
                {
                    name = scanEvent;
                }
                // An event of unknown type counts as scan if its name was accepted before and
                // stored in EventDict, which uses the same // separator.
                if (eventType == _tagEnumStiEvent.Unknown && button != 2)
                {

                    string eventDict = (string)key.GetValue("EventDict", "");
                    while (eventDict.Length > 0)
                    {
                        int ind = eventDict.IndexOf("//");
                        string item = "";
                        if (ind > 0)
                        {
                            item = eventDict.Substring(0, ind);
                            eventDict = eventDict.Substring(ind + 2);
                        }
                        else
                        {
                            item = eventDict;
                            eventDict = "";
                        }
                        if (item == sti.EventName)
                        {
                            name = scanEvent;
                            break;
                        }
                    }

                }

                //the first time we get this event - ask user what to do
                if (name != scanEvent)
                {
                    // An event still not mapped to scan is shown to the user. OK appends its name
                    // to EventDict and treats it as scan; any other answer ends the program.
                    EventDict ed = new EventDict();
                    if (ed.ShowDialog() == DialogResult.OK)
                    {
                        string events = (string)key.GetValue("EventDict", "");
                        if (events.Length > 0)
                        {
                            events += "//";
                        }
                        events += name;
                        key.SetValue("EventDict", events);
                        name = scanEvent;
                    }
                    else
                    {
                        return;
                    }
                }

                if (name == scanEvent)
                {
                    //select the right profile
                    string sPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    sPath += "\\DirectScan\\Settings";
                    // Files are sorted by name so the candidate list is in a stable order. Every
                    // .xml file that fails to deserialize is skipped silently. A missing Settings
                    // folder holds no profile.
                    string[] files = Directory.Exists(sPath) ? Directory.GetFiles(sPath) : new string[0];
                    Array.Sort(files);
                    List<String> profiles = new List<string>();
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Skips files whose name is only an extension, such as .xml.
                        if (Path.GetFileNameWithoutExtension(files[i]).Length == 0)
                        {
                            continue;
                        }
                        String ext = Path.GetExtension(files[i]);
                        if (ext.ToUpper() == ".XML")
                        {
                            try
                            {
                                XmlSerializer s = new XmlSerializer(typeof(ScanSettings));
                                ScanSettings myScanSetting;
                                using (TextReader r = new StreamReader(files[i]))
                                {
                                    myScanSetting = (ScanSettings)s.Deserialize(r);
                                }
                                // The profile name comes from the file name without .xml, not from
                                // a value stored in the file.
                                myScanSetting.settingName = Path.GetFileNameWithoutExtension(files[i]);

                                if (nextDialog > 0)
                                {
                                    if (myScanSetting.TwainSource.ToUpper() == validSource.ToUpper())
                                    {
                                        if ((askUser) || myScanSetting.settingName.ToUpper() == ask.ToUpper())
                                        {
                                            profiles.Add(files[i]);
                                        }
                                    }
                                }
                                else
                                {
                                    if ((askUser) || myScanSetting.settingName.ToUpper() == ask.ToUpper())
                                    {
                                        profiles.Add(files[i]);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // A single candidate is used directly, and several open a chooser. Cancelling
                    // the chooser leaves startProfile empty, so the main form opens later unless
                    // arguments were given. With no candidate the user is asked: OK opens the main
                    // form, Cancel exits.
                    if (profiles.Count > 0)
                    {
                        if (profiles.Count == 1)
                        {
                            startProfile = Path.GetFileNameWithoutExtension(profiles[0]);
                        }
                        else
                        {
                            SelectSettings sel = new SelectSettings(profiles);
                            if (sel.ShowDialog() == DialogResult.OK)
                            {
                                startProfile = sel.result;
                            }
                        }
                    }
                    else
                    {
                        if (MessageBox.Show(Texts.String19, "DirectScan?", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                        showAfterScan = true;
                    }
                }
            }
            else
            {
                // On a normal start, an existing instance is brought forward and this one exits,
                // unless there are arguments, so command-line scans still run. If no instance
                // exists, the call creates the named event that marks this one.
                if (OneInstance.ActivateAnotherInstance("DirectScan", hwnd))
                {
                    if (args.Length == 0)
                    {
                        return;
                    }
                }
            }
            #endregion

            //if in progress -> activate and return
            if (sti != null && sti.IsLaunchedBySti > 0)
            {
                // An STI launch while another instance runs is handed over instead of started
                // here.
                if (OneInstance.ActivateAnotherInstance("DirectScan", hwnd))
                {
                    EventWaitHandle eb = null;
                    try
                    {
                        // If a named event "DirectScan busy" exists, the job is refused with a
                        // message. OpenExisting throws when that event does not exist, which
                        // leaves eb null.
                        eb = EventWaitHandle.OpenExisting("DirectScan busy");
                    }
                    catch
                    {
                        eb = null;
                    }

                    if (eb != null)
                    {
                        MessageBox.Show(Texts.String20);
                    }
                    else
                    {
                        try
                        {
                            // BProfile and BSource are written before the DirectScan event is set,
                            // so they are in place when the other instance is signalled.
                            key.SetValue("BProfile", startProfile);
                            key.SetValue("BSource", validSource);

                            EventWaitHandle e1 = EventWaitHandle.OpenExisting("DirectScan");
                            if (e1 != null)
                            {
                                e1.Set();
                            }
                        }
                        catch
                        {
                        }
                    }
                    // This instance ends in every hand-off case, including one that failed inside
                    // the try.
                    return;
                }
            }

            // The headless path runs when there are arguments or a chosen profile, unless the user
            // chose to open the window because no profile matched. Arguments match by prefix,
            // ignoring case: PROFILE=name and PATH=dir with quotes removed, VERBOSE=Y, DUPLEX=Y
            // and /ICONIC.
            if ((args.Length > 0 || startProfile.Length > 0) && !showAfterScan)
            {
                bool verbose = false;
                bool useDuplex = false;
                bool iconic = false;
                string scanpath = "";
                foreach (string s in args)
                {
                    // PROFILE= on the command line replaces a profile chosen from the STI event.
                    // The length check requires at least one character of name.
                    if (s.Length >= 9 && s.ToUpper().Substring(0, 8) == "PROFILE=")
                    {
                        startProfile = s.Substring(8);
                        startProfile = startProfile.Replace("\"", "");
                    }
                    if (s.Length >= 9 && s.ToUpper().Substring(0, 9) == "VERBOSE=Y")
                    {
                        verbose = true;
                    }
                    if (s.Length >= 8 && s.ToUpper().Substring(0, 8) == "DUPLEX=Y")
                    {
                        useDuplex = true;
                    }
                    if (s.Length >= 7 && s.ToUpper().Substring(0, 7) == "/ICONIC")
                    {
                        iconic = true;
                    }
                    if (s.Length >= 5 && s.ToUpper().Substring(0, 5) == "PATH=")
                    {
                        scanpath = s.Substring(5);
                        scanpath = scanpath.Replace("\"", "");
                    }
                }
                // The profile is read from Settings\name.xml in the user's DirectScan application
                // data. A missing file ends the program with no scan and no window.
                if (startProfile.Length > 0)
                {
                    string subdirstring = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    subdirstring += "\\DirectScan";

                    //local personal folder
                    subdirstring += "\\Settings\\";

                    string sourceFile = subdirstring + startProfile + ".xml";
                    if (File.Exists(sourceFile))
                    {
                        try
                        {
                            TwainManager twm = new TwainManagerClass();
                            ScanSettings myScanSetting = new ScanSettings();
                            XmlSerializer s = new XmlSerializer(typeof(ScanSettings));
                            using (TextReader r = new StreamReader(sourceFile))
                            {
                                myScanSetting = (ScanSettings)s.Deserialize(r);
                            }
                            // Values set after loading override the file: verbose, the scan path
                            // if given, and the mapped STI source when launched by a device. The
                            // TWAIN dialog is suppressed before FinalScan runs the scan.
                            myScanSetting.verbose = verbose;
                            myScanSetting.twm = twm;
                            myScanSetting.settingName = startProfile;
                            if (scanpath.Length > 0)
                            {
                                myScanSetting.destPath = scanpath;
                            }
                            if (sti != null && sti.IsLaunchedBySti > 0)
                            {
                                myScanSetting.TwainSource = validSource;
                            }
                            myScanSetting.ShowTwainDialog = false;
                            myScanSetting.FinalScan(useDuplex, key);
                            myScanSetting.inputDone = false;
                        }
                        catch (Exception ex1)
                        {
                            // Errors are shown only in verbose mode; otherwise the run ends
                            // silently.
                            if (verbose) MessageBox.Show(Texts.String21 + ex1.Message, "DirectScan");
                        }
                    }
                }
                else
                {
                    // Arguments without a profile open the main form and pass it the /ICONIC flag.
                    Application.Run(new DirectScanForm(iconic, installLang));
                }
            }
            else
            {
                Application.Run(new DirectScanForm(false, installLang));
            }

            // Unloads the OCR engine after the scan finishes or the main form closes.
            Cuneiform.Cuneiform.UnloadEngine();
        }

        /// <summary>
        /// Reads cleanup.ds from the temp folder, one path per line, and deletes each listed file
        /// that still exists. The list itself is deleted afterwards.
        /// </summary>
        static void CleanUp()
        {
            #region clean
            string tmp = Path.GetTempPath() + "cleanup.ds";
            if (File.Exists(tmp)) //someone asked us to delete some files
            {
                TextReader re = new StreamReader(tmp);
                string line;
                while ((line = re.ReadLine()) != null)
                {
                    if (File.Exists(line))
                    {
                        File.Delete(line);
                    }
                }
                re.Close();
                File.Delete(tmp);
            }
            #endregion

        }

        /// <summary>
        /// Creates sti on the first call, then registers or unregisters this executable under the
        /// name DirectScan. Any failure is swallowed, including a failure to create sti.
        /// </summary>
        static void RegisterSti(bool register)
        {
            try
            {
                if (sti == null) sti = new Twainx.StiClass();

                string tmp = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath;

                if (register) sti.RegisterApplication("DirectScan", tmp); else sti.UnregisterApplication("DirectScan");
            }
            catch
            {
            }

        }
    }
}
