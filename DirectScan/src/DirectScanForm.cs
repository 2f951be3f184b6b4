/*
 * Runs the main window: it keeps the list of scan profiles in step with XML files in a per-user
 * Settings folder, loads the selected one into crtSettings, scans with it and passes the resulting
 * files to plug-ins found beside the program. The selected profile and window data live in a
 * per-user registry key that other dialogs and later starts of the program also read. A background
 * thread waits on a named system event and marshals each signal to the UI thread, where ButtonScan
 * switches to the button's profile and scans. Combo refills are fenced by allowComboEvent so that
 * reloading does not trigger another reload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Twainx;

namespace DirectScan
{
    /// <summary>
    /// The main window: pick a profile and scan with it, edit the profiles, and run the plug-ins
    /// on what was scanned. While open it answers scanner-button presses that another start of
    /// the program hands over.
    /// </summary>
    internal class DirectScanForm : Form
    {
        /// <summary>
        /// Folder of the per-user scan profiles, one XML-serialized ScanSettings per file.
        /// </summary>
        internal string settingsFolder;
        /// <summary>
        /// Folder of the descriptor templates that DRDEdit works on.
        /// </summary>
        internal string drdFolder;
        internal TwainManager twManager;
        /// <summary>
        /// The profile that Scan uses; each reload replaces it with a fresh object.
        /// </summary>
        internal ScanSettings crtSettings = null;

        /// <summary>
        /// False while a profile combo is being refilled, so its SelectedIndexChanged handler does
        /// not react to that.
        /// </summary>
        internal bool allowComboEvent = true;

        /// <summary>
        /// Holds "Last used", the button profile and source, the edit dialog position and the
        /// window handle.
        /// </summary>
        private RegistryKey appReg;
        private string installLang;
        /// <summary>
        /// Filled once by LoadPlugins; every successful scan is handed to each entry in list order.
        /// </summary>
        private List<DirectScanPlugin> plugins = new List<DirectScanPlugin>();
        /// <summary>
        /// Named event shared with other processes; it is created in the Load handler and read only
        /// by the listener thread.
        /// </summary>
        private EventWaitHandle buttonEvent;

        internal DirectScanForm(bool iconic, string installLang)
        {
            InitializeComponent();
            this.installLang = installLang;
            if (iconic)
            {
                // Set before the window is shown, so the program can start minimized.
                WindowState = FormWindowState.Minimized;
            }

            appReg = Registry.CurrentUser.CreateSubKey("SOFTWARE\\MAY Computer\\DirectScan");
            string dsDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DirectScan";
            settingsFolder = dsDir + "\\Settings";
            drdFolder = dsDir + "\\DRD";
            // Both folders must exist before ReloadProfiles, which may write a default profile
            // into settingsFolder.
            Directory.CreateDirectory(settingsFolder);
            Directory.CreateDirectory(drdFolder);

            // Created before profiles load, because defaults and source listing both depend on it.
            twManager = new TwainManagerClass();
            ReloadProfiles();
            LoadPlugins();
        }

        #region Profiles

        /// <summary>
        /// Fills combo with the profile names, selects the "Last used" one (or the first) and
        /// loads it into crtSettings. With no profile at all a default one is saved first. A
        /// profile that cannot be read is replaced by the defaults; showErrors tells the user so.
        /// </summary>
        internal void LoadSettings(ToolStripComboBox combo, bool showErrors)
        {
            combo.Items.Clear();
            // The automation object's listing of the Settings folder gives the same names.
            ScanSettings list = new ScanSettings();
            for (int i = 0; i < list.GetProfileCount(); i++)
            {
                combo.Items.Add(list.GetProfileName(i));
            }

            XmlSerializer xs = new XmlSerializer(typeof(ScanSettings));
            // An empty folder gets a default profile file, so the combo always has at least one
            // entry to select.
            if (combo.Items.Count == 0)
            {
                ScanSettings def = new ScanSettings();
                def.Default(twManager);
                // The first profile recognizes text in the installation's language (1 German, 0 English).
                def.RecognitionLanguage = installLang == "de" ? 1 : 0;
                // Picks a free file name, so the default profile never replaces an existing file.
                string name = GetName(settingsFolder, Texts.String41, "xml");
                using (TextWriter w = new StreamWriter(settingsFolder + "\\" + name + ".xml"))
                {
                    xs.Serialize(w, def);
                }
                combo.Items.Add(name);
            }

            string last = (string)appReg.GetValue("Last used", "");
            int sel = 0;
            // Matches case-insensitively and falls back to the first entry, so a deleted or
            // renamed "Last used" profile selects index 0.
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (((string)combo.Items[i]).ToUpper() == last.ToUpper())
                {
                    sel = i;
                    break;
                }
            }
            // Raises SelectedIndexChanged; callers clear allowComboEvent so that event does not
            // start another reload.
            combo.SelectedIndex = sel;

            string profile = (string)combo.Items[sel];
            try
            {
                using (TextReader r = new StreamReader(settingsFolder + "\\" + profile + ".xml"))
                {
                    crtSettings = (ScanSettings)xs.Deserialize(r);
                }
            }
            catch (Exception ex)
            {
                if (showErrors)
                {
                    MessageBox.Show(Texts.String4 + ex.Message, "DirectScan");
                }
                crtSettings = new ScanSettings();
                crtSettings.Default(twManager);
            }
            // Set after loading whether or not the file could be read, so a fallback profile still
            // carries the selected name and the scanner manager.
            crtSettings.settingName = profile;
            crtSettings.twm = twManager;
            crtSettings.LoadSources();
        }

        private void ReloadProfiles()
        {
            // The finally block restores the flag even when LoadSettings throws, for example when
            // writing the default profile fails.
            allowComboEvent = false;
            try
            {
                LoadSettings(toolStripComboBoxSettings, true);
            }
            finally
            {
                allowComboEvent = true;
            }
        }

        /// <summary>
        /// A name for a new file in folder: prefix, else prefix1, prefix2 ... whichever is not taken.
        /// </summary>
        internal string GetName(string folder, string prefix, string ext)
        {
            string name = prefix;
            // With "Scan.xml" and "Scan1.xml" present, prefix "Scan" yields "Scan2".
            for (int i = 1; File.Exists(folder + "\\" + name + "." + ext); i++)
            {
                name = prefix + i;
            }
            return name;
        }

        /// <summary>
        /// Inserts text at the caret of box, replacing the selection.
        /// </summary>
        internal void AddVariable(TextBox box, string text)
        {
            // Assigning SelectedText replaces any selection, or inserts at the caret when nothing
            // is selected.
            box.SelectedText = text;
            box.Focus();
        }

        private void toolStripComboBoxSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowComboEvent && toolStripComboBoxSettings.SelectedIndex >= 0)
            {
                // Stores the choice first, so the reload below finds and reselects it as "Last
                // used".
                appReg.SetValue("Last used", (string)toolStripComboBoxSettings.SelectedItem);
                ReloadProfiles();
            }
        }

        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            using (SettingsForm sf = new SettingsForm(this))
            {
                sf.appReg = appReg;
                // The dialog opens where it was last left (SettingsForm stores its position on every move).
                object x = appReg.GetValue("Last edit position X"), y = appReg.GetValue("Last edit position Y");
                if (x != null && y != null)
                {
                    sf.StartPosition = FormStartPosition.Manual;
                    // Restores the stored coordinates only when both X and Y have been saved.
                    sf.Location = new System.Drawing.Point((int)x, (int)y);
                }
                sf.ShowDialog(this);
            }
            // Reloads after the dialog closes, since profiles may have been added, renamed or
            // deleted there.
            ReloadProfiles();
        }

        #endregion

        #region Scan

        private void buttonScan_Click(object sender, EventArgs e)
        {
            Scan(checkBoxDuplex.Checked);
            // Duplex applies to one scan only and is cleared afterwards.
            checkBoxDuplex.Checked = false;
        }

        /// <summary>
        /// Scans with crtSettings and hands the written files to every plug-in.
        /// </summary>
        internal void Scan(bool duplex)
        {
            // Disabling the scan button also makes ButtonScan ignore presses until the scan ends.
            buttonScan.Enabled = false;
            toolStripMain.Enabled = false;
            crtSettings.labelStatus = labelStatus;
            crtSettings.labelProgress = labelProgress;
            labelStatus.Text = Texts.String57;
            labelProgress.Text = "";
            labelProgress.Perc = 0;
            try
            {
                // FinalScan returns the written files joined by semicolons; empty entries are
                // dropped, so "a.pdf;b.pdf;" gives two files.
                string[] files = crtSettings.FinalScan(duplex, appReg).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                labelStatus.Text = string.Format(Texts.String58, files.Length);
                if (files.Length > 0)
                {
                    foreach (DirectScanPlugin p in plugins)
                    {
                        p.ProcessFiles(files);
                    }
                }
            }
            catch (Exception ex)
            {
                // Clears the status so no stale file count stays visible after an error.
                labelStatus.Text = "";
                MessageBox.Show(Texts.String21 + ex.Message, "DirectScan");
            }
            finally
            {
                // The next scan asks for the user input again.
                crtSettings.inputDone = false;
                buttonScan.Enabled = true;
                toolStripMain.Enabled = true;
            }
        }

        /// <summary>
        /// Waits for the named event "DirectScan", which another start of the program signals
        /// after a scanner-button press, and hands each press to the UI thread.
        /// </summary>
        private void ListenForButton()
        {
            // AutoReset means each Set releases exactly one wait, so each signal leads to one call
            // to ButtonScan.
            while (buttonEvent.WaitOne())
            {
                try
                {
                    // BeginInvoke runs ButtonScan on the UI thread without blocking this loop
                    // while a scan is running.
                    BeginInvoke(new MethodInvoker(ButtonScan));
                }
                catch (InvalidOperationException)
                {
                    return; // the window is gone
                }
            }
        }

        /// <summary>
        /// Scans the profile in the registry value "BProfile" with the TWAIN source in "BSource"
        /// (the button's device), unattended. A press during a scan is dropped.
        /// </summary>
        private void ButtonScan()
        {
            string profile = (string)appReg.GetValue("BProfile", "");
            string source = (string)appReg.GetValue("BSource", "");
            // Presses are ignored when no button profile is stored or while a scan is already
            // running.
            if (profile.Length == 0 || !buttonScan.Enabled)
            {
                return;
            }
            // Makes the button profile the selected one, so the window stays on it after the scan.
            appReg.SetValue("Last used", profile);
            ReloadProfiles();
            // When the stored profile no longer exists, LoadSettings falls back to the first one
            // and the names differ, so nothing is scanned.
            if (crtSettings.settingName.ToUpper() != profile.ToUpper())
            {
                return;
            }
            if (source.Length > 0)
            {
                // Changes only the in-memory profile; the profile file on disk is untouched.
                crtSettings.TwainSource = source;
            }
            crtSettings.ShowTwainDialog = false;
            Scan(false);
            // Drops the one-off source and dialog setting again.
            ReloadProfiles();
        }

        #endregion

        #region Plug-ins

        /// <summary>
        /// Creates one instance of each public class implementing DirectScanPlugin in the .dll
        /// files of the Plugins folder beside DirectScan.exe, and lists it in the Plug-ins menu. A
        /// file that cannot be loaded is skipped.
        /// </summary>
        private void LoadPlugins()
        {
            // Resolves the assembly's CodeBase URI to a local path, then looks for a Plugins
            // subfolder there.
            string dir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(DirectScanForm).Assembly.CodeBase).LocalPath), "Plugins");
            if (Directory.Exists(dir))
            {
                foreach (string dll in Directory.GetFiles(dir, "*.dll"))
                {
                    try
                    {
                        // GetExportedTypes yields only public types, so non-public plug-in classes
                        // are not found.
                        foreach (Type t in Assembly.LoadFrom(dll).GetExportedTypes())
                        {
                            if (t.IsClass && !t.IsAbstract && typeof(DirectScanPlugin).IsAssignableFrom(t))
                            {
                                DirectScanPlugin p = (DirectScanPlugin)Activator.CreateInstance(t);
                                plugins.Add(p);
                                // The menu shows each plug-in's own menu text, in load order.
                                toolStripDropDownPlugins.DropDownItems.Add(p.PluginUI.MenuText);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (plugins.Count == 0)
            {
                // A disabled placeholder keeps the Plug-ins menu from opening empty.
                toolStripDropDownPlugins.DropDownItems.Add(Texts.String54).Enabled = false;
            }
        }

        #endregion

        #region Window

        /// <summary>
        /// Publishes the window handle (registry value "Form") so a later start can bring this
        /// window to the front, and starts listening for button presses.
        /// </summary>
        private void DirectScanForm_Load(object sender, EventArgs e)
        {
            // Stores the native handle as a decimal string.
            appReg.SetValue("Form", Handle.ToString());
            // Opens the named event, or creates it when no other process has yet; it starts
            // unsignaled.
            buttonEvent = new EventWaitHandle(false, EventResetMode.AutoReset, "DirectScan");
            Thread listener = new Thread(ListenForButton);
            // A background thread does not keep the process alive after the window closes.
            listener.IsBackground = true;
            listener.Start();
        }

        private void DirectScanForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The false argument means no exception when the value is already missing.
            appReg.DeleteValue("Form", false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripLabel toolStripLabelProfile;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSettings;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownPlugins;
        private System.Windows.Forms.Button buttonScan;
        private System.Windows.Forms.CheckBox checkBoxDuplex;
        private System.Windows.Forms.Label labelStatus;
        /// <summary>
        /// A label that also draws a percentage bar; Scan hands it to crtSettings for progress
        /// updates.
        /// </summary>
        private DirectScan.ScanSettings.ProgressLabel labelProgress;

        private void InitializeComponent()
        {
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelProfile = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxSettings = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownPlugins = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonScan = new System.Windows.Forms.Button();
            this.checkBoxDuplex = new System.Windows.Forms.CheckBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelProgress = new DirectScan.ScanSettings.ProgressLabel();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelProfile,
            this.toolStripComboBoxSettings,
            this.toolStripButtonEdit,
            this.toolStripDropDownPlugins});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(440, 25);
            // 
            // toolStripLabelProfile
            // 
            this.toolStripLabelProfile.Name = "toolStripLabelProfile";
            this.toolStripLabelProfile.Text = Texts.String55;
            // 
            // toolStripComboBoxSettings
            // 
            this.toolStripComboBoxSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxSettings.Name = "toolStripComboBoxSettings";
            this.toolStripComboBoxSettings.Size = new System.Drawing.Size(170, 25);
            this.toolStripComboBoxSettings.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSettings_SelectedIndexChanged);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.Image = global::DirectScan.Properties.Resources.document_edit;
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Text = Texts.String52;
            this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripDropDownPlugins
            // 
            this.toolStripDropDownPlugins.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownPlugins.Name = "toolStripDropDownPlugins";
            this.toolStripDropDownPlugins.Text = Texts.String53;
            // 
            // buttonScan
            // 
            this.buttonScan.Image = global::DirectScan.Properties.Resources.scanner1;
            this.buttonScan.Location = new System.Drawing.Point(12, 37);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(120, 40);
            this.buttonScan.TabIndex = 0;
            this.buttonScan.Text = Texts.String50;
            this.buttonScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // checkBoxDuplex
            // 
            this.checkBoxDuplex.AutoSize = true;
            this.checkBoxDuplex.Location = new System.Drawing.Point(148, 49);
            this.checkBoxDuplex.Name = "checkBoxDuplex";
            this.checkBoxDuplex.TabIndex = 1;
            this.checkBoxDuplex.Text = Texts.String51;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoEllipsis = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 88);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(416, 16);
            this.labelStatus.Text = Texts.String56;
            // 
            // labelProgress
            // 
            this.labelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelProgress.Location = new System.Drawing.Point(12, 108);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.ProgressColor = System.Drawing.Color.CornflowerBlue;
            this.labelProgress.Size = new System.Drawing.Size(416, 20);
            // 
            // DirectScanForm
            // 
            this.AcceptButton = this.buttonScan;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 140);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.buttonScan);
            this.Controls.Add(this.checkBoxDuplex);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::DirectScan.Properties.Resources.scannerIco;
            this.MaximizeBox = false;
            this.Name = "DirectScanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DirectScan";
            this.Load += new System.EventHandler(this.DirectScanForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DirectScanForm_FormClosed);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
