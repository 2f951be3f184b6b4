/*
 * Lets the user view, edit, create, copy, rename and delete scan profiles, each stored as one XML
 * file named after the profile in parentForm.settingsFolder. LoadSettings asks the parent form to
 * load the current profile and fill the toolbar profile list, and ShowValues then copies that
 * ScanSettings object into the controls. GetValues validates the controls and copies them back,
 * and SaveSettings writes the object with XmlSerializer, moving the old file when an existing
 * profile's name changed. The OK button, closing the window, switching profiles and the add, copy
 * and preset commands all save first, so an invalid field blocks each of them. EnableControls and
 * the CheckedChanged handlers keep control availability consistent with the chosen output format,
 * color mode and OCR options, while the optional registry key holds the file counter, the last
 * used profile name and the window position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DirectScan
{
    /// <summary>
    /// Expects parentForm through the constructor and, optionally, appReg before Load. The
    /// profile-switch, add, copy and preset commands write "Last used" through appReg with no null
    /// check, so they need the key to be set. With appReg null, Load hides the counter editor, and
    /// the move and counter handlers skip their registry writes.
    /// </summary>
    internal class SettingsForm : Form
    {
        #region Internal parameters
        
        /// <summary>
        /// The profile being edited. LoadSettings points it at the parent's object, and the add,
        /// copy and preset commands replace it with a new instance. GetValues writes the control
        /// values into it and SaveSettings serializes it.
        /// </summary>
        internal ScanSettings crtSettings = null;
        
        /// <summary>
        /// Registry key supplied by the caller. It stores "Counter", "Last used" and the last
        /// window position. When it is null, Load hides the counter editor.
        /// </summary>
        internal Microsoft.Win32.RegistryKey appReg = null;
        
        /// <summary>
        /// Owning form. It provides the settings and template folders, the TWAIN manager, the
        /// allowComboEvent flag, profile loading, name generation and variable insertion.
        /// </summary>
        DirectScanForm parentForm = null;

        /// <summary>
        /// True when crtSettings already has a file named after crtSettings.settingName.
        /// SaveSettings uses it to choose between moving that file when the name changed (editing)
        /// and creating a new file behind an overwrite prompt (not editing). Load sets it when a
        /// registry key exists, SaveSettings sets it after each write, and EnableControls clears it
        /// when the name box is empty.
        /// </summary>
        internal bool editing = false;

        /// <summary>
        /// Set only after the OK button saved successfully, so FormClosing does not validate and
        /// write a second time. LoadSettings clears it for each newly loaded profile.
        /// </summary>
        private bool saved = false;

        /// <summary>
        /// One cached capability answer for a TWAIN source name: whether the source reports a
        /// document feeder and whether it reports duplex.
        /// </summary>
        private struct adfData { internal string sourceName; internal bool adf; internal bool duplex; }
        /// <summary>
        /// Grows by one entry for each distinct source name that is queried, and lives as long as
        /// the form. Each source is therefore asked through CreateAcquirer at most once per dialog,
        /// unless the query throws. Lookup compares names case-sensitively.
        /// </summary>
        private List<adfData> adfCache = new List<adfData>();

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls, switches to buffered owner painting and, in demo mode, locks the
        /// restricted options.
        /// </summary>
        internal SettingsForm( DirectScanForm parent )
        {
            InitializeComponent();
            // These three styles, together with the empty OnPaintBackground, let OnPaint draw the
            // gradient into a back buffer in one pass, without a separate background erase.
            this.SetStyle( ControlStyles.UserPaint, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            parentForm = parent;

            // Demo mode forces PDF output and disables TIFF, JPEG, PDF/A, zip and OCR, showing a
            // picture box with a tooltip beside each locked option. EnableControls re-enables TIFF
            // and JPEG only when Program.test is false, and it never touches PDF/A or zip, so
            // these locks persist.
            if ( Program.test )
            {
                radioButtonPdf.Checked = true;
                radioButtonTiff.Enabled = false;
                pictureBox3.Visible = true;
                toolTip2.SetToolTip( pictureBox3, "Unavailable in Demo Version!" );
                radioButtonJpeg.Enabled = false;
                pictureBox4.Visible = true;
                toolTip2.SetToolTip( pictureBox4, "Unavailable in Demo Version!" );
                radioButtonPdfA.Enabled = false;
                pictureBox5.Visible = true;
                toolTip2.SetToolTip( pictureBox5, "Unavailable in Demo Version!" );

                pictureBox6.Visible = true;
                toolTip2.SetToolTip( pictureBox6, "Unavailable in Demo Version!" );
                checkBoxZip.Enabled = false;

                // Unchecking OCR raises checkBoxPerformOCR_CheckedChanged_1, which already
                // disables the text, XML and language controls. The lines below also clear the two
                // output boxes, and they cover the case where OCR was not checked and so no event
                // fires.
                checkBoxPerformOCR.Checked = false;
                checkBoxPerformOCR.Enabled = false;
                checkBoxTxt.Checked = false;
                checkBoxTxt.Enabled = false;
                checkBoxXml.Checked = false;
                checkBoxXml.Enabled = false;
                comboBoxLanguage.Enabled = false;

            }
        }

        #endregion

        #region Initialize parameters after load

        /// <summary>
        /// Decides from appReg whether the counter editor is shown, then fills the template list
        /// and loads the profile.
        /// </summary>
        private void SettingsForm_Load( object sender, EventArgs e )
        {
            if ( appReg == null )
            {
                label10.Visible = false;
                counterUpDown.Visible = false;
            }
            else
            {
                // With a registry key the form starts on an existing profile, so a later rename is
                // treated as a file move rather than as a new file.
                editing = true;
                label10.Visible = true;
                counterUpDown.Visible = true;
                decimal i = 0;
                // A missing value defaults to 0, and a value that does not parse leaves i at 0.
                decimal.TryParse( appReg.GetValue( "Counter", 0 ).ToString(), out i );
                // Shows the stored counter plus one. counterUpDown_ValueChanged stores the shown
                // value minus one, so the pair round-trips: stored 41 shows 42, and entering 50
                // stores 49. This assignment also raises ValueChanged, which writes the same 41
                // back. The control accepts 1 to 99999, so a stored value below 0 or above 99998
                // makes NumericUpDown throw.
                counterUpDown.Value = i + 1;
            }
            // The template list must be filled first, because ShowValues, reached through
            // LoadSettings, selects the profile's template by searching comboBoxDRD's items.
            LoadDRD();
            LoadSettings();
        }
        #endregion

        #region DRD

        /// <summary>
        /// Fills comboBoxDRD with the names, without extension, of the .xml files in
        /// parentForm.drdFolder. They are ordered by full path, which within one folder is
        /// file-name order. A missing folder makes Directory.GetFiles throw to the caller.
        /// </summary>
        private void LoadDRD()
        {
            // Clearing first lets EditDRD call this again without duplicating entries. It also
            // resets the selection to none.
            comboBoxDRD.Items.Clear();
            String[] list = System.IO.Directory.GetFiles( parentForm.drdFolder );
            Array.Sort<String>( list );
            for ( int i = 0; i < list.Length; i++ )
            {
                string onlyName = System.IO.Path.GetFileNameWithoutExtension( list[i] );
                string ext = System.IO.Path.GetExtension( list[i] );
                // The extension test ignores case, so "Invoice.XML" is listed as "Invoice" and
                // "notes.txt" is skipped.
                if ( ext.ToUpper() == ".XML" ) // only .xml extensions
                    comboBoxDRD.Items.Add( onlyName );
            }
        }

        #endregion

        #region Loading settings

        // load from disk

        
        private void LoadSettings()
        {
            // The toolbar profile combo is handed to parentForm.LoadSettings. While this flag is
            // false, toolStripComboBoxSettings_SelectedIndexChanged ignores any selection change,
            // so loading cannot trigger a save and a nested reload. The flag is set back after
            // ShowValues.
            parentForm.allowComboEvent = false;
            try
            {
                // The toolbar handlers call this method inside their own lock on parentForm.
                // Monitor locks are re-entrant on the same thread, so the nested lock does not
                // block.
                lock ( parentForm )
                {
                    parentForm.LoadSettings( toolStripComboBoxEdSettings, false );
                }
            }
            finally
            {
            }

            // assign local variable
            crtSettings = parentForm.crtSettings;

            // set width
            listViewSubfolders.Columns[0].Width = listViewSubfolders.ClientRectangle.Width;

            // crtSettings, taken just above, is the parent's own object (ScanSettings is a
            // reference type, as the null-initialized field shows), so GetValues later writes
            // straight into it. Setting the name raises textBoxName_TextChanged, which also
            // updates the caption.
            textBoxName.Text = crtSettings.settingName;
            // ShowValues clears the subfolder list and leaves no item selected, so the item editor
            // and its variable button start disabled.
            subfDef.Enabled = false;
            varFolder.Enabled = false;
            this.Text = "Profile - " + crtSettings.settingName;
            // Copies the profile values into the controls and then applies the enable rules.
            ShowValues();
            // Changes to the profile list made by the user are handled again from here on.
            parentForm.allowComboEvent = true;
            toolStripComboBoxEdSettings.ToolTipText = crtSettings.settingName;
            // A freshly loaded profile counts as unsaved, so closing the window will validate and
            // save it.
            saved = false;
        }

        #endregion

        #region Check the ADF and Duplex

        /// <summary>
        /// Sets whether the feeder and duplex check boxes can be used for the given TWAIN source.
        /// It changes only Enabled, never Checked. A null or empty name disables both. A known name
        /// is answered from adfCache; an unknown one is queried through
        /// crtSettings.twm.CreateAcquirer and the answer is cached. Any exception is swallowed,
        /// which leaves the boxes as they were at that point and caches nothing.
        /// </summary>
        void CheckADFandDuplex( string sourceName )
        {
            // The previous cursor is restored after the try block, which the empty catch ensures
            // is reached.
            Cursor oldCur = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if ( sourceName != null && sourceName.Length > 0 )
                {
                    bool foundInCache = false;
                    // Linear, case-sensitive search. ShowValues and
                    // comboBoxTwain_SelectedIndexChanged can ask about the same source twice in a
                    // row, and the second call is answered here.
                    for ( int i = 0; i < adfCache.Count; i++ )
                    {
                        adfData ads = adfCache[i];
                        if ( ads.sourceName == sourceName )
                        {
                            checkBoxADF.Enabled = ads.adf;
                            checkBoxDuplex.Enabled = ads.duplex;
                            foundInCache = true;
                            break;
                        }
                    }
                    if ( !foundInCache )
                    {
                        Twainx.TwainAcquirer ta = crtSettings.twm.CreateAcquirer( sourceName );
                        // Nonzero capability values count as supported. For example,
                        // IsFeederSupported 1 and IsDuplexSupported 0 enable ADF only.
                        checkBoxADF.Enabled = ta.IsFeederSupported != 0;
                        checkBoxDuplex.Enabled = ta.IsDuplexSupported != 0;
                        adfData adsNew = new adfData();
                        adsNew.sourceName = sourceName;
                        adsNew.adf = checkBoxADF.Enabled;
                        adsNew.duplex = checkBoxDuplex.Enabled;
                        // The entry is cached from the check boxes just set, so it matches what
                        // the user sees.
                        adfCache.Add( adsNew );
                    }
                }
                else
                {
                    checkBoxADF.Enabled = false;
                    checkBoxDuplex.Enabled = false;
                }
            }
            catch
            {
            }
            this.Cursor = oldCur;
        }

        #endregion

        #region Display values

        /// <summary>
        /// Skips the background erase. OnPaint covers the whole client area itself, and with the
        /// buffered styles this avoids a visible erase before the gradient is drawn.
        /// </summary>
        protected override void OnPaintBackground( PaintEventArgs e )
        {
        }

        /// <summary>
        /// Fills the client area with a diagonal gradient from the system window color to the
        /// form's BackColor. base.OnPaint is not called, so handlers attached to the form's own
        /// Paint event are not raised.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            using ( Brush b = new System.Drawing.Drawing2D.LinearGradientBrush( this.ClientRectangle, SystemColors.Window,
                this.BackColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal ) )
                e.Graphics.FillRectangle( b, this.ClientRectangle );
        }
        // transfer local settings to controls

        private void ShowValues()
        {
            // ShowValues copies crtSettings into the controls. Setting Checked, Text and
            // SelectedIndex here raises the controls' change handlers, several of which call
            // EnableControls, and the method ends with one more EnableControls call so the final
            // state reflects all values. Clearing the source list and passing an empty name
            // disables feeder and duplex until a matching source is found.
            comboBoxTwain.Items.Clear();
            CheckADFandDuplex( "" );

            // A null twSources leaves the source list empty with nothing selected.
            if ( crtSettings.twSources != null )
            {
                foreach ( string tSource in crtSettings.twSources )
                {
                    int addedIndex = comboBoxTwain.Items.Add( tSource );
                    // The match ignores case. If several sources match, the last one stays
                    // selected. Setting SelectedIndex also raises
                    // comboBoxTwain_SelectedIndexChanged, so the explicit check below is usually
                    // answered from the cache.
                    if ( tSource.ToUpper() == crtSettings.TwainSource.ToUpper() )
                    {
                        comboBoxTwain.SelectedIndex = addedIndex;
                        CheckADFandDuplex( tSource );
                    }
                }
            }
            checkBoxShow.Checked = crtSettings.ShowTwainDialog;
            checkBoxShowOCRPane.Checked = crtSettings.ShowOCRPane;
            comboBoxBWRes.Text = crtSettings.BWResolution.ToString();
            comboBoxColorRes.Text = crtSettings.ColorResolution.ToString();
            // qualityUpDown accepts 1 up to its Maximum, so a stored quality outside that range
            // makes the assignment throw.
            qualityUpDown.Value = crtSettings.JpegQuality;

            // Each button is set from its own comparison. An OutputFormat outside these four
            // therefore leaves none of them checked, and GetValues then falls back to plain PDF.
            // Checking one button raises its CheckedChanged handler, and the panel unchecks the
            // others, which raises theirs too.
            radioButtonTiff.Checked = crtSettings.OutputFormat == outputFormat.tiff;
            radioButtonJpeg.Checked = crtSettings.OutputFormat == outputFormat.jpeg;
            radioButtonPdf.Checked = crtSettings.OutputFormat == outputFormat.pdf;
            radioButtonPdfA.Checked = crtSettings.OutputFormat == outputFormat.pdfa;

            // If neither value matches, both buttons end unchecked and GetValues then reads
            // multi-page.
            radioButtonSingle.Checked = crtSettings.MultipageFormat == multipageFormat.singlePage;
            radioButtonMulti.Checked = crtSettings.MultipageFormat == multipageFormat.multiPage;

            // An unmatched color mode leaves all three buttons unchecked, and GetValues then
            // stores grayscale.
            radioButtonBW.Checked = crtSettings.ColorFormat == colorFormat.bw;
            radioButtonColor.Checked = crtSettings.ColorFormat == colorFormat.color;
            radioButtonGray.Checked = crtSettings.ColorFormat == colorFormat.grayScale;

            // An unmatched compression leaves both buttons unchecked, and GetValues then stores
            // uncompressed.
            radioButtonCompressed.Checked = crtSettings.TiffCompression == tiffCompression.jpeg;
            radioButtonUncompressed.Checked = crtSettings.TiffCompression == tiffCompression.uncompressed;

            textBoxFolder.Text = crtSettings.DestinationFolder;
            // The tooltip shows the full text, which may be longer than the box.
            toolTip1.SetToolTip( textBoxFolder, textBoxFolder.Text );
            textBoxFile.Text = crtSettings.FileName;
            toolTip1.SetToolTip( textBoxFile, textBoxFile.Text );

            checkBoxSubfolder.Checked = crtSettings.UseSubfolders;
            // The list is rebuilt below. Clearing it also clears the selection.
            listViewSubfolders.Items.Clear();

            checkBoxZip.Checked = crtSettings.Zip;

            // The item editor starts empty because no subfolder item is selected.
            subfDef.Text = "";
            toolTip1.SetToolTip( subfDef, subfDef.Text );

            comboBoxTwain.Focus();
            // A null definition gives an empty list.
            if ( crtSettings.SubfoldersDefinition != null )
            {
                for ( int i = 0; i < crtSettings.SubfoldersDefinition.Length; i++ )
                {
                    listViewSubfolders.Items.Add( crtSettings.SubfoldersDefinition[i] );
                }
            }
            // Matches the profile's template against the names LoadDRD listed, ignoring case. The
            // index is selected before the box is checked, so checkBoxDRD_CheckedChanged sees a
            // selection and neither opens the editor nor picks the first template. If nothing
            // matches, for instance because the template file is gone, the box is unchecked, which
            // also clears the selection.
            bool found = false;
            for ( int i = 0; i < comboBoxDRD.Items.Count; i++ )
            {
                string template = (string)comboBoxDRD.Items[i];
                if ( template.ToUpper() == crtSettings.DrdTemplate.ToUpper() )
                {
                    comboBoxDRD.SelectedIndex = i;
                    checkBoxDRD.Checked = true;
                    found = true;
                    break;
                }
            }
            if ( !found )
            {
                comboBoxDRD.SelectedIndex = -1;
                checkBoxDRD.Checked = false;
            }

            // Checked states are restored even when the source lacks the feature and the box is
            // disabled.
            checkBoxADF.Checked = crtSettings.UseADF;
            checkBoxDuplex.Checked = crtSettings.UseDuplex;

            // These combos allow typing, so any stored format string is shown as it was saved.
            comboDate.Text = crtSettings.DateFormat;
            comboTime.Text = crtSettings.TimeFormat;

            // Index 0 means "ask" and is also used for any other value. Index 1 is overwrite and 2
            // is counter, mirroring GetValues.
            comboBoxOverwrite.SelectedIndex = 0;
            if ( crtSettings.OverwriteOption == overwriteOption.overwrite )
            {
                comboBoxOverwrite.SelectedIndex = 1;
            }
            if ( crtSettings.OverwriteOption == overwriteOption.counter )
            {
                comboBoxOverwrite.SelectedIndex = 2;
            }

            // Checking OCR raises checkBoxPerformOCR_CheckedChanged_1, which may also tick the
            // text output for TIFF or JPEG. The language list's enabled state is then set here
            // from the stored flag.
            checkBoxPerformOCR.Checked = crtSettings.UseOCR;
            if ( crtSettings.UseOCR )
            {
                comboBoxLanguage.Enabled = true;
            }
            else
            { comboBoxLanguage.Enabled = false; }


            // A stored index of 0 or more is used directly. The list has 28 entries, so an index
            // of 28 or more makes the assignment throw. A negative index picks from the thread
            // culture: "de-DE" or "de-AT" contain "de-" and select entry 1, while anything else,
            // such as "en-US", selects entry 0. This path always selects an entry and GetValues
            // saves any selection, so the culture default applies only until the profile is first
            // saved.
            if ( crtSettings.RecognitionLanguage >= 0 )
                comboBoxLanguage.SelectedIndex = crtSettings.RecognitionLanguage;
            else
            {
                string text2Check = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                if ( text2Check.ToLower().Contains( "de-" ) ) // if german system is running
                {
                    comboBoxLanguage.SelectedIndex = 1;
                }
                else  // if not - use english
                {
                    comboBoxLanguage.SelectedIndex = 0;
                }
            }

            checkBoxTxt.Checked = crtSettings.UseTxt;
            checkBoxXml.Checked = crtSettings.UseXml;

            textBoxAuthor.Text = crtSettings.MetadataAuthor;
            textBoxTitle.Text = crtSettings.MetadataTitle;
            textBoxSubject.Text = crtSettings.MetadataSubject;
            textBoxKeywords.Text = crtSettings.MetadataKeywords;


            // Runs after every value is in place because its rules read the checked states set
            // above.
            EnableControls();
            // EnableControls' TIFF branch enables quality for gray or color. Uncompressed TIFF in
            // gray or color is the one case where quality is disabled again here.
            if ( radioButtonUncompressed.Checked && radioButtonTiff.Checked && (radioButtonGray.Checked || radioButtonColor.Checked) )
            {
                qualityUpDown.Enabled = false;
            }
        }

        #endregion

        #region Retrieve Values

        // transfer controls' status to local variables and check errors

        private bool GetValues()
        {
            // GetValues validates the controls and copies them into crtSettings in order. It stops
            // at the first invalid field with a message, puts focus on that field and returns
            // false. Fields handled before the failing one are already written, so a failed call
            // can leave crtSettings partly updated. The trimmed name is written back to the box,
            // where SaveSettings reads it.
            textBoxName.Text = textBoxName.Text.Trim();
            string tName = textBoxName.Text;
            if ( tName.Length == 0 )
            {
                MessageBox.Show( Texts.String22 );
                textBoxName.Focus();
                return false;
            }

            // With no source selected, the profile keeps its previous TwainSource.
            int idx = comboBoxTwain.SelectedIndex;
            if ( idx >= 0 ) crtSettings.TwainSource = comboBoxTwain.SelectedItem.ToString();
            crtSettings.ShowTwainDialog = checkBoxShow.Checked;
            crtSettings.ShowOCRPane = checkBoxShowOCRPane.Checked;


            int rr = 0;
            // Resolutions must parse as whole numbers from 10 to 9600. "300" is stored, "300dpi"
            // fails parsing (String23) and "5" fails the range check (String24).
            if ( !int.TryParse( comboBoxBWRes.Text, out rr ) )
            {
                MessageBox.Show( Texts.String23, "DirectScan" );
                comboBoxBWRes.Focus();
                return false;
            }
            if ( rr < 10 || rr > 9600 )
            {
                MessageBox.Show( Texts.String24, "DirectScan" );
                comboBoxBWRes.Focus();
                return false;
            }
            crtSettings.BWResolution = rr;

            // Same rules for the color resolution. rr is reused.
            if ( !int.TryParse( comboBoxColorRes.Text, out rr ) )
            {
                MessageBox.Show( Texts.String23, "DirectScan" );
                comboBoxColorRes.Focus();
                return false;
            }
            if ( rr < 10 || rr > 9600 )
            {
                MessageBox.Show( Texts.String24, "DirectScan" );
                comboBoxColorRes.Focus();
                return false;
            }
            crtSettings.ColorResolution = rr;

            // The control's decimal value is cast to int.
            crtSettings.JpegQuality = (int)qualityUpDown.Value;

            // Anything but single-page, including the case where neither button is checked, is
            // stored as multi-page.
            crtSettings.MultipageFormat = radioButtonSingle.Checked ? multipageFormat.singlePage :
                multipageFormat.multiPage;


            // Falls back to grayscale when neither black-and-white nor color is checked.
            if ( radioButtonBW.Checked ) crtSettings.ColorFormat = colorFormat.bw;
            else if ( radioButtonColor.Checked ) crtSettings.ColorFormat = colorFormat.color;
            else crtSettings.ColorFormat = colorFormat.grayScale;

            crtSettings.TiffCompression = radioButtonCompressed.Checked ? tiffCompression.jpeg
                : tiffCompression.uncompressed;

            // Falls back to plain PDF when none of TIFF, JPEG or PDF/A is checked.
            if ( radioButtonTiff.Checked ) crtSettings.OutputFormat = outputFormat.tiff;
            else if ( radioButtonJpeg.Checked ) crtSettings.OutputFormat = outputFormat.jpeg;
            else if ( radioButtonPdfA.Checked ) crtSettings.OutputFormat = outputFormat.pdfa;
            else crtSettings.OutputFormat = outputFormat.pdf;

            // The destination must already exist. An empty or mistyped path is rejected rather
            // than created.
            if ( !System.IO.Directory.Exists( textBoxFolder.Text ) )
            {
                MessageBox.Show( Texts.String25, "DirectScan" );
                textBoxFolder.Focus();
                return false;
            }
            crtSettings.DestinationFolder = textBoxFolder.Text;


            // The file-name pattern is trimmed and written back to the box. An empty pattern is
            // rejected.
            textBoxFile.Text = textBoxFile.Text.Trim();
            if ( textBoxFile.Text.Length == 0 )
            {
                MessageBox.Show( Texts.String1, "DirectScan" );
                textBoxFile.Focus();
                return false;
            }
            crtSettings.FileName = textBoxFile.Text;

            crtSettings.UseSubfolders = checkBoxSubfolder.Checked;
            crtSettings.Zip = checkBoxZip.Checked;
            // The definition array is rebuilt from the list, with each entry trimmed. A blank
            // entry stops validation with that item selected. An empty list stores an empty array,
            // not null.
            crtSettings.SubfoldersDefinition = new string[listViewSubfolders.Items.Count];
            for ( int i = 0; i < listViewSubfolders.Items.Count; i++ )
            {
                string s = listViewSubfolders.Items[i].Text.Trim();
                if ( s.Length == 0 )
                {
                    MessageBox.Show( Texts.String26, "DirectScan" );
                    listViewSubfolders.Focus();
                    listViewSubfolders.Items[i].Selected = true;
                    return false;
                }
                crtSettings.SubfoldersDefinition[i] = s;
            }
            // No template is stored when the box is unchecked or nothing is selected. Otherwise
            // the selected file name, without extension, is stored.
            if ( comboBoxDRD.SelectedIndex < 0 || !checkBoxDRD.Checked )
            {
                crtSettings.DrdTemplate = "";
            }
            else
            {
                crtSettings.DrdTemplate = (string)comboBoxDRD.Items[comboBoxDRD.SelectedIndex];
            }
            // Stored even when the boxes are disabled for the current source.
            crtSettings.UseADF = checkBoxADF.Checked;
            crtSettings.UseDuplex = checkBoxDuplex.Checked;

            // Stored as typed, without validation.
            crtSettings.DateFormat = comboDate.Text;
            crtSettings.TimeFormat = comboTime.Text;

            // Maps 0, 1 and 2 to ask, overwrite and counter. With nothing selected, the previous
            // option is kept.
            if ( comboBoxOverwrite.SelectedIndex == 0 )
                crtSettings.OverwriteOption = overwriteOption.ask;
            if ( comboBoxOverwrite.SelectedIndex == 1 )
                crtSettings.OverwriteOption = overwriteOption.overwrite;
            if ( comboBoxOverwrite.SelectedIndex == 2 )
                crtSettings.OverwriteOption = overwriteOption.counter;

            crtSettings.UseOCR = checkBoxPerformOCR.Checked;
            // The previous language is kept when none is selected.
            if ( comboBoxLanguage.SelectedIndex >= 0 )
                crtSettings.RecognitionLanguage = comboBoxLanguage.SelectedIndex;
            crtSettings.UseTxt = checkBoxTxt.Checked;
            crtSettings.UseXml = checkBoxXml.Checked;

            // Stored as typed. These boxes may contain variables from the lists attached to them
            // in InitializeComponent.
            crtSettings.MetadataAuthor = textBoxAuthor.Text;
            crtSettings.MetadataTitle = textBoxTitle.Text;
            crtSettings.MetadataSubject = textBoxSubject.Text;
            crtSettings.MetadataKeywords = textBoxKeywords.Text;


            return true;
        }

        #endregion

        #region Browser Events

        /// <summary>
        /// Starts the browser at the current path. The text and its tooltip change only when the
        /// user confirms.
        /// </summary>
        private void scanButtonFolder_Click( object sender, EventArgs e )
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.SelectedPath = textBoxFolder.Text;
            if ( fb.ShowDialog() == DialogResult.OK )
            {
                textBoxFolder.Text = fb.SelectedPath;
                toolTip1.SetToolTip( textBoxFolder, textBoxFolder.Text );
            }
        }

        private void scanButtonFile_Click( object sender, EventArgs e )
        {
        }

        #endregion

        #region Email event

        /// <summary>
        /// Casts the sender to ToolStripMenuItem and passes its caption to parentForm.AddVariable,
        /// which inserts it into the file-name box.
        /// </summary>
        private void fileToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ToolStripMenuItem tmp = (ToolStripMenuItem)sender;
            parentForm.AddVariable( textBoxFile, tmp.Text );
        }

        #endregion

        #region Subfolders events

        /// <summary>
        /// Adding and selecting the placeholder raises listViewSubfolders_SelectedIndexChanged,
        /// which copies "New subfolder" into subfDef and focuses it. SelectAll then marks the
        /// placeholder so typing replaces it.
        /// </summary>
        private void newSubfolder_Click( object sender, EventArgs e )
        {
            ListViewItem it = listViewSubfolders.Items.Add( "New subfolder" );
            it.Selected = true;
            subfDef.SelectAll();
        }

        /// <summary>
        /// The list allows a single selection, so this removes the selected item. The resulting
        /// selection change disables the editor and its buttons.
        /// </summary>
        private void RemSubfolder_Click( object sender, EventArgs e )
        {
            if ( listViewSubfolders.SelectedItems.Count > 0 )
            {
                listViewSubfolders.Items.RemoveAt( listViewSubfolders.SelectedItems[0].Index );
            }
        }

        /// <summary>
        /// Keeps the item editor in sync with the selection. Writing subfDef.Text raises
        /// subfDef_TextChanged, which writes the same text back to the item. The caret goes to the
        /// end, and moving up is allowed for any item except the first.
        /// </summary>
        private void listViewSubfolders_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( listViewSubfolders.SelectedItems.Count > 0 )
            {
                subfDef.Text = listViewSubfolders.SelectedItems[0].Text;
                toolTip1.SetToolTip( subfDef, subfDef.Text );
                subfDef.Enabled = true;
                subfDef.Focus();
                subfDef.SelectionStart = subfDef.Text.Length;
                subfDef.SelectionLength = 0;
                remSubfolder.Enabled = true;
                upSubfolder.Enabled = !(listViewSubfolders.Items[0].Selected);
                varFolder.Enabled = true;
            }
            else
            {
                subfDef.Text = "";
                toolTip1.SetToolTip( subfDef, subfDef.Text );
                subfDef.Enabled = false;
                remSubfolder.Enabled = false;
                upSubfolder.Enabled = false;
                varFolder.Enabled = false;
            }
        }

        /// <summary>
        /// Each edit in subfDef is copied live into the selected item, so the list holds the
        /// current text. With nothing selected, as after the editor is cleared, nothing is written.
        /// </summary>
        private void subfDef_TextChanged( object sender, EventArgs e )
        {
            if ( listViewSubfolders.SelectedItems.Count > 0 )
            {
                listViewSubfolders.SelectedItems[0].Text = subfDef.Text;
            }
        }

        #endregion

        #region Folder event

        /// <summary>
        /// Inserts the clicked variable into subfDef. subfDef_TextChanged then carries it into the
        /// selected subfolder item.
        /// </summary>
        private void toolStripMenuItemFolder_Click( object sender, EventArgs e )
        {
            ToolStripMenuItem tmp = (ToolStripMenuItem)sender;
            parentForm.AddVariable( subfDef, tmp.Text );
        }

        #endregion

        #region Move up a subfolder

        /// <summary>
        /// Moves the selected entry up by swapping its text with the one above rather than
        /// reordering items, then selects the upper row. With A, B, C and B selected, the rows read
        /// B, A, C with row 0 selected. Because the list allows one selection, the change reaches
        /// listViewSubfolders_SelectedIndexChanged, which disables the up button for row 0.
        /// </summary>
        private void upSubfolder_Click( object sender, EventArgs e )
        {
            if ( listViewSubfolders.SelectedItems.Count > 0 )
            {
                ListViewItem lvi = listViewSubfolders.SelectedItems[0];
                int idx = lvi.Index;
                if ( idx > 0 )
                {
                    listViewSubfolders.SuspendLayout();
                    ListViewItem lvip = listViewSubfolders.Items[idx - 1];
                    string s = lvip.Text;
                    lvip.Text = lvi.Text;
                    lvi.Text = s;
                    lvip.Selected = true;
                    listViewSubfolders.ResumeLayout();
                }

            }
        }

        #endregion

        #region Controls enabling

        /// <summary>
        /// Holds the central enable rules. An empty profile name locks almost every input, clears
        /// editing and selects the first TWAIN source. Otherwise the inputs are enabled and then
        /// narrowed by output format: TIFF and PDF follow the color mode, and JPEG forces
        /// single-page and excludes black-and-white. The template list is then tied to its check
        /// box, the OCR outputs to an OCR box that is both enabled and checked, and the metadata
        /// boxes to PDF or PDF/A. The uncompressed-TIFF quality rule is applied by the callers.
        /// </summary>
        private void EnableControls()
        {
            if ( textBoxName.Text.Length == 0 )
            {
                // An unnamed profile is treated as having no file yet.
                editing = false;

                textBoxName.Enabled = false;
                comboBoxTwain.Enabled = false;
                toolStripButtonDelete.Enabled = false;
                toolStripButtonCopy.Enabled = false;

                checkBoxShow.Enabled = false;

                comboBoxBWRes.Enabled = false;
                label5.Enabled = false;
                comboBoxColorRes.Enabled = false;
                label6.Enabled = false;

                radioButtonSingle.Enabled = false;
                radioButtonMulti.Enabled = false;

                radioButtonBW.Enabled = false;
                radioButtonColor.Enabled = false;
                radioButtonGray.Enabled = false;

                qualityUpDown.Enabled = false;
                labelQuality.Enabled = false;

                radioButtonCompressed.Enabled = false;
                radioButtonUncompressed.Enabled = false;

                radioButtonTiff.Enabled = false;
                radioButtonJpeg.Enabled = false;
                radioButtonPdf.Enabled = false;

                textBoxFolder.Enabled = false;

                scanButtonFolder.Enabled = false;

                textBoxFile.Enabled = false;
                varFile.Enabled = false;

                checkBoxSubfolder.Enabled = false;
                listViewSubfolders.Enabled = false;
                newSubfolder.Enabled = false;
                remSubfolder.Enabled = false;
                upSubfolder.Enabled = false;
                subfDef.Enabled = false;
                varFolder.Enabled = false;
                // Selecting the first source also raises comboBoxTwain_SelectedIndexChanged, so
                // the direct call after it is answered from the cache.
                if ( comboBoxTwain.Items.Count > 0 )
                {
                    comboBoxTwain.SelectedIndex = 0;
                    CheckADFandDuplex( comboBoxTwain.SelectedItem.ToString() );
                }
                checkBoxDRD.Enabled = false;
                comboBoxDRD.Enabled = false;
                checkBoxShowOCRPane.Enabled = false;
            }
            else
            {
                textBoxName.Enabled = true;
                comboBoxTwain.Enabled = true;
                toolStripButtonDelete.Enabled = true;
                toolStripButtonCopy.Enabled = true;

                checkBoxShow.Enabled = true;

                comboBoxBWRes.Enabled = true;
                label5.Enabled = true;
                comboBoxColorRes.Enabled = true;
                label6.Enabled = true;

                radioButtonSingle.Enabled = true;
                radioButtonMulti.Enabled = true;

                radioButtonBW.Enabled = true;
                radioButtonColor.Enabled = true;
                radioButtonGray.Enabled = true;

                qualityUpDown.Enabled = true;
                labelQuality.Enabled = true;

                radioButtonCompressed.Enabled = true;
                radioButtonUncompressed.Enabled = true;


                // In demo mode, TIFF and JPEG stay disabled as the constructor left them.
                if ( !Program.test )
                {
                    radioButtonTiff.Enabled = true;
                    radioButtonJpeg.Enabled = true;
                }
                radioButtonPdf.Enabled = true;

                textBoxFolder.Enabled = true;

                scanButtonFolder.Enabled = true;

                textBoxFile.Enabled = true;
                varFile.Enabled = true;

                checkBoxSubfolder.Enabled = true;
                listViewSubfolders.Enabled = true;
                newSubfolder.Enabled = true;
                // Remove, the item editor and its variable button need a selection. Moving up also
                // needs the selected item not to be the first.
                remSubfolder.Enabled = (listViewSubfolders.SelectedItems.Count > 0);
                if ( listViewSubfolders.SelectedItems.Count > 0 )
                {
                    if ( listViewSubfolders.SelectedItems[0].Index > 0 )
                    {
                        upSubfolder.Enabled = true;
                    }
                    else { upSubfolder.Enabled = false; }
                }
                else { upSubfolder.Enabled = false; }
                subfDef.Enabled = (listViewSubfolders.SelectedItems.Count > 0);
                varFolder.Enabled = (listViewSubfolders.SelectedItems.Count > 0);
                // For TIFF, black-and-white enables the BW resolution and disables quality,
                // compression and the color resolution; color or gray does the reverse.
                if ( radioButtonTiff.Checked )
                {
                    radioButtonSingle.Enabled = true;
                    radioButtonMulti.Enabled = true;

                    radioButtonBW.Enabled = true;
                    radioButtonColor.Enabled = true;
                    radioButtonGray.Enabled = true;

                    qualityUpDown.Enabled = !radioButtonBW.Checked;
                    labelQuality.Enabled = !radioButtonBW.Checked;
                    radioButtonCompressed.Enabled = !radioButtonBW.Checked;
                    radioButtonUncompressed.Enabled = !radioButtonBW.Checked;


                    comboBoxBWRes.Enabled = radioButtonBW.Checked;
                    label5.Enabled = radioButtonBW.Checked;
                    comboBoxColorRes.Enabled = !radioButtonBW.Checked;
                    label6.Enabled = !radioButtonBW.Checked;
                }
                else if ( radioButtonJpeg.Checked )
                {
                    // JPEG is single-page and never black-and-white. Single is forced, which
                    // unchecks multi, and a black-and-white choice becomes color before the BW
                    // button is disabled. Checking color raises the color and BW handlers, which
                    // run EnableControls again; by then BW is unchecked, so that nested pass does
                    // not switch again.
                    radioButtonSingle.Checked = true;
                    radioButtonMulti.Enabled = false;

                    qualityUpDown.Enabled = true;
                    labelQuality.Enabled = true;
                    if ( radioButtonBW.Checked ) radioButtonColor.Checked = true;
                    radioButtonBW.Enabled = false;

                    radioButtonCompressed.Enabled = false;
                    radioButtonUncompressed.Enabled = false;


                    comboBoxBWRes.Enabled = false;
                    label5.Enabled = false;
                    comboBoxColorRes.Enabled = true;
                    label6.Enabled = true;
                }
                else
                {
                    // Covers PDF, PDF/A and also the state where no format is checked.
                    radioButtonMulti.Enabled = true;

                    radioButtonBW.Enabled = true;
                    radioButtonColor.Enabled = true;
                    radioButtonGray.Enabled = true;

                    // For color or gray, compression can be chosen and quality follows it. For
                    // example, gray with uncompressed leaves quality disabled but its label
                    // enabled. Black-and-white disables quality and compression.
                    if ( radioButtonColor.Checked || radioButtonGray.Checked )
                    {
                        qualityUpDown.Enabled = radioButtonCompressed.Checked;
                        labelQuality.Enabled = true;

                        radioButtonCompressed.Enabled = true;
                        radioButtonUncompressed.Enabled = true;

                    }
                    else
                    {
                        qualityUpDown.Enabled = false;
                        labelQuality.Enabled = false;

                        radioButtonCompressed.Enabled = false;
                        radioButtonUncompressed.Enabled = false;
                    }

                    comboBoxBWRes.Enabled = radioButtonBW.Checked;
                    label5.Enabled = radioButtonBW.Checked;
                    comboBoxColorRes.Enabled = !radioButtonBW.Checked;
                    label6.Enabled = !radioButtonBW.Checked;
                }

                checkBoxDRD.Enabled = true;
                comboBoxDRD.Enabled = checkBoxDRD.Checked;
                // Requiring Enabled as well keeps the text and XML outputs locked in demo mode,
                // where the OCR box is disabled even if a profile has it checked.
                if ( checkBoxPerformOCR.Checked && checkBoxPerformOCR.Enabled )
                {
                    checkBoxTxt.Enabled = true;
                    checkBoxXml.Enabled = true;
                }
                else
                { checkBoxTxt.Enabled = false; checkBoxXml.Enabled = false; }

                // The document metadata boxes and their variable buttons are usable only for PDF
                // or PDF/A.
                if ( radioButtonPdfA.Checked || radioButtonPdf.Checked )
                {
                    textBoxTitle.Enabled = true;
                    textBoxSubject.Enabled = true;
                    textBoxAuthor.Enabled = true;
                    textBoxKeywords.Enabled = true;

                    buttonTitle.Enabled = true;
                    buttonSubject.Enabled = true;
                    buttonAuthor.Enabled = true;
                    buttonKeywords.Enabled = true;
                }
                else
                {
                    textBoxTitle.Enabled = false;
                    textBoxSubject.Enabled = false;
                    textBoxAuthor.Enabled = false;
                    textBoxKeywords.Enabled = false;

                    buttonTitle.Enabled = false;
                    buttonSubject.Enabled = false;
                    buttonAuthor.Enabled = false;
                    buttonKeywords.Enabled = false;
                }

                checkBoxShowOCRPane.Enabled = true;
            }
        }

        #endregion

        #region Check ( enable disable ) control events

        /// <summary>
        /// Radio buttons raise CheckedChanged both when checked and when unchecked, so a format
        /// switch runs EnableControls for the old button and the new one. With OCR on and neither
        /// output chosen, the text output is ticked. Uncompressed TIFF in gray or color then
        /// disables quality.
        /// </summary>
        private void radioButtonTiff_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls();
            if ( checkBoxPerformOCR.Checked && !checkBoxTxt.Checked && !checkBoxXml.Checked )
            {
                checkBoxTxt.Checked = true;
            }
            if ( radioButtonTiff.Checked && ( radioButtonGray.Checked || radioButtonColor.Checked ) && radioButtonUncompressed.Checked )
            {
                qualityUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Same OCR rule as the TIFF handler. JPEG needs no quality fix because its branch of
        /// EnableControls disables the compression choice.
        /// </summary>
        private void radioButtonJpeg_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls();
            if ( checkBoxPerformOCR.Checked && !checkBoxTxt.Checked && !checkBoxXml.Checked )
            {
                checkBoxTxt.Checked = true;
            }
        }

        /// <summary>
        /// Applies the metadata rule again after EnableControls. This matters when the name is
        /// empty, since EnableControls then skips its metadata step.
        /// </summary>
        private void radioButtonPdf_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls();

            if ( radioButtonPdfA.Checked || radioButtonPdf.Checked )
            {
                textBoxTitle.Enabled = true;
                textBoxSubject.Enabled = true;
                textBoxAuthor.Enabled = true;
                textBoxKeywords.Enabled = true;

                buttonTitle.Enabled = true;
                buttonSubject.Enabled = true;
                buttonAuthor.Enabled = true;
                buttonKeywords.Enabled = true;
            }
            else
            {
                textBoxTitle.Enabled = false;
                textBoxSubject.Enabled = false;
                textBoxAuthor.Enabled = false;
                textBoxKeywords.Enabled = false;

                buttonTitle.Enabled = false;
                buttonSubject.Enabled = false;
                buttonAuthor.Enabled = false;
                buttonKeywords.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the enable rules both when BW becomes checked and when it is cleared.
        /// </summary>
        private void radioButtonBW_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls();
        }

        /// <summary>
        /// The uncompressed-TIFF quality rule is applied only on the event where color becomes
        /// checked.
        /// </summary>
        private void radioButtonColor_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls();
            if ( radioButtonColor.Checked )
            {
                if ( radioButtonTiff.Checked && radioButtonUncompressed.Checked )
                {
                    qualityUpDown.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same as the color handler, for gray.
        /// </summary>
        private void radioButtonGray_CheckedChanged( object sender, EventArgs e )
        {
            EnableControls();
            if ( radioButtonGray.Checked )
            {
                if ( radioButtonTiff.Checked && radioButtonUncompressed.Checked )
                {
                    qualityUpDown.Enabled = false;
                }
            }
        }

        #endregion

        #region Track move

        /// <summary>
        /// Each move writes the position under "Last edit position X" and "Last edit position Y"
        /// when a registry key is set.
        /// </summary>
        private void SettingsForm_Move( object sender, EventArgs e )
        {
            // remember the position of this window in case of close
            if ( appReg != null )
            {
                appReg.SetValue( "Last edit position X", this.Location.X );
                appReg.SetValue( "Last edit position Y", this.Location.Y );
            }
        }

        #endregion

        #region OK button ( save )

        /// <summary>
        /// Closes only after a successful save. saved is set before DialogResult because assigning
        /// DialogResult closes the modal dialog and raises FormClosing, which would otherwise save
        /// again.
        /// </summary>
        private void btOk_Click( object sender, EventArgs e )
        {
            if ( SaveSettings() )
            {
                saved = true;
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region Name has been changed

        /// <summary>
        /// The caption tracks the name as it is typed.
        /// </summary>
        private void textBoxName_TextChanged( object sender, EventArgs e )
        {
            this.Text = "Profile - " + textBoxName.Text;
        }

        #endregion

        #region Show the variables context popup

        /// <summary>
        /// Opens the file-name variable menu just below the button's lower-left corner, in the
        /// button's own coordinates.
        /// </summary>
        private void varFile_Click( object sender, EventArgs e )
        {
            nameContextMenu.Show( varFile, new Point( 0, varFile.Height ) );
        }

        /// <summary>
        /// Same placement, for the subfolder variable menu.
        /// </summary>
        private void varFolder_Click( object sender, EventArgs e )
        {
            folderContextMenu.Show( varFolder, new Point( 0, varFolder.Height ) );
        }

        #endregion

        #region The counter change

        /// <summary>
        /// Stores the shown value minus one, so 42 is stored as 41. Load undoes the same
        /// conversion.
        /// </summary>
        private void counterUpDown_ValueChanged( object sender, EventArgs e )
        {
            if ( appReg != null )
                appReg.SetValue( "Counter", counterUpDown.Value - 1 );
        }

        #endregion

        #region Save the settings to disk

        /// <summary>
        /// SaveSettings runs GetValues, then writes the profile to settingsFolder\&lt;name&gt;.xml.
        /// For a new profile, or a name changed other than by case, an existing target file
        /// triggers a prompt: Cancel returns false, No returns true without writing anything, and
        /// Yes continues. A renamed existing profile first moves its old file to the new name,
        /// replacing any target, and records the new name as "Last used". Errors show String5 with
        /// the exception message and return false.
        /// </summary>
        private bool SaveSettings()
        {
            if ( GetValues() )
            {
                string fil = parentForm.settingsFolder + "\\" + textBoxName.Text + ".xml";
                // Renaming "Office" to "office" counts as the same name, so there is no prompt and
                // no move. Renaming "Office" to "Home" while Home.xml exists prompts first.
                if ( !editing || textBoxName.Text.ToUpper() != crtSettings.settingName.ToUpper() )
                {
                    // check for existing filename, allow overwrite
                    if ( System.IO.File.Exists( fil ) )
                    {
                        DialogResult rez = MessageBox.Show( Texts.String15, Texts.String29,
                            MessageBoxButtons.YesNoCancel );
                        if ( rez == DialogResult.Cancel ) return false;
                        if ( rez == DialogResult.No )   // return to edit another name
                        {
                            return true; // no other save action, just exit edit
                        }
                    }
                }
                try
                {

                    // Continuing the example: on Yes, Home.xml is deleted, Office.xml is moved to
                    // Home.xml, and that file is then overwritten with the current values below.
                    if ( editing && textBoxName.Text.ToUpper() != crtSettings.settingName.ToUpper() )
                    {
                        if ( System.IO.File.Exists( fil ) )
                            System.IO.File.Delete( fil );
                        System.IO.File.Move( parentForm.settingsFolder + "\\" + crtSettings.settingName + ".xml", fil );
                        appReg.SetValue( "Last used", textBoxName.Text );
                    }

                    // Serializes the whole crtSettings object, creating or overwriting the file.
                    XmlSerializer xs = new XmlSerializer( typeof( ScanSettings ) );
                    System.IO.TextWriter tw = new System.IO.StreamWriter( fil );
                    xs.Serialize( tw, crtSettings );
                    tw.Close();
                    // The profile now has a file under the name shown in the name box.
                    editing = true;
                }
                catch ( Exception ex )
                {
                    MessageBox.Show( Texts.String5 + ex.Message, "DirectScan" );
                    return false;
                }
            }
            else return false;
            return true;
        }

        #endregion

        #region Toolstrip button events

        /// <summary>
        /// Ignored while LoadSettings is filling the list. Otherwise the shown profile must save
        /// first; then the chosen name is stored as "Last used" and the form reloads through
        /// LoadSettings.
        /// </summary>
        private void toolStripComboBoxSettings_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( parentForm.allowComboEvent )
            {
                if ( !SaveSettings() )
                {
                    return;
                }
                try
                {
                    lock ( parentForm )
                    {
                        appReg.SetValue( "Last used", toolStripComboBoxEdSettings.Text );
                        LoadSettings();
                        editing = true;
                    }
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Creates a profile with default values. The current profile is saved first. The new one
        /// gets a name from parentForm.GetName based on Texts.String41 in the settings folder, is
        /// shown, saved as a new file, recorded as "Last used" and reloaded through the parent. Any
        /// failed save stops the sequence at that point.
        /// </summary>
        private void toolStripButtonAdd_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            // One assignment names both the object and the name box, which SaveSettings uses for
            // the file name.
            crtSettings.settingName = textBoxName.Text = parentForm.GetName( parentForm.settingsFolder, Texts.String41, "xml" );
            crtSettings.LoadSources();
            // With editing false, SaveSettings treats the name as new: it prompts if a file of
            // that name exists, and it never tries to move an old file.
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// Duplicates the current profile. After saving it, an in-memory XML round trip produces an
        /// independent copy. The copy gets the TWAIN manager from the parent, reloads its sources
        /// and receives a generated name prefixed with Texts.String40 and the old name. It is then
        /// saved as a new file and reloaded like an added profile.
        /// </summary>
        private void toolStripButtonCopy_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            XmlSerializer xs = new XmlSerializer( typeof( ScanSettings ) );
            System.IO.MemoryStream sw = new System.IO.MemoryStream();
            xs.Serialize( sw, crtSettings );
            sw.Flush();
            // Rewinding is required, because deserializing from the end of the stream would find
            // no XML.
            sw.Seek( 0, System.IO.SeekOrigin.Begin );
            crtSettings = (ScanSettings)xs.Deserialize( sw );
            // The round-tripped object gets the parent's TWAIN manager assigned explicitly before
            // its sources are loaded.
            crtSettings.twm = parentForm.twManager;
            crtSettings.LoadSources();
            sw.Close();
            crtSettings.settingName = textBoxName.Text = parentForm.GetName( parentForm.settingsFolder, Texts.String40 + textBoxName.Text, "xml" );
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        private void toolStripButtonDelete_Click( object sender, EventArgs e )
        {
            // The confirmation defaults to No. Any error from the file deletion is ignored, and
            // the form reloads through LoadSettings either way. "Last used" is not changed here.
            if ( MessageBox.Show( Texts.String27, "DirectScan", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
            {
                try
                {
                    System.IO.File.Delete( parentForm.settingsFolder + "\\" + crtSettings.settingName + ".xml" );
                }
                catch { }
                finally
                {
                    try
                    {
                        lock ( parentForm )
                        {
                            LoadSettings();
                        }
                    }
                    finally
                    {
                    }
                }
            }
        }

        #endregion

        #region Form closed event

        /// <summary>
        /// Any close that did not come from a successful OK validates and saves. Invalid input or a
        /// failed write cancels the close and keeps the form open.
        /// </summary>
        private void SettingsForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            if ( !saved )
            {
                if ( !SaveSettings() )
                    e.Cancel = true;
            }
        }

        #endregion

        #region DRD Events

        /// <summary>
        /// Opens the template editor modally for the selected template, then reloads the list,
        /// which drops the selection. The previous name is reselected, ignoring case. If it no
        /// longer exists, the editor's own crtDrd name is tried, for example a template renamed
        /// inside the editor. With no previous selection the list ends unselected, even if the
        /// editor created a template. An empty list unchecks the template box.
        /// </summary>
        private void EditDRD()
        {
            string crtDrd = "";
            if ( comboBoxDRD.SelectedIndex >= 0 )
                crtDrd = (string)comboBoxDRD.Items[comboBoxDRD.SelectedIndex];
            DRDEdit de = new DRDEdit( crtDrd, parentForm );
            de.ShowDialog();
            LoadDRD();
            int i;
            string template;
            if ( crtDrd.Length > 0 )
            {
                for ( i = 0; i < comboBoxDRD.Items.Count; i++ )
                {
                    template = (string)comboBoxDRD.Items[i];
                    if ( crtDrd.ToUpper() == template.ToUpper() )
                    {
                        comboBoxDRD.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                comboBoxDRD.SelectedIndex = -1;
            }
            // Unchecking raises checkBoxDRD_CheckedChanged, whose unchecked branch only clears the
            // selection, so this does not reopen the editor.
            if ( comboBoxDRD.Items.Count == 0 )
            {
                checkBoxDRD.Checked = false;
            }
            else if ( comboBoxDRD.SelectedIndex < 0 && crtDrd.Length > 0 )
            {
                for ( i = 0; i < comboBoxDRD.Items.Count; i++ )
                {
                    template = (string)comboBoxDRD.Items[i];
                    if ( de.crtDrd.ToUpper() == template.ToUpper() )
                    {
                        comboBoxDRD.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void myButtonDRD_Click( object sender, EventArgs e )
        {
            EditDRD();
        }

        #endregion

        #region Menus of the input

        /// <summary>
        /// Handles the file-name variable menu: inserts the clicked item's caption into textBoxFile
        /// through the parent.
        /// </summary>
        private void toolStripMenuName( object sender, EventArgs e )
        {
            ToolStripMenuItem tmp = (ToolStripMenuItem)sender;
            parentForm.AddVariable( textBoxFile, tmp.Text );
        }

        #endregion

        #region Menus from the toolbar

        /// <summary>
        /// Preset for PDF in color. sender.ToString() on a menu item gives its text, which is used
        /// as the profile name. If the toolbar list already has that name (ignoring case),
        /// selecting it switches profiles through toolStripComboBoxSettings_SelectedIndexChanged;
        /// if it is already the selected entry, no change event fires and only the first save
        /// happens. Otherwise a default profile with PDF output and color is created, saved as new,
        /// recorded as "Last used" and reloaded.
        /// </summary>
        private void pDFColorToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            // Format and color are set after LoadSources and before ShowValues, so the controls,
            // and therefore the following save, pick them up.
            crtSettings.OutputFormat = outputFormat.pdf;
            crtSettings.ColorFormat = colorFormat.color;
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// Same as the PDF color preset, but black-and-white.
        /// </summary>
        private void pDFBwToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            crtSettings.OutputFormat = outputFormat.pdf;
            crtSettings.ColorFormat = colorFormat.bw;
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// Same as the PDF color preset, but grayscale.
        /// </summary>
        private void pDFGrayToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            crtSettings.OutputFormat = outputFormat.pdf;
            crtSettings.ColorFormat = colorFormat.grayScale;
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// TIFF preset in color; otherwise it works like the PDF color preset.
        /// </summary>
        private void tIFFColorToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            crtSettings.OutputFormat = outputFormat.tiff;
            crtSettings.ColorFormat = colorFormat.color;
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// TIFF preset in black-and-white.
        /// </summary>
        private void tIFFBwToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            crtSettings.OutputFormat = outputFormat.tiff;
            crtSettings.ColorFormat = colorFormat.bw;
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// TIFF preset in grayscale.
        /// </summary>
        private void tIFFGrayToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            crtSettings.OutputFormat = outputFormat.tiff;
            crtSettings.ColorFormat = colorFormat.grayScale;
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// JPEG preset in color. Single-page is also set in the object, matching what
        /// EnableControls forces for JPEG.
        /// </summary>
        private void jPEGColorToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            crtSettings.OutputFormat = outputFormat.jpeg;
            crtSettings.ColorFormat = colorFormat.color;
            crtSettings.MultipageFormat = multipageFormat.singlePage;
            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        /// <summary>
        /// JPEG preset in grayscale, single-page like the color one.
        /// </summary>
        private void jPEGGrayToolStripMenuItem_Click( object sender, EventArgs e )
        {
            if ( !SaveSettings() )
            {
                return;
            }
            string name = sender.ToString();
            for ( int i = 0; i < toolStripComboBoxEdSettings.Items.Count; i++ )
            {
                if ( name.ToUpper() == toolStripComboBoxEdSettings.Items[i].ToString().ToUpper() )
                {
                    toolStripComboBoxEdSettings.SelectedIndex = i;
                    return;
                }
            }
            crtSettings = new ScanSettings();
            crtSettings.Default( parentForm.twManager );
            crtSettings.settingName = textBoxName.Text = sender.ToString();
            crtSettings.LoadSources();
            crtSettings.OutputFormat = outputFormat.jpeg;
            crtSettings.ColorFormat = colorFormat.grayScale;
            crtSettings.MultipageFormat = multipageFormat.singlePage;

            editing = false;
            ShowValues();
            if ( !SaveSettings() )
            {
                return;
            }
            appReg.SetValue( "Last used", crtSettings.settingName );
            try
            {
                lock ( parentForm )
                {
                    LoadSettings();
                }
            }
            finally
            {
            }
            editing = true;
        }

        #endregion

        #region Settings paint

        /// <summary>
        /// The tab control is owner-drawn. Each tab caption is drawn trimmed and centered in dark
        /// blue within its bounds, and nothing else is painted here.
        /// </summary>
        private void settingsTabControl_DrawItem( object sender, DrawItemEventArgs e )
        {
            using ( StringFormat sf = new StringFormat() )
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString( settingsTabControl.TabPages[e.Index].Text.Trim(), settingsTabControl.Font,
                    Brushes.DarkBlue, e.Bounds, sf );
            }
        }

        /// <summary>
        /// Paints the gradient into the tab using the form's client rectangle, so the gradient
        /// spans the form's size and is clipped to the tab.
        /// </summary>
        private void outputTab_Paint( object sender, PaintEventArgs e )
        {
            using ( Brush b = new System.Drawing.Drawing2D.LinearGradientBrush( this.ClientRectangle, SystemColors.Window,
                this.BackColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal ) )
                e.Graphics.FillRectangle( b, this.ClientRectangle );
        }

        /// <summary>
        /// Same gradient, for the destination tab.
        /// </summary>
        private void destinationTab_Paint( object sender, PaintEventArgs e )
        {
            using ( Brush b = new System.Drawing.Drawing2D.LinearGradientBrush( this.ClientRectangle, SystemColors.Window,
                this.BackColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal ) )
                e.Graphics.FillRectangle( b, this.ClientRectangle );
        }

        /// <summary>
        /// Same gradient, for the template tab.
        /// </summary>
        private void DRDTab_Paint( object sender, PaintEventArgs e )
        {
            using ( Brush b = new System.Drawing.Drawing2D.LinearGradientBrush( this.ClientRectangle, SystemColors.Window,
                this.BackColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal ) )
                e.Graphics.FillRectangle( b, this.ClientRectangle );
        }
        #endregion

        #region Many events
        /// <summary>
        /// Checking the box with no templates opens the editor at once, and the editor unchecks the
        /// box again if none exist afterwards. Checking it with templates but none selected picks
        /// the first one. Unchecking clears the selection, so GetValues stores no template.
        /// </summary>
        private void checkBoxDRD_CheckedChanged( object sender, EventArgs e )
        {
            comboBoxDRD.Enabled = checkBoxDRD.Checked;
            if ( checkBoxDRD.Checked )
            {
                if ( comboBoxDRD.Items.Count == 0 )
                {
                    EditDRD();
                }
                else
                {
                    if ( comboBoxDRD.SelectedIndex < 0 )
                    {
                        comboBoxDRD.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                comboBoxDRD.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// A cleared selection disables feeder and duplex, while a chosen source updates them; the
        /// answer is cached after the first query.
        /// </summary>
        private void comboBoxTwain_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( comboBoxTwain.SelectedIndex < 0 ) CheckADFandDuplex( "" );
            else CheckADFandDuplex( comboBoxTwain.SelectedItem.ToString() );
        }

        private void checkBoxPerformOCR_CheckedChanged( object sender, EventArgs e )
        {

        }

        private void outputTab_Click( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Wired to the OCR box. Checking enables the text and XML outputs and the language list,
        /// and for TIFF or JPEG with neither output ticked, it ticks text. Unchecking disables them
        /// but leaves their checked states, which GetValues still stores.
        /// </summary>
        private void checkBoxPerformOCR_CheckedChanged_1( object sender, EventArgs e )
        {
            if ( checkBoxPerformOCR.Checked )
            {
                checkBoxTxt.Enabled = true;
                checkBoxXml.Enabled = true;
                comboBoxLanguage.Enabled = true;
                if ( (radioButtonJpeg.Checked || radioButtonTiff.Checked) && !checkBoxTxt.Checked && !checkBoxXml.Checked )
                {
                    checkBoxTxt.Checked = true;
                }
            }
            else
            { checkBoxTxt.Enabled = false; checkBoxXml.Enabled = false; comboBoxLanguage.Enabled = false; }
        }

        /// <summary>
        /// Fires on both checking and unchecking. Uncompressed TIFF in gray or color disables
        /// quality, and every other combination enables it.
        /// </summary>
        private void radioButtonUncompressed_CheckedChanged( object sender, EventArgs e )
        {
            if ( radioButtonUncompressed.Checked && radioButtonTiff.Checked && ( radioButtonGray.Checked || radioButtonColor.Checked ) )
            {
                qualityUpDown.Enabled = false;
            }
            else
            {
                qualityUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the PDF/PDF-A metadata rule directly. Unlike the other format handlers, it does
        /// not run EnableControls.
        /// </summary>
        private void radioButtonPdfA_CheckedChanged( object sender, EventArgs e )
        {
            if ( radioButtonPdfA.Checked || radioButtonPdf.Checked )
            {
                textBoxTitle.Enabled = true;
                textBoxSubject.Enabled = true;
                textBoxAuthor.Enabled = true;
                textBoxKeywords.Enabled = true;

                buttonTitle.Enabled = true;
                buttonSubject.Enabled = true;
                buttonAuthor.Enabled = true;
                buttonKeywords.Enabled = true;
            }
            else
            {
                textBoxTitle.Enabled = false;
                textBoxSubject.Enabled = false;
                textBoxAuthor.Enabled = false;
                textBoxKeywords.Enabled = false;

                buttonTitle.Enabled = false;
                buttonSubject.Enabled = false;
                buttonAuthor.Enabled = false;
                buttonKeywords.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps at least one OCR output for TIFF or JPEG when OCR is on: unticking text while XML
        /// is unticked ticks text again. Setting Checked raises this handler once more with text
        /// ticked, where the condition fails, so it stops after one pass.
        /// </summary>
        private void checkBoxTxt_CheckedChanged( object sender, EventArgs e )
        {
            if ( !checkBoxTxt.Checked && (radioButtonTiff.Checked || radioButtonJpeg.Checked)
                && checkBoxPerformOCR.Checked && !checkBoxXml.Checked )
            {
                checkBoxTxt.Checked = true;
            }
        }

        /// <summary>
        /// Unticking XML while text is unticked ticks text, not XML, so the remaining choice moves
        /// to text.
        /// </summary>
        private void checkBoxXml_CheckedChanged( object sender, EventArgs e )
        {
            if ( !checkBoxXml.Checked && (radioButtonTiff.Checked || radioButtonJpeg.Checked)
                && checkBoxPerformOCR.Checked && !checkBoxTxt.Checked )
            {
                checkBoxTxt.Checked = true;
            }
        }

        private void radioButtonCompressed_CheckedChanged( object sender, EventArgs e )
        {

        }
        #endregion

        /// <summary>
        /// Disposes components, the container given to the tooltips and context menus. base.Dispose
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container passed to the tooltips and context menus so that Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates and lays out the controls, applies localized text, sizes and positions from the
        /// form's resources, and wires the event handlers. Item order matters to the code:
        /// comboBoxOverwrite's three entries map to ask, overwrite and counter, and
        /// comboBoxLanguage's 28 entries are the RecognitionLanguage indices. The four variable
        /// extensions attach the same %-separated variable list to the metadata boxes and their
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SettingsForm ) );
            this.comboBoxTwain = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.scanButtonFolder = new DirectScan.InternalControls.MyButton();
            this.newSubfolder = new DirectScan.InternalControls.MyButton();
            this.remSubfolder = new DirectScan.InternalControls.MyButton();
            this.upSubfolder = new DirectScan.InternalControls.MyButton();
            this.varFile = new DirectScan.InternalControls.MyButton();
            this.varFolder = new DirectScan.InternalControls.MyButton();
            this.buttonTitle = new DirectScan.InternalControls.MyButton();
            this.buttonSubject = new DirectScan.InternalControls.MyButton();
            this.buttonAuthor = new DirectScan.InternalControls.MyButton();
            this.buttonKeywords = new DirectScan.InternalControls.MyButton();
            this.toolStripSettings = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxEdSettings = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.pDFBwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFGrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tIFFBwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tIFFColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tIFFGrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.jPEGColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jPEGGrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.folderContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.cOUNTERToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.uSERINPUTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nameContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxShow = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.menuStrip3 = new System.Windows.Forms.MenuStrip();
            this.checkBoxADF = new System.Windows.Forms.CheckBox();
            this.checkBoxDuplex = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboTime = new System.Windows.Forms.ComboBox();
            this.comboDate = new System.Windows.Forms.ComboBox();
            this.toolTip2 = new System.Windows.Forms.ToolTip( this.components );
            this.settingsTabControl = new DirectScan.InternalControls.MyTabControl();
            this.outputTab = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBoxZip = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtonCompressed = new System.Windows.Forms.RadioButton();
            this.radioButtonUncompressed = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.radioButtonPdfA = new System.Windows.Forms.RadioButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.checkBoxXml = new System.Windows.Forms.CheckBox();
            this.radioButtonTiff = new System.Windows.Forms.RadioButton();
            this.radioButtonJpeg = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.checkBoxTxt = new System.Windows.Forms.CheckBox();
            this.radioButtonPdf = new System.Windows.Forms.RadioButton();
            this.checkBoxPerformOCR = new System.Windows.Forms.CheckBox();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.qualityUpDown = new System.Windows.Forms.NumericUpDown();
            this.radioButtonBW = new System.Windows.Forms.RadioButton();
            this.radioButtonColor = new System.Windows.Forms.RadioButton();
            this.radioButtonGray = new System.Windows.Forms.RadioButton();
            this.labelQuality = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonSingle = new System.Windows.Forms.RadioButton();
            this.radioButtonMulti = new System.Windows.Forms.RadioButton();
            this.comboBoxColorRes = new DirectScan.InternalControls.ComboNr();
            this.comboBoxBWRes = new DirectScan.InternalControls.ComboNr();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.line14 = new DirectScan.InternalControls.Line();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tabPagePdfa = new System.Windows.Forms.TabPage();
            this.textBoxKeywords = new System.Windows.Forms.TextBox();
            this.textBoxAuthor = new System.Windows.Forms.TextBox();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.line7 = new DirectScan.InternalControls.Line();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.destinationTab = new System.Windows.Forms.TabPage();
            this.comboBoxOverwrite = new System.Windows.Forms.ComboBox();
            this.line18 = new DirectScan.InternalControls.Line();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.checkBoxSubfolder = new System.Windows.Forms.CheckBox();
            this.textBoxFile = new DirectScan.InternalControls.EditName();
            this.listViewSubfolders = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.subfDef = new DirectScan.InternalControls.EditName();
            this.counterUpDown = new System.Windows.Forms.NumericUpDown();
            this.DRDTab = new System.Windows.Forms.TabPage();
            this.checkBoxDRD = new System.Windows.Forms.CheckBox();
            this.line25 = new DirectScan.InternalControls.Line();
            this.label33 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.editDRDButton = new System.Windows.Forms.Button();
            this.comboBoxDRD = new System.Windows.Forms.ComboBox();
            this.line6 = new DirectScan.InternalControls.Line();
            this.line8 = new DirectScan.InternalControls.Line();
            this.line1 = new DirectScan.InternalControls.Line();
            this.line9 = new DirectScan.InternalControls.Line();
            this.line5 = new DirectScan.InternalControls.Line();
            this.textBoxName = new DirectScan.InternalControls.EditName();
            this.line2 = new DirectScan.InternalControls.Line();
            this.label56 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.line3 = new DirectScan.InternalControls.Line();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.line15 = new DirectScan.InternalControls.Line();
            this.line16 = new DirectScan.InternalControls.Line();
            this.line17 = new DirectScan.InternalControls.Line();
            this.line21 = new DirectScan.InternalControls.Line();
            this.line22 = new DirectScan.InternalControls.Line();
            this.variableExtensionTitle = new NETCommon.VariableExtension();
            this.variableExtensionSubject = new NETCommon.VariableExtension();
            this.variableExtensionAuthor = new NETCommon.VariableExtension();
            this.variableExtensionKeywords = new NETCommon.VariableExtension();
            this.checkBoxShowOCRPane = new System.Windows.Forms.CheckBox();
            this.toolStripSettings.SuspendLayout();
            this.folderContextMenu.SuspendLayout();
            this.nameContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.settingsTabControl.SuspendLayout();
            this.outputTab.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qualityUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            this.line14.SuspendLayout();
            this.tabPagePdfa.SuspendLayout();
            this.line7.SuspendLayout();
            this.destinationTab.SuspendLayout();
            this.line18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.counterUpDown)).BeginInit();
            this.DRDTab.SuspendLayout();
            this.line25.SuspendLayout();
            this.line2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxTwain
            // 
            this.comboBoxTwain.BackColor = System.Drawing.Color.GhostWhite;
            this.comboBoxTwain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTwain.ForeColor = System.Drawing.Color.DarkBlue;
            this.comboBoxTwain.FormattingEnabled = true;
            resources.ApplyResources( this.comboBoxTwain, "comboBoxTwain" );
            this.comboBoxTwain.Name = "comboBoxTwain";
            this.comboBoxTwain.SelectedIndexChanged += new System.EventHandler( this.comboBoxTwain_SelectedIndexChanged );
            // 
            // btOk
            // 
            this.btOk.BackColor = System.Drawing.Color.Transparent;
            this.btOk.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources( this.btOk, "btOk" );
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = false;
            this.btOk.Click += new System.EventHandler( this.btOk_Click );
            // 
            // scanButtonFolder
            // 
            this.scanButtonFolder.BackColor = System.Drawing.Color.Transparent;
            this.scanButtonFolder.BorderColor = System.Drawing.SystemColors.Control;
            this.scanButtonFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.scanButtonFolder.EnableFocusRect = true;
            this.scanButtonFolder.ForeColor = System.Drawing.Color.SteelBlue;
            this.scanButtonFolder.Grayed = false;
            resources.ApplyResources( this.scanButtonFolder, "scanButtonFolder" );
            this.scanButtonFolder.LeftText = false;
            this.scanButtonFolder.Name = "scanButtonFolder";
            this.scanButtonFolder.Pressed = false;
            this.toolTip2.SetToolTip( this.scanButtonFolder, resources.GetString( "scanButtonFolder.ToolTip" ) );
            this.toolTip1.SetToolTip( this.scanButtonFolder, resources.GetString( "scanButtonFolder.ToolTip1" ) );
            this.scanButtonFolder.UseVisualStyleBackColor = false;
            this.scanButtonFolder.Click += new System.EventHandler( this.scanButtonFolder_Click );
            // 
            // newSubfolder
            // 
            this.newSubfolder.BackColor = System.Drawing.Color.Transparent;
            this.newSubfolder.BorderColor = System.Drawing.SystemColors.Control;
            this.newSubfolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.newSubfolder.EnableFocusRect = true;
            resources.ApplyResources( this.newSubfolder, "newSubfolder" );
            this.newSubfolder.ForeColor = System.Drawing.Color.DarkBlue;
            this.newSubfolder.Grayed = false;
            this.newSubfolder.Image = global::DirectScan.Properties.Resources.folder_new;
            this.newSubfolder.LeftText = false;
            this.newSubfolder.Name = "newSubfolder";
            this.newSubfolder.Pressed = false;
            this.toolTip2.SetToolTip( this.newSubfolder, resources.GetString( "newSubfolder.ToolTip" ) );
            this.toolTip1.SetToolTip( this.newSubfolder, resources.GetString( "newSubfolder.ToolTip1" ) );
            this.newSubfolder.UseVisualStyleBackColor = false;
            this.newSubfolder.Click += new System.EventHandler( this.newSubfolder_Click );
            // 
            // remSubfolder
            // 
            this.remSubfolder.BackColor = System.Drawing.Color.Transparent;
            this.remSubfolder.BorderColor = System.Drawing.SystemColors.Control;
            this.remSubfolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources( this.remSubfolder, "remSubfolder" );
            this.remSubfolder.EnableFocusRect = true;
            this.remSubfolder.ForeColor = System.Drawing.Color.DarkBlue;
            this.remSubfolder.Grayed = false;
            this.remSubfolder.Image = global::DirectScan.Properties.Resources.folder_delete;
            this.remSubfolder.LeftText = false;
            this.remSubfolder.Name = "remSubfolder";
            this.remSubfolder.Pressed = false;
            this.toolTip2.SetToolTip( this.remSubfolder, resources.GetString( "remSubfolder.ToolTip" ) );
            this.toolTip1.SetToolTip( this.remSubfolder, resources.GetString( "remSubfolder.ToolTip1" ) );
            this.remSubfolder.UseVisualStyleBackColor = false;
            this.remSubfolder.Click += new System.EventHandler( this.RemSubfolder_Click );
            // 
            // upSubfolder
            // 
            this.upSubfolder.BackColor = System.Drawing.Color.Transparent;
            this.upSubfolder.BorderColor = System.Drawing.SystemColors.Control;
            this.upSubfolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources( this.upSubfolder, "upSubfolder" );
            this.upSubfolder.EnableFocusRect = true;
            this.upSubfolder.ForeColor = System.Drawing.Color.DarkBlue;
            this.upSubfolder.Grayed = false;
            this.upSubfolder.Image = global::DirectScan.Properties.Resources.folder_up;
            this.upSubfolder.LeftText = false;
            this.upSubfolder.Name = "upSubfolder";
            this.upSubfolder.Pressed = false;
            this.toolTip2.SetToolTip( this.upSubfolder, resources.GetString( "upSubfolder.ToolTip" ) );
            this.toolTip1.SetToolTip( this.upSubfolder, resources.GetString( "upSubfolder.ToolTip1" ) );
            this.upSubfolder.UseVisualStyleBackColor = false;
            this.upSubfolder.Click += new System.EventHandler( this.upSubfolder_Click );
            // 
            // varFile
            // 
            this.varFile.BackColor = System.Drawing.Color.Transparent;
            this.varFile.BorderColor = System.Drawing.SystemColors.Control;
            this.varFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.varFile.EnableFocusRect = true;
            this.varFile.ForeColor = System.Drawing.Color.Navy;
            this.varFile.Grayed = false;
            resources.ApplyResources( this.varFile, "varFile" );
            this.varFile.LeftText = false;
            this.varFile.Name = "varFile";
            this.varFile.Pressed = false;
            this.toolTip2.SetToolTip( this.varFile, resources.GetString( "varFile.ToolTip" ) );
            this.toolTip1.SetToolTip( this.varFile, resources.GetString( "varFile.ToolTip1" ) );
            this.varFile.UseVisualStyleBackColor = false;
            this.varFile.Click += new System.EventHandler( this.varFile_Click );
            // 
            // varFolder
            // 
            this.varFolder.BackColor = System.Drawing.Color.Transparent;
            this.varFolder.BorderColor = System.Drawing.SystemColors.Control;
            this.varFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources( this.varFolder, "varFolder" );
            this.varFolder.EnableFocusRect = true;
            this.varFolder.ForeColor = System.Drawing.Color.Navy;
            this.varFolder.Grayed = false;
            this.varFolder.LeftText = false;
            this.varFolder.Name = "varFolder";
            this.varFolder.Pressed = false;
            this.toolTip2.SetToolTip( this.varFolder, resources.GetString( "varFolder.ToolTip" ) );
            this.toolTip1.SetToolTip( this.varFolder, resources.GetString( "varFolder.ToolTip1" ) );
            this.varFolder.UseVisualStyleBackColor = false;
            this.varFolder.Click += new System.EventHandler( this.varFolder_Click );
            // 
            // buttonTitle
            // 
            this.buttonTitle.BackColor = System.Drawing.Color.Transparent;
            this.buttonTitle.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.buttonTitle.EnableFocusRect = true;
            this.buttonTitle.ForeColor = System.Drawing.Color.Navy;
            this.buttonTitle.Grayed = false;
            resources.ApplyResources( this.buttonTitle, "buttonTitle" );
            this.buttonTitle.LeftText = false;
            this.buttonTitle.Name = "buttonTitle";
            this.buttonTitle.Pressed = false;
            this.toolTip2.SetToolTip( this.buttonTitle, resources.GetString( "buttonTitle.ToolTip" ) );
            this.toolTip1.SetToolTip( this.buttonTitle, resources.GetString( "buttonTitle.ToolTip1" ) );
            this.buttonTitle.UseVisualStyleBackColor = false;
            // 
            // buttonSubject
            // 
            this.buttonSubject.BackColor = System.Drawing.Color.Transparent;
            this.buttonSubject.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonSubject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.buttonSubject.EnableFocusRect = true;
            this.buttonSubject.ForeColor = System.Drawing.Color.Navy;
            this.buttonSubject.Grayed = false;
            resources.ApplyResources( this.buttonSubject, "buttonSubject" );
            this.buttonSubject.LeftText = false;
            this.buttonSubject.Name = "buttonSubject";
            this.buttonSubject.Pressed = false;
            this.toolTip2.SetToolTip( this.buttonSubject, resources.GetString( "buttonSubject.ToolTip" ) );
            this.toolTip1.SetToolTip( this.buttonSubject, resources.GetString( "buttonSubject.ToolTip1" ) );
            this.buttonSubject.UseVisualStyleBackColor = false;
            // 
            // buttonAuthor
            // 
            this.buttonAuthor.BackColor = System.Drawing.Color.Transparent;
            this.buttonAuthor.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonAuthor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.buttonAuthor.EnableFocusRect = true;
            this.buttonAuthor.ForeColor = System.Drawing.Color.Navy;
            this.buttonAuthor.Grayed = false;
            resources.ApplyResources( this.buttonAuthor, "buttonAuthor" );
            this.buttonAuthor.LeftText = false;
            this.buttonAuthor.Name = "buttonAuthor";
            this.buttonAuthor.Pressed = false;
            this.toolTip2.SetToolTip( this.buttonAuthor, resources.GetString( "buttonAuthor.ToolTip" ) );
            this.toolTip1.SetToolTip( this.buttonAuthor, resources.GetString( "buttonAuthor.ToolTip1" ) );
            this.buttonAuthor.UseVisualStyleBackColor = false;
            // 
            // buttonKeywords
            // 
            this.buttonKeywords.BackColor = System.Drawing.Color.Transparent;
            this.buttonKeywords.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonKeywords.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.buttonKeywords.EnableFocusRect = true;
            this.buttonKeywords.ForeColor = System.Drawing.Color.Navy;
            this.buttonKeywords.Grayed = false;
            resources.ApplyResources( this.buttonKeywords, "buttonKeywords" );
            this.buttonKeywords.LeftText = false;
            this.buttonKeywords.Name = "buttonKeywords";
            this.buttonKeywords.Pressed = false;
            this.toolTip2.SetToolTip( this.buttonKeywords, resources.GetString( "buttonKeywords.ToolTip" ) );
            this.toolTip1.SetToolTip( this.buttonKeywords, resources.GetString( "buttonKeywords.ToolTip1" ) );
            this.buttonKeywords.UseVisualStyleBackColor = false;
            // 
            // toolStripSettings
            // 
            resources.ApplyResources( this.toolStripSettings, "toolStripSettings" );
            this.toolStripSettings.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSettings.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxEdSettings,
            this.toolStripSeparator1,
            this.toolStripButtonAdd,
            this.toolStripSplitButton1,
            this.toolStripButtonCopy,
            this.toolStripButtonDelete} );
            this.toolStripSettings.Name = "toolStripSettings";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources( this.toolStripLabel1, "toolStripLabel1" );
            // 
            // toolStripComboBoxEdSettings
            // 
            this.toolStripComboBoxEdSettings.BackColor = System.Drawing.Color.GhostWhite;
            this.toolStripComboBoxEdSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxEdSettings.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripComboBoxEdSettings.Name = "toolStripComboBoxEdSettings";
            resources.ApplyResources( this.toolStripComboBoxEdSettings, "toolStripComboBoxEdSettings" );
            this.toolStripComboBoxEdSettings.SelectedIndexChanged += new System.EventHandler( this.toolStripComboBoxSettings_SelectedIndexChanged );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources( this.toolStripSeparator1, "toolStripSeparator1" );
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripButtonAdd.Image = global::DirectScan.Properties.Resources.document_add;
            resources.ApplyResources( this.toolStripButtonAdd, "toolStripButtonAdd" );
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Click += new System.EventHandler( this.toolStripButtonAdd_Click );
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripSplitButton1.DropDownButtonWidth = 12;
            this.toolStripSplitButton1.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.pDFBwToolStripMenuItem,
            this.pDFColorToolStripMenuItem,
            this.pDFGrayToolStripMenuItem,
            this.toolStripSeparator2,
            this.tIFFBwToolStripMenuItem,
            this.tIFFColorToolStripMenuItem,
            this.tIFFGrayToolStripMenuItem,
            this.toolStripSeparator3,
            this.jPEGColorToolStripMenuItem,
            this.jPEGGrayToolStripMenuItem} );
            resources.ApplyResources( this.toolStripSplitButton1, "toolStripSplitButton1" );
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            // 
            // pDFBwToolStripMenuItem
            // 
            this.pDFBwToolStripMenuItem.Name = "pDFBwToolStripMenuItem";
            resources.ApplyResources( this.pDFBwToolStripMenuItem, "pDFBwToolStripMenuItem" );
            this.pDFBwToolStripMenuItem.Click += new System.EventHandler( this.pDFBwToolStripMenuItem_Click );
            // 
            // pDFColorToolStripMenuItem
            // 
            this.pDFColorToolStripMenuItem.Name = "pDFColorToolStripMenuItem";
            resources.ApplyResources( this.pDFColorToolStripMenuItem, "pDFColorToolStripMenuItem" );
            this.pDFColorToolStripMenuItem.Click += new System.EventHandler( this.pDFColorToolStripMenuItem_Click );
            // 
            // pDFGrayToolStripMenuItem
            // 
            this.pDFGrayToolStripMenuItem.Name = "pDFGrayToolStripMenuItem";
            resources.ApplyResources( this.pDFGrayToolStripMenuItem, "pDFGrayToolStripMenuItem" );
            this.pDFGrayToolStripMenuItem.Click += new System.EventHandler( this.pDFGrayToolStripMenuItem_Click );
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources( this.toolStripSeparator2, "toolStripSeparator2" );
            // 
            // tIFFBwToolStripMenuItem
            // 
            this.tIFFBwToolStripMenuItem.Name = "tIFFBwToolStripMenuItem";
            resources.ApplyResources( this.tIFFBwToolStripMenuItem, "tIFFBwToolStripMenuItem" );
            this.tIFFBwToolStripMenuItem.Click += new System.EventHandler( this.tIFFBwToolStripMenuItem_Click );
            // 
            // tIFFColorToolStripMenuItem
            // 
            this.tIFFColorToolStripMenuItem.Name = "tIFFColorToolStripMenuItem";
            resources.ApplyResources( this.tIFFColorToolStripMenuItem, "tIFFColorToolStripMenuItem" );
            this.tIFFColorToolStripMenuItem.Click += new System.EventHandler( this.tIFFColorToolStripMenuItem_Click );
            // 
            // tIFFGrayToolStripMenuItem
            // 
            this.tIFFGrayToolStripMenuItem.Name = "tIFFGrayToolStripMenuItem";
            resources.ApplyResources( this.tIFFGrayToolStripMenuItem, "tIFFGrayToolStripMenuItem" );
            this.tIFFGrayToolStripMenuItem.Click += new System.EventHandler( this.tIFFGrayToolStripMenuItem_Click );
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources( this.toolStripSeparator3, "toolStripSeparator3" );
            // 
            // jPEGColorToolStripMenuItem
            // 
            this.jPEGColorToolStripMenuItem.Name = "jPEGColorToolStripMenuItem";
            resources.ApplyResources( this.jPEGColorToolStripMenuItem, "jPEGColorToolStripMenuItem" );
            this.jPEGColorToolStripMenuItem.Click += new System.EventHandler( this.jPEGColorToolStripMenuItem_Click );
            // 
            // jPEGGrayToolStripMenuItem
            // 
            this.jPEGGrayToolStripMenuItem.Name = "jPEGGrayToolStripMenuItem";
            resources.ApplyResources( this.jPEGGrayToolStripMenuItem, "jPEGGrayToolStripMenuItem" );
            this.jPEGGrayToolStripMenuItem.Click += new System.EventHandler( this.jPEGGrayToolStripMenuItem_Click );
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripButtonCopy.Image = global::DirectScan.Properties.Resources.documents;
            resources.ApplyResources( this.toolStripButtonCopy, "toolStripButtonCopy" );
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Click += new System.EventHandler( this.toolStripButtonCopy_Click );
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.ForeColor = System.Drawing.Color.DarkBlue;
            this.toolStripButtonDelete.Image = global::DirectScan.Properties.Resources.document_delete;
            resources.ApplyResources( this.toolStripButtonDelete, "toolStripButtonDelete" );
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler( this.toolStripButtonDelete_Click );
            // 
            // folderContextMenu
            // 
            this.folderContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripMenuItem25,
            this.cOUNTERToolStripMenuItem1,
            this.uSERINPUTToolStripMenuItem} );
            this.folderContextMenu.Name = "varContextMenu";
            resources.ApplyResources( this.folderContextMenu, "folderContextMenu" );
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            resources.ApplyResources( this.toolStripMenuItem21, "toolStripMenuItem21" );
            this.toolStripMenuItem21.Click += new System.EventHandler( this.toolStripMenuItemFolder_Click );
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            resources.ApplyResources( this.toolStripMenuItem22, "toolStripMenuItem22" );
            this.toolStripMenuItem22.Click += new System.EventHandler( this.toolStripMenuItemFolder_Click );
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            resources.ApplyResources( this.toolStripMenuItem23, "toolStripMenuItem23" );
            this.toolStripMenuItem23.Click += new System.EventHandler( this.toolStripMenuItemFolder_Click );
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            resources.ApplyResources( this.toolStripMenuItem24, "toolStripMenuItem24" );
            this.toolStripMenuItem24.Click += new System.EventHandler( this.toolStripMenuItemFolder_Click );
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            resources.ApplyResources( this.toolStripMenuItem25, "toolStripMenuItem25" );
            this.toolStripMenuItem25.Click += new System.EventHandler( this.toolStripMenuItemFolder_Click );
            // 
            // cOUNTERToolStripMenuItem1
            // 
            this.cOUNTERToolStripMenuItem1.Name = "cOUNTERToolStripMenuItem1";
            resources.ApplyResources( this.cOUNTERToolStripMenuItem1, "cOUNTERToolStripMenuItem1" );
            this.cOUNTERToolStripMenuItem1.Click += new System.EventHandler( this.toolStripMenuItemFolder_Click );
            // 
            // uSERINPUTToolStripMenuItem
            // 
            this.uSERINPUTToolStripMenuItem.Name = "uSERINPUTToolStripMenuItem";
            resources.ApplyResources( this.uSERINPUTToolStripMenuItem, "uSERINPUTToolStripMenuItem" );
            this.uSERINPUTToolStripMenuItem.Click += new System.EventHandler( this.toolStripMenuItemFolder_Click );
            // 
            // nameContextMenu
            // 
            this.nameContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7} );
            this.nameContextMenu.Name = "varContextMenu";
            resources.ApplyResources( this.nameContextMenu, "nameContextMenu" );
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources( this.toolStripMenuItem1, "toolStripMenuItem1" );
            this.toolStripMenuItem1.Click += new System.EventHandler( this.toolStripMenuName );
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources( this.toolStripMenuItem2, "toolStripMenuItem2" );
            this.toolStripMenuItem2.Click += new System.EventHandler( this.toolStripMenuName );
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources( this.toolStripMenuItem3, "toolStripMenuItem3" );
            this.toolStripMenuItem3.Click += new System.EventHandler( this.toolStripMenuName );
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources( this.toolStripMenuItem4, "toolStripMenuItem4" );
            this.toolStripMenuItem4.Click += new System.EventHandler( this.toolStripMenuName );
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources( this.toolStripMenuItem5, "toolStripMenuItem5" );
            this.toolStripMenuItem5.Click += new System.EventHandler( this.toolStripMenuName );
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources( this.toolStripMenuItem6, "toolStripMenuItem6" );
            this.toolStripMenuItem6.Click += new System.EventHandler( this.toolStripMenuName );
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources( this.toolStripMenuItem7, "toolStripMenuItem7" );
            this.toolStripMenuItem7.Click += new System.EventHandler( this.toolStripMenuName );
            // 
            // checkBoxShow
            // 
            resources.ApplyResources( this.checkBoxShow, "checkBoxShow" );
            this.checkBoxShow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShow.Checked = true;
            this.checkBoxShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShow.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxShow.Name = "checkBoxShow";
            this.checkBoxShow.UseVisualStyleBackColor = false;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label17, "label17" );
            this.label17.ForeColor = System.Drawing.Color.Sienna;
            this.label17.Name = "label17";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label19, "label19" );
            this.label19.ForeColor = System.Drawing.Color.Sienna;
            this.label19.Name = "label19";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label20, "label20" );
            this.label20.ForeColor = System.Drawing.Color.Sienna;
            this.label20.Name = "label20";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label21, "label21" );
            this.label21.ForeColor = System.Drawing.Color.Sienna;
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label22, "label22" );
            this.label22.ForeColor = System.Drawing.Color.Sienna;
            this.label22.Name = "label22";
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label23, "label23" );
            this.label23.ForeColor = System.Drawing.Color.Sienna;
            this.label23.Name = "label23";
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label24, "label24" );
            this.label24.ForeColor = System.Drawing.Color.Sienna;
            this.label24.Name = "label24";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label25, "label25" );
            this.label25.ForeColor = System.Drawing.Color.Sienna;
            this.label25.Name = "label25";
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label26, "label26" );
            this.label26.ForeColor = System.Drawing.Color.Sienna;
            this.label26.Name = "label26";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label27, "label27" );
            this.label27.ForeColor = System.Drawing.Color.Sienna;
            this.label27.Name = "label27";
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label28, "label28" );
            this.label28.ForeColor = System.Drawing.Color.Sienna;
            this.label28.Name = "label28";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.menuStrip1, "menuStrip1" );
            this.menuStrip1.Name = "menuStrip1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::DirectScan.Properties.Resources.scanner1;
            resources.ApplyResources( this.pictureBox2, "pictureBox2" );
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.Sienna;
            resources.ApplyResources( this.label29, "label29" );
            this.label29.Name = "label29";
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.ForeColor = System.Drawing.Color.Sienna;
            resources.ApplyResources( this.label30, "label30" );
            this.label30.Name = "label30";
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label41, "label41" );
            this.label41.ForeColor = System.Drawing.Color.Sienna;
            this.label41.Name = "label41";
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label42, "label42" );
            this.label42.ForeColor = System.Drawing.Color.Sienna;
            this.label42.Name = "label42";
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label43, "label43" );
            this.label43.ForeColor = System.Drawing.Color.Sienna;
            this.label43.Name = "label43";
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label44, "label44" );
            this.label44.ForeColor = System.Drawing.Color.Sienna;
            this.label44.Name = "label44";
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label45, "label45" );
            this.label45.ForeColor = System.Drawing.Color.Sienna;
            this.label45.Name = "label45";
            // 
            // label46
            // 
            this.label46.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label46, "label46" );
            this.label46.ForeColor = System.Drawing.Color.Sienna;
            this.label46.Name = "label46";
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label47, "label47" );
            this.label47.ForeColor = System.Drawing.Color.Sienna;
            this.label47.Name = "label47";
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label48, "label48" );
            this.label48.ForeColor = System.Drawing.Color.Sienna;
            this.label48.Name = "label48";
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label49, "label49" );
            this.label49.ForeColor = System.Drawing.Color.Sienna;
            this.label49.Name = "label49";
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label50, "label50" );
            this.label50.ForeColor = System.Drawing.Color.Sienna;
            this.label50.Name = "label50";
            // 
            // menuStrip3
            // 
            this.menuStrip3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.menuStrip3, "menuStrip3" );
            this.menuStrip3.Name = "menuStrip3";
            // 
            // checkBoxADF
            // 
            resources.ApplyResources( this.checkBoxADF, "checkBoxADF" );
            this.checkBoxADF.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxADF.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxADF.Name = "checkBoxADF";
            this.checkBoxADF.UseVisualStyleBackColor = false;
            // 
            // checkBoxDuplex
            // 
            resources.ApplyResources( this.checkBoxDuplex, "checkBoxDuplex" );
            this.checkBoxDuplex.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDuplex.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxDuplex.Name = "checkBoxDuplex";
            this.checkBoxDuplex.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.label9, "label9" );
            this.label9.Name = "label9";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.label11, "label11" );
            this.label11.Name = "label11";
            // 
            // comboTime
            // 
            this.comboTime.BackColor = System.Drawing.Color.GhostWhite;
            this.comboTime.ForeColor = System.Drawing.Color.DarkBlue;
            this.comboTime.FormattingEnabled = true;
            this.comboTime.Items.AddRange( new object[] {
            resources.GetString("comboTime.Items"),
            resources.GetString("comboTime.Items1")} );
            resources.ApplyResources( this.comboTime, "comboTime" );
            this.comboTime.Name = "comboTime";
            // 
            // comboDate
            // 
            this.comboDate.BackColor = System.Drawing.Color.GhostWhite;
            this.comboDate.ForeColor = System.Drawing.Color.DarkBlue;
            this.comboDate.FormattingEnabled = true;
            this.comboDate.Items.AddRange( new object[] {
            resources.GetString("comboDate.Items"),
            resources.GetString("comboDate.Items1"),
            resources.GetString("comboDate.Items2"),
            resources.GetString("comboDate.Items3"),
            resources.GetString("comboDate.Items4"),
            resources.GetString("comboDate.Items5"),
            resources.GetString("comboDate.Items6"),
            resources.GetString("comboDate.Items7"),
            resources.GetString("comboDate.Items8"),
            resources.GetString("comboDate.Items9"),
            resources.GetString("comboDate.Items10")} );
            resources.ApplyResources( this.comboDate, "comboDate" );
            this.comboDate.Name = "comboDate";
            // 
            // toolTip2
            // 
            this.toolTip2.ShowAlways = true;
            // 
            // settingsTabControl
            // 
            this.settingsTabControl.Controls.Add( this.outputTab );
            this.settingsTabControl.Controls.Add( this.tabPagePdfa );
            this.settingsTabControl.Controls.Add( this.destinationTab );
            this.settingsTabControl.Controls.Add( this.DRDTab );
            this.settingsTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            resources.ApplyResources( this.settingsTabControl, "settingsTabControl" );
            this.settingsTabControl.Name = "settingsTabControl";
            this.settingsTabControl.SelectedIndex = 0;
            this.settingsTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.settingsTabControl_DrawItem );
            // 
            // outputTab
            // 
            this.outputTab.BackColor = System.Drawing.Color.Transparent;
            this.outputTab.Controls.Add( this.panel6 );
            this.outputTab.Controls.Add( this.panel4 );
            this.outputTab.Controls.Add( this.panel3 );
            this.outputTab.Controls.Add( this.panel2 );
            this.outputTab.Controls.Add( this.panel1 );
            this.outputTab.Controls.Add( this.comboBoxColorRes );
            this.outputTab.Controls.Add( this.comboBoxBWRes );
            this.outputTab.Controls.Add( this.label6 );
            this.outputTab.Controls.Add( this.label5 );
            this.outputTab.Controls.Add( this.line14 );
            this.outputTab.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.outputTab, "outputTab" );
            this.outputTab.Name = "outputTab";
            this.outputTab.UseVisualStyleBackColor = true;
            this.outputTab.Click += new System.EventHandler( this.outputTab_Click );
            this.outputTab.Paint += new System.Windows.Forms.PaintEventHandler( this.outputTab_Paint );
            // 
            // panel6
            // 
            this.panel6.Controls.Add( this.checkBoxZip );
            resources.ApplyResources( this.panel6, "panel6" );
            this.panel6.Name = "panel6";
            // 
            // checkBoxZip
            // 
            this.checkBoxZip.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxZip.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.checkBoxZip, "checkBoxZip" );
            this.checkBoxZip.Name = "checkBoxZip";
            this.checkBoxZip.UseVisualStyleBackColor = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add( this.radioButtonCompressed );
            this.panel4.Controls.Add( this.radioButtonUncompressed );
            resources.ApplyResources( this.panel4, "panel4" );
            this.panel4.Name = "panel4";
            // 
            // radioButtonCompressed
            // 
            resources.ApplyResources( this.radioButtonCompressed, "radioButtonCompressed" );
            this.radioButtonCompressed.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCompressed.Checked = true;
            this.radioButtonCompressed.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonCompressed.Name = "radioButtonCompressed";
            this.radioButtonCompressed.TabStop = true;
            this.radioButtonCompressed.UseVisualStyleBackColor = false;
            this.radioButtonCompressed.CheckedChanged += new System.EventHandler( this.radioButtonCompressed_CheckedChanged );
            // 
            // radioButtonUncompressed
            // 
            resources.ApplyResources( this.radioButtonUncompressed, "radioButtonUncompressed" );
            this.radioButtonUncompressed.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonUncompressed.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonUncompressed.Name = "radioButtonUncompressed";
            this.radioButtonUncompressed.UseVisualStyleBackColor = false;
            this.radioButtonUncompressed.CheckedChanged += new System.EventHandler( this.radioButtonUncompressed_CheckedChanged );
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add( this.pictureBox6 );
            this.panel3.Controls.Add( this.pictureBox5 );
            this.panel3.Controls.Add( this.radioButtonPdfA );
            this.panel3.Controls.Add( this.pictureBox4 );
            this.panel3.Controls.Add( this.checkBoxXml );
            this.panel3.Controls.Add( this.radioButtonTiff );
            this.panel3.Controls.Add( this.radioButtonJpeg );
            this.panel3.Controls.Add( this.label13 );
            this.panel3.Controls.Add( this.pictureBox3 );
            this.panel3.Controls.Add( this.checkBoxTxt );
            this.panel3.Controls.Add( this.radioButtonPdf );
            this.panel3.Controls.Add( this.checkBoxPerformOCR );
            this.panel3.Controls.Add( this.comboBoxLanguage );
            resources.ApplyResources( this.panel3, "panel3" );
            this.panel3.Name = "panel3";
            // 
            // pictureBox6
            // 
            resources.ApplyResources( this.pictureBox6, "pictureBox6" );
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources( this.pictureBox5, "pictureBox5" );
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // radioButtonPdfA
            // 
            resources.ApplyResources( this.radioButtonPdfA, "radioButtonPdfA" );
            this.radioButtonPdfA.Name = "radioButtonPdfA";
            this.radioButtonPdfA.TabStop = true;
            this.radioButtonPdfA.UseVisualStyleBackColor = true;
            this.radioButtonPdfA.CheckedChanged += new System.EventHandler( this.radioButtonPdfA_CheckedChanged );
            // 
            // pictureBox4
            // 
            resources.ApplyResources( this.pictureBox4, "pictureBox4" );
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // checkBoxXml
            // 
            resources.ApplyResources( this.checkBoxXml, "checkBoxXml" );
            this.checkBoxXml.Name = "checkBoxXml";
            this.checkBoxXml.UseVisualStyleBackColor = true;
            this.checkBoxXml.CheckedChanged += new System.EventHandler( this.checkBoxXml_CheckedChanged );
            // 
            // radioButtonTiff
            // 
            resources.ApplyResources( this.radioButtonTiff, "radioButtonTiff" );
            this.radioButtonTiff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonTiff.Checked = true;
            this.radioButtonTiff.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonTiff.Name = "radioButtonTiff";
            this.radioButtonTiff.TabStop = true;
            this.radioButtonTiff.UseVisualStyleBackColor = false;
            this.radioButtonTiff.CheckedChanged += new System.EventHandler( this.radioButtonTiff_CheckedChanged );
            // 
            // radioButtonJpeg
            // 
            resources.ApplyResources( this.radioButtonJpeg, "radioButtonJpeg" );
            this.radioButtonJpeg.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonJpeg.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonJpeg.Name = "radioButtonJpeg";
            this.radioButtonJpeg.UseVisualStyleBackColor = false;
            this.radioButtonJpeg.CheckedChanged += new System.EventHandler( this.radioButtonJpeg_CheckedChanged );
            // 
            // label13
            // 
            resources.ApplyResources( this.label13, "label13" );
            this.label13.Name = "label13";
            // 
            // pictureBox3
            // 
            resources.ApplyResources( this.pictureBox3, "pictureBox3" );
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // checkBoxTxt
            // 
            resources.ApplyResources( this.checkBoxTxt, "checkBoxTxt" );
            this.checkBoxTxt.Name = "checkBoxTxt";
            this.checkBoxTxt.UseVisualStyleBackColor = true;
            this.checkBoxTxt.CheckedChanged += new System.EventHandler( this.checkBoxTxt_CheckedChanged );
            // 
            // radioButtonPdf
            // 
            resources.ApplyResources( this.radioButtonPdf, "radioButtonPdf" );
            this.radioButtonPdf.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPdf.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonPdf.Name = "radioButtonPdf";
            this.radioButtonPdf.UseVisualStyleBackColor = false;
            this.radioButtonPdf.CheckedChanged += new System.EventHandler( this.radioButtonPdf_CheckedChanged );
            // 
            // checkBoxPerformOCR
            // 
            resources.ApplyResources( this.checkBoxPerformOCR, "checkBoxPerformOCR" );
            this.checkBoxPerformOCR.Name = "checkBoxPerformOCR";
            this.checkBoxPerformOCR.UseVisualStyleBackColor = true;
            this.checkBoxPerformOCR.CheckedChanged += new System.EventHandler( this.checkBoxPerformOCR_CheckedChanged_1 );
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange( new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1"),
            resources.GetString("comboBoxLanguage.Items2"),
            resources.GetString("comboBoxLanguage.Items3"),
            resources.GetString("comboBoxLanguage.Items4"),
            resources.GetString("comboBoxLanguage.Items5"),
            resources.GetString("comboBoxLanguage.Items6"),
            resources.GetString("comboBoxLanguage.Items7"),
            resources.GetString("comboBoxLanguage.Items8"),
            resources.GetString("comboBoxLanguage.Items9"),
            resources.GetString("comboBoxLanguage.Items10"),
            resources.GetString("comboBoxLanguage.Items11"),
            resources.GetString("comboBoxLanguage.Items12"),
            resources.GetString("comboBoxLanguage.Items13"),
            resources.GetString("comboBoxLanguage.Items14"),
            resources.GetString("comboBoxLanguage.Items15"),
            resources.GetString("comboBoxLanguage.Items16"),
            resources.GetString("comboBoxLanguage.Items17"),
            resources.GetString("comboBoxLanguage.Items18"),
            resources.GetString("comboBoxLanguage.Items19"),
            resources.GetString("comboBoxLanguage.Items20"),
            resources.GetString("comboBoxLanguage.Items21"),
            resources.GetString("comboBoxLanguage.Items22"),
            resources.GetString("comboBoxLanguage.Items23"),
            resources.GetString("comboBoxLanguage.Items24"),
            resources.GetString("comboBoxLanguage.Items25"),
            resources.GetString("comboBoxLanguage.Items26"),
            resources.GetString("comboBoxLanguage.Items27")} );
            resources.ApplyResources( this.comboBoxLanguage, "comboBoxLanguage" );
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add( this.qualityUpDown );
            this.panel2.Controls.Add( this.radioButtonBW );
            this.panel2.Controls.Add( this.radioButtonColor );
            this.panel2.Controls.Add( this.radioButtonGray );
            this.panel2.Controls.Add( this.labelQuality );
            resources.ApplyResources( this.panel2, "panel2" );
            this.panel2.Name = "panel2";
            // 
            // qualityUpDown
            // 
            this.qualityUpDown.BackColor = System.Drawing.Color.GhostWhite;
            this.qualityUpDown.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources( this.qualityUpDown, "qualityUpDown" );
            this.qualityUpDown.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this.qualityUpDown.Name = "qualityUpDown";
            this.qualityUpDown.Value = new decimal( new int[] { 75, 0, 0, 0 } );
            // 
            // radioButtonBW
            // 
            resources.ApplyResources( this.radioButtonBW, "radioButtonBW" );
            this.radioButtonBW.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonBW.Checked = true;
            this.radioButtonBW.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonBW.Name = "radioButtonBW";
            this.radioButtonBW.TabStop = true;
            this.radioButtonBW.UseVisualStyleBackColor = false;
            this.radioButtonBW.CheckedChanged += new System.EventHandler( this.radioButtonBW_CheckedChanged );
            // 
            // radioButtonColor
            // 
            resources.ApplyResources( this.radioButtonColor, "radioButtonColor" );
            this.radioButtonColor.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonColor.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonColor.Name = "radioButtonColor";
            this.radioButtonColor.UseVisualStyleBackColor = false;
            this.radioButtonColor.CheckedChanged += new System.EventHandler( this.radioButtonColor_CheckedChanged );
            // 
            // radioButtonGray
            // 
            resources.ApplyResources( this.radioButtonGray, "radioButtonGray" );
            this.radioButtonGray.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonGray.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonGray.Name = "radioButtonGray";
            this.radioButtonGray.UseVisualStyleBackColor = false;
            this.radioButtonGray.CheckedChanged += new System.EventHandler( this.radioButtonGray_CheckedChanged );
            // 
            // labelQuality
            // 
            this.labelQuality.BackColor = System.Drawing.Color.Transparent;
            this.labelQuality.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.labelQuality, "labelQuality" );
            this.labelQuality.Name = "labelQuality";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add( this.radioButtonSingle );
            this.panel1.Controls.Add( this.radioButtonMulti );
            resources.ApplyResources( this.panel1, "panel1" );
            this.panel1.Name = "panel1";
            // 
            // radioButtonSingle
            // 
            resources.ApplyResources( this.radioButtonSingle, "radioButtonSingle" );
            this.radioButtonSingle.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSingle.Checked = true;
            this.radioButtonSingle.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonSingle.Name = "radioButtonSingle";
            this.radioButtonSingle.TabStop = true;
            this.radioButtonSingle.UseVisualStyleBackColor = false;
            // 
            // radioButtonMulti
            // 
            resources.ApplyResources( this.radioButtonMulti, "radioButtonMulti" );
            this.radioButtonMulti.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonMulti.ForeColor = System.Drawing.Color.DarkBlue;
            this.radioButtonMulti.Name = "radioButtonMulti";
            this.radioButtonMulti.UseVisualStyleBackColor = false;
            // 
            // comboBoxColorRes
            // 
            this.comboBoxColorRes.BackColor = System.Drawing.Color.GhostWhite;
            this.comboBoxColorRes.ForeColor = System.Drawing.Color.DarkBlue;
            this.comboBoxColorRes.FormattingEnabled = true;
            this.comboBoxColorRes.Items.AddRange( new object[] {
            resources.GetString("comboBoxColorRes.Items"),
            resources.GetString("comboBoxColorRes.Items1"),
            resources.GetString("comboBoxColorRes.Items2"),
            resources.GetString("comboBoxColorRes.Items3"),
            resources.GetString("comboBoxColorRes.Items4"),
            resources.GetString("comboBoxColorRes.Items5"),
            resources.GetString("comboBoxColorRes.Items6"),
            resources.GetString("comboBoxColorRes.Items7"),
            resources.GetString("comboBoxColorRes.Items8"),
            resources.GetString("comboBoxColorRes.Items9"),
            resources.GetString("comboBoxColorRes.Items10"),
            resources.GetString("comboBoxColorRes.Items11"),
            resources.GetString("comboBoxColorRes.Items12")} );
            resources.ApplyResources( this.comboBoxColorRes, "comboBoxColorRes" );
            this.comboBoxColorRes.Name = "comboBoxColorRes";
            // 
            // comboBoxBWRes
            // 
            this.comboBoxBWRes.BackColor = System.Drawing.Color.GhostWhite;
            this.comboBoxBWRes.ForeColor = System.Drawing.Color.DarkBlue;
            this.comboBoxBWRes.FormattingEnabled = true;
            this.comboBoxBWRes.Items.AddRange( new object[] {
            resources.GetString("comboBoxBWRes.Items"),
            resources.GetString("comboBoxBWRes.Items1"),
            resources.GetString("comboBoxBWRes.Items2"),
            resources.GetString("comboBoxBWRes.Items3"),
            resources.GetString("comboBoxBWRes.Items4"),
            resources.GetString("comboBoxBWRes.Items5"),
            resources.GetString("comboBoxBWRes.Items6"),
            resources.GetString("comboBoxBWRes.Items7"),
            resources.GetString("comboBoxBWRes.Items8"),
            resources.GetString("comboBoxBWRes.Items9"),
            resources.GetString("comboBoxBWRes.Items10"),
            resources.GetString("comboBoxBWRes.Items11"),
            resources.GetString("comboBoxBWRes.Items12")} );
            resources.ApplyResources( this.comboBoxBWRes, "comboBoxBWRes" );
            this.comboBoxBWRes.Name = "comboBoxBWRes";
            // 
            // label6
            // 
            resources.ApplyResources( this.label6, "label6" );
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.DarkBlue;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources( this.label5, "label5" );
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            this.label5.Name = "label5";
            // 
            // line14
            // 
            this.line14.BackColor = System.Drawing.SystemColors.Control;
            this.line14.Controls.Add( this.label31 );
            this.line14.Controls.Add( this.label32 );
            this.line14.Controls.Add( this.label36 );
            this.line14.Controls.Add( this.label37 );
            this.line14.Controls.Add( this.label38 );
            this.line14.Controls.Add( this.label39 );
            this.line14.Controls.Add( this.label40 );
            this.line14.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line14, "line14" );
            this.line14.Name = "line14";
            this.line14.ShortGradient = true;
            this.line14.UseGradient = false;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label31, "label31" );
            this.label31.ForeColor = System.Drawing.Color.Sienna;
            this.label31.Name = "label31";
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label32, "label32" );
            this.label32.ForeColor = System.Drawing.Color.Sienna;
            this.label32.Name = "label32";
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label36, "label36" );
            this.label36.ForeColor = System.Drawing.Color.Sienna;
            this.label36.Name = "label36";
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label37, "label37" );
            this.label37.ForeColor = System.Drawing.Color.Sienna;
            this.label37.Name = "label37";
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label38, "label38" );
            this.label38.ForeColor = System.Drawing.Color.Sienna;
            this.label38.Name = "label38";
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label39, "label39" );
            this.label39.ForeColor = System.Drawing.Color.Sienna;
            this.label39.Name = "label39";
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label40, "label40" );
            this.label40.ForeColor = System.Drawing.Color.Sienna;
            this.label40.Name = "label40";
            // 
            // tabPagePdfa
            // 
            this.tabPagePdfa.Controls.Add( this.buttonKeywords );
            this.tabPagePdfa.Controls.Add( this.buttonAuthor );
            this.tabPagePdfa.Controls.Add( this.buttonSubject );
            this.tabPagePdfa.Controls.Add( this.buttonTitle );
            this.tabPagePdfa.Controls.Add( this.textBoxKeywords );
            this.tabPagePdfa.Controls.Add( this.textBoxAuthor );
            this.tabPagePdfa.Controls.Add( this.textBoxSubject );
            this.tabPagePdfa.Controls.Add( this.textBoxTitle );
            this.tabPagePdfa.Controls.Add( this.line7 );
            resources.ApplyResources( this.tabPagePdfa, "tabPagePdfa" );
            this.tabPagePdfa.Name = "tabPagePdfa";
            this.tabPagePdfa.UseVisualStyleBackColor = true;
            // 
            // textBoxKeywords
            // 
            resources.ApplyResources( this.textBoxKeywords, "textBoxKeywords" );
            this.textBoxKeywords.Name = "textBoxKeywords";
            // 
            // textBoxAuthor
            // 
            resources.ApplyResources( this.textBoxAuthor, "textBoxAuthor" );
            this.textBoxAuthor.Name = "textBoxAuthor";
            // 
            // textBoxSubject
            // 
            resources.ApplyResources( this.textBoxSubject, "textBoxSubject" );
            this.textBoxSubject.Name = "textBoxSubject";
            // 
            // textBoxTitle
            // 
            resources.ApplyResources( this.textBoxTitle, "textBoxTitle" );
            this.textBoxTitle.Name = "textBoxTitle";
            // 
            // line7
            // 
            this.line7.BackColor = System.Drawing.SystemColors.Control;
            this.line7.Controls.Add( this.label35 );
            this.line7.Controls.Add( this.label34 );
            this.line7.Controls.Add( this.label18 );
            this.line7.Controls.Add( this.label14 );
            this.line7.Controls.Add( this.label15 );
            this.line7.Controls.Add( this.label16 );
            this.line7.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line7, "line7" );
            this.line7.Name = "line7";
            this.line7.ShortGradient = false;
            this.line7.UseGradient = false;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label35, "label35" );
            this.label35.ForeColor = System.Drawing.Color.Sienna;
            this.label35.Name = "label35";
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label34, "label34" );
            this.label34.ForeColor = System.Drawing.Color.Sienna;
            this.label34.Name = "label34";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label18, "label18" );
            this.label18.ForeColor = System.Drawing.Color.Sienna;
            this.label18.Name = "label18";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label14, "label14" );
            this.label14.ForeColor = System.Drawing.Color.Sienna;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label15, "label15" );
            this.label15.ForeColor = System.Drawing.Color.Sienna;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label16, "label16" );
            this.label16.ForeColor = System.Drawing.Color.Sienna;
            this.label16.Name = "label16";
            // 
            // destinationTab
            // 
            this.destinationTab.BackColor = System.Drawing.Color.Transparent;
            this.destinationTab.Controls.Add( this.comboBoxOverwrite );
            this.destinationTab.Controls.Add( this.line18 );
            this.destinationTab.Controls.Add( this.textBoxFolder );
            this.destinationTab.Controls.Add( this.scanButtonFolder );
            this.destinationTab.Controls.Add( this.checkBoxSubfolder );
            this.destinationTab.Controls.Add( this.textBoxFile );
            this.destinationTab.Controls.Add( this.newSubfolder );
            this.destinationTab.Controls.Add( this.remSubfolder );
            this.destinationTab.Controls.Add( this.upSubfolder );
            this.destinationTab.Controls.Add( this.listViewSubfolders );
            this.destinationTab.Controls.Add( this.subfDef );
            this.destinationTab.Controls.Add( this.counterUpDown );
            this.destinationTab.Controls.Add( this.varFile );
            this.destinationTab.Controls.Add( this.varFolder );
            this.destinationTab.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.destinationTab, "destinationTab" );
            this.destinationTab.Name = "destinationTab";
            this.destinationTab.UseVisualStyleBackColor = true;
            this.destinationTab.Paint += new System.Windows.Forms.PaintEventHandler( this.destinationTab_Paint );
            // 
            // comboBoxOverwrite
            // 
            this.comboBoxOverwrite.BackColor = System.Drawing.Color.GhostWhite;
            this.comboBoxOverwrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOverwrite.ForeColor = System.Drawing.Color.DarkBlue;
            this.comboBoxOverwrite.FormattingEnabled = true;
            this.comboBoxOverwrite.Items.AddRange( new object[] {
            resources.GetString("comboBoxOverwrite.Items"),
            resources.GetString("comboBoxOverwrite.Items1"),
            resources.GetString("comboBoxOverwrite.Items2")} );
            resources.ApplyResources( this.comboBoxOverwrite, "comboBoxOverwrite" );
            this.comboBoxOverwrite.Name = "comboBoxOverwrite";
            // 
            // line18
            // 
            this.line18.BackColor = System.Drawing.SystemColors.Control;
            this.line18.Controls.Add( this.label12 );
            this.line18.Controls.Add( this.label10 );
            this.line18.Controls.Add( this.label51 );
            this.line18.Controls.Add( this.label52 );
            this.line18.Controls.Add( this.label53 );
            this.line18.Controls.Add( this.label54 );
            this.line18.Controls.Add( this.label55 );
            this.line18.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line18, "line18" );
            this.line18.Name = "line18";
            this.line18.ShortGradient = false;
            this.line18.UseGradient = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Sienna;
            resources.ApplyResources( this.label12, "label12" );
            this.label12.Name = "label12";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label10, "label10" );
            this.label10.ForeColor = System.Drawing.Color.Sienna;
            this.label10.Name = "label10";
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label51, "label51" );
            this.label51.ForeColor = System.Drawing.Color.Sienna;
            this.label51.Name = "label51";
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label52, "label52" );
            this.label52.ForeColor = System.Drawing.Color.Sienna;
            this.label52.Name = "label52";
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label53, "label53" );
            this.label53.ForeColor = System.Drawing.Color.Sienna;
            this.label53.Name = "label53";
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label54, "label54" );
            this.label54.ForeColor = System.Drawing.Color.Sienna;
            this.label54.Name = "label54";
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label55, "label55" );
            this.label55.ForeColor = System.Drawing.Color.Sienna;
            this.label55.Name = "label55";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.BackColor = System.Drawing.Color.GhostWhite;
            this.textBoxFolder.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.textBoxFolder, "textBoxFolder" );
            this.textBoxFolder.Name = "textBoxFolder";
            // 
            // checkBoxSubfolder
            // 
            this.checkBoxSubfolder.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSubfolder.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.checkBoxSubfolder, "checkBoxSubfolder" );
            this.checkBoxSubfolder.Name = "checkBoxSubfolder";
            this.checkBoxSubfolder.UseVisualStyleBackColor = false;
            // 
            // textBoxFile
            // 
            this.textBoxFile.BackColor = System.Drawing.Color.GhostWhite;
            this.textBoxFile.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.textBoxFile, "textBoxFile" );
            this.textBoxFile.Name = "textBoxFile";
            // 
            // listViewSubfolders
            // 
            this.listViewSubfolders.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewSubfolders.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1} );
            this.listViewSubfolders.ForeColor = System.Drawing.Color.DarkBlue;
            this.listViewSubfolders.FullRowSelect = true;
            this.listViewSubfolders.GridLines = true;
            this.listViewSubfolders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewSubfolders.HideSelection = false;
            resources.ApplyResources( this.listViewSubfolders, "listViewSubfolders" );
            this.listViewSubfolders.MultiSelect = false;
            this.listViewSubfolders.Name = "listViewSubfolders";
            this.listViewSubfolders.UseCompatibleStateImageBehavior = false;
            this.listViewSubfolders.View = System.Windows.Forms.View.Details;
            this.listViewSubfolders.SelectedIndexChanged += new System.EventHandler( this.listViewSubfolders_SelectedIndexChanged );
            // 
            // subfDef
            // 
            this.subfDef.AcceptsTab = true;
            this.subfDef.BackColor = System.Drawing.Color.GhostWhite;
            resources.ApplyResources( this.subfDef, "subfDef" );
            this.subfDef.ForeColor = System.Drawing.Color.DarkBlue;
            this.subfDef.Name = "subfDef";
            this.subfDef.TextChanged += new System.EventHandler( this.subfDef_TextChanged );
            // 
            // counterUpDown
            // 
            this.counterUpDown.BackColor = System.Drawing.Color.GhostWhite;
            this.counterUpDown.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources( this.counterUpDown, "counterUpDown" );
            this.counterUpDown.Maximum = new decimal( new int[] { 99999, 0, 0, 0 } );
            this.counterUpDown.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
            this.counterUpDown.Name = "counterUpDown";
            this.counterUpDown.Value = new decimal( new int[] { 1, 0, 0, 0 } );
            this.counterUpDown.ValueChanged += new System.EventHandler( this.counterUpDown_ValueChanged );
            // 
            // DRDTab
            // 
            this.DRDTab.BackColor = System.Drawing.Color.Transparent;
            this.DRDTab.Controls.Add( this.checkBoxDRD );
            this.DRDTab.Controls.Add( this.line25 );
            this.DRDTab.Controls.Add( this.editDRDButton );
            this.DRDTab.Controls.Add( this.comboBoxDRD );
            this.DRDTab.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.DRDTab, "DRDTab" );
            this.DRDTab.Name = "DRDTab";
            this.DRDTab.UseVisualStyleBackColor = true;
            this.DRDTab.Paint += new System.Windows.Forms.PaintEventHandler( this.DRDTab_Paint );
            // 
            // checkBoxDRD
            // 
            this.checkBoxDRD.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources( this.checkBoxDRD, "checkBoxDRD" );
            this.checkBoxDRD.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDRD.Checked = true;
            this.checkBoxDRD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDRD.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxDRD.Name = "checkBoxDRD";
            this.checkBoxDRD.UseVisualStyleBackColor = false;
            this.checkBoxDRD.CheckedChanged += new System.EventHandler( this.checkBoxDRD_CheckedChanged );
            // 
            // line25
            // 
            this.line25.BackColor = System.Drawing.SystemColors.Control;
            this.line25.Controls.Add( this.label33 );
            this.line25.Controls.Add( this.label61 );
            this.line25.Controls.Add( this.label62 );
            this.line25.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line25, "line25" );
            this.line25.Name = "line25";
            this.line25.ShortGradient = false;
            this.line25.UseGradient = false;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label33, "label33" );
            this.label33.ForeColor = System.Drawing.Color.Sienna;
            this.label33.Name = "label33";
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label61, "label61" );
            this.label61.ForeColor = System.Drawing.Color.Sienna;
            this.label61.Name = "label61";
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label62, "label62" );
            this.label62.ForeColor = System.Drawing.Color.Sienna;
            this.label62.Name = "label62";
            // 
            // editDRDButton
            // 
            this.editDRDButton.BackColor = System.Drawing.Color.Transparent;
            this.editDRDButton.ForeColor = System.Drawing.Color.DarkBlue;
            this.editDRDButton.Image = global::DirectScan.Properties.Resources.document_edit;
            resources.ApplyResources( this.editDRDButton, "editDRDButton" );
            this.editDRDButton.Name = "editDRDButton";
            this.editDRDButton.UseVisualStyleBackColor = false;
            this.editDRDButton.Click += new System.EventHandler( this.myButtonDRD_Click );
            // 
            // comboBoxDRD
            // 
            this.comboBoxDRD.BackColor = System.Drawing.Color.GhostWhite;
            this.comboBoxDRD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDRD.ForeColor = System.Drawing.Color.DarkBlue;
            this.comboBoxDRD.FormattingEnabled = true;
            resources.ApplyResources( this.comboBoxDRD, "comboBoxDRD" );
            this.comboBoxDRD.Name = "comboBoxDRD";
            // 
            // line6
            // 
            this.line6.BackColor = System.Drawing.Color.SteelBlue;
            this.line6.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line6, "line6" );
            this.line6.Name = "line6";
            this.line6.ShortGradient = false;
            this.line6.UseGradient = true;
            // 
            // line8
            // 
            this.line8.BackColor = System.Drawing.Color.Sienna;
            this.line8.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line8, "line8" );
            this.line8.Name = "line8";
            this.line8.ShortGradient = false;
            this.line8.UseGradient = true;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.SteelBlue;
            this.line1.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line1, "line1" );
            this.line1.Name = "line1";
            this.line1.ShortGradient = false;
            this.line1.UseGradient = true;
            // 
            // line9
            // 
            this.line9.BackColor = System.Drawing.Color.Sienna;
            this.line9.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line9, "line9" );
            this.line9.Name = "line9";
            this.line9.ShortGradient = false;
            this.line9.UseGradient = true;
            // 
            // line5
            // 
            this.line5.BackColor = System.Drawing.Color.SteelBlue;
            this.line5.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line5, "line5" );
            this.line5.Name = "line5";
            this.line5.ShortGradient = false;
            this.line5.UseGradient = true;
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.Color.GhostWhite;
            this.textBoxName.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources( this.textBoxName, "textBoxName" );
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TextChanged += new System.EventHandler( this.textBoxName_TextChanged );
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.SystemColors.Control;
            this.line2.Controls.Add( this.label56 );
            this.line2.Controls.Add( this.label8 );
            this.line2.Controls.Add( this.label7 );
            this.line2.Controls.Add( this.label4 );
            this.line2.Controls.Add( this.line3 );
            this.line2.Controls.Add( this.label3 );
            this.line2.Controls.Add( this.pictureBox1 );
            this.line2.Controls.Add( this.label1 );
            this.line2.Controls.Add( this.label2 );
            this.line2.GradientColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( this.line2, "line2" );
            this.line2.Name = "line2";
            this.line2.ShortGradient = false;
            this.line2.UseGradient = false;
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label56, "label56" );
            this.label56.ForeColor = System.Drawing.Color.Sienna;
            this.label56.Name = "label56";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Sienna;
            resources.ApplyResources( this.label8, "label8" );
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label7, "label7" );
            this.label7.ForeColor = System.Drawing.Color.Sienna;
            this.label7.Name = "label7";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label4, "label4" );
            this.label4.ForeColor = System.Drawing.Color.Sienna;
            this.label4.Name = "label4";
            // 
            // line3
            // 
            this.line3.BackColor = System.Drawing.Color.Sienna;
            this.line3.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line3, "line3" );
            this.line3.Name = "line3";
            this.line3.ShortGradient = false;
            this.line3.UseGradient = true;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources( this.label3, "label3" );
            this.label3.ForeColor = System.Drawing.Color.Sienna;
            this.label3.Name = "label3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::DirectScan.Properties.Resources.scanner1;
            resources.ApplyResources( this.pictureBox1, "pictureBox1" );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Sienna;
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Sienna;
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // line15
            // 
            this.line15.BackColor = System.Drawing.Color.Sienna;
            this.line15.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line15, "line15" );
            this.line15.Name = "line15";
            this.line15.ShortGradient = false;
            this.line15.UseGradient = true;
            // 
            // line16
            // 
            this.line16.BackColor = System.Drawing.Color.Sienna;
            this.line16.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line16, "line16" );
            this.line16.Name = "line16";
            this.line16.ShortGradient = false;
            this.line16.UseGradient = true;
            // 
            // line17
            // 
            this.line17.BackColor = System.Drawing.Color.Sienna;
            this.line17.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line17, "line17" );
            this.line17.Name = "line17";
            this.line17.ShortGradient = false;
            this.line17.UseGradient = true;
            // 
            // line21
            // 
            this.line21.BackColor = System.Drawing.Color.Sienna;
            this.line21.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line21, "line21" );
            this.line21.Name = "line21";
            this.line21.ShortGradient = false;
            this.line21.UseGradient = true;
            // 
            // line22
            // 
            this.line22.BackColor = System.Drawing.Color.Sienna;
            this.line22.GradientColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources( this.line22, "line22" );
            this.line22.Name = "line22";
            this.line22.ShortGradient = false;
            this.line22.UseGradient = true;
            // 
            // variableExtensionTitle
            // 
            this.variableExtensionTitle.Button = this.buttonTitle;
            this.variableExtensionTitle.TextBox = this.textBoxTitle;
            this.variableExtensionTitle.Variables = new string[] {
            "RESOLUTION",
            "MULTIPAGE",
            "COLOR",
            "JPEG-QUALITY",
            "TIFF-COMPRESSION",
            "OUTPUT-FORMAT",
            "DESTINATION-FOLDER",
            "FILENAME",
            "USER-INPUT",
            "SUBFOLDER1",
            "SUBFOLDER2",
            "SUBFOLDER3",
            "SUBFOLDER4",
            "PAGES-COUNT",
            "SCAN-DATE",
            "SCAN-TIME",
            "USER",
            "WSNAME",
            "PROFILE-NAME",
            "COUNTER",
            "DATE",
            "TIME"};
            this.variableExtensionTitle.VariableSeparator = '%';
            // 
            // variableExtensionSubject
            // 
            this.variableExtensionSubject.Button = this.buttonSubject;
            this.variableExtensionSubject.TextBox = this.textBoxSubject;
            this.variableExtensionSubject.Variables = new string[] {
            "RESOLUTION",
            "MULTIPAGE",
            "COLOR",
            "JPEG-QUALITY",
            "TIFF-COMPRESSION",
            "OUTPUT-FORMAT",
            "DESTINATION-FOLDER",
            "FILENAME",
            "USER-INPUT",
            "SUBFOLDER1",
            "SUBFOLDER2",
            "SUBFOLDER3",
            "SUBFOLDER4",
            "PAGES-COUNT",
            "SCAN-DATE",
            "SCAN-TIME",
            "USER",
            "WSNAME",
            "PROFILE-NAME",
            "COUNTER",
            "DATE",
            "TIME"};
            this.variableExtensionSubject.VariableSeparator = '%';
            // 
            // variableExtensionAuthor
            // 
            this.variableExtensionAuthor.Button = this.buttonAuthor;
            this.variableExtensionAuthor.TextBox = this.textBoxAuthor;
            this.variableExtensionAuthor.Variables = new string[] {
            "RESOLUTION",
            "MULTIPAGE",
            "COLOR",
            "JPEG-QUALITY",
            "TIFF-COMPRESSION",
            "OUTPUT-FORMAT",
            "DESTINATION-FOLDER",
            "FILENAME",
            "USER-INPUT",
            "SUBFOLDER1",
            "SUBFOLDER2",
            "SUBFOLDER3",
            "SUBFOLDER4",
            "PAGES-COUNT",
            "SCAN-DATE",
            "SCAN-TIME",
            "USER",
            "WSNAME",
            "PROFILE-NAME",
            "COUNTER",
            "DATE",
            "TIME"};
            this.variableExtensionAuthor.VariableSeparator = '%';
            // 
            // variableExtensionKeywords
            // 
            this.variableExtensionKeywords.Button = this.buttonKeywords;
            this.variableExtensionKeywords.TextBox = this.textBoxKeywords;
            this.variableExtensionKeywords.Variables = new string[] {
            "RESOLUTION",
            "MULTIPAGE",
            "COLOR",
            "JPEG-QUALITY",
            "TIFF-COMPRESSION",
            "OUTPUT-FORMAT",
            "DESTINATION-FOLDER",
            "FILENAME",
            "USER-INPUT",
            "SUBFOLDER1",
            "SUBFOLDER2",
            "SUBFOLDER3",
            "SUBFOLDER4",
            "PAGES-COUNT",
            "SCAN-DATE",
            "SCAN-TIME",
            "USER",
            "WSNAME",
            "PROFILE-NAME",
            "COUNTER",
            "DATE",
            "TIME"};
            this.variableExtensionKeywords.VariableSeparator = '%';
            // 
            // checkBoxShowOCRPane
            // 
            resources.ApplyResources( this.checkBoxShowOCRPane, "checkBoxShowOCRPane" );
            this.checkBoxShowOCRPane.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowOCRPane.Checked = true;
            this.checkBoxShowOCRPane.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowOCRPane.ForeColor = System.Drawing.Color.DarkBlue;
            this.checkBoxShowOCRPane.Name = "checkBoxShowOCRPane";
            this.checkBoxShowOCRPane.UseVisualStyleBackColor = false;
            // 
            // SettingsForm
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add( this.checkBoxShowOCRPane );
            this.Controls.Add( this.checkBoxDuplex );
            this.Controls.Add( this.checkBoxADF );
            this.Controls.Add( this.comboTime );
            this.Controls.Add( this.comboDate );
            this.Controls.Add( this.line6 );
            this.Controls.Add( this.line8 );
            this.Controls.Add( this.label11 );
            this.Controls.Add( this.line1 );
            this.Controls.Add( this.label9 );
            this.Controls.Add( this.line9 );
            this.Controls.Add( this.toolStripSettings );
            this.Controls.Add( this.line5 );
            this.Controls.Add( this.checkBoxShow );
            this.Controls.Add( this.comboBoxTwain );
            this.Controls.Add( this.textBoxName );
            this.Controls.Add( this.line2 );
            this.Controls.Add( this.settingsTabControl );
            this.Controls.Add( this.btOk );
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.SettingsForm_FormClosing );
            this.Load += new System.EventHandler( this.SettingsForm_Load );
            this.Move += new System.EventHandler( this.SettingsForm_Move );
            this.toolStripSettings.ResumeLayout( false );
            this.toolStripSettings.PerformLayout();
            this.folderContextMenu.ResumeLayout( false );
            this.nameContextMenu.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.settingsTabControl.ResumeLayout( false );
            this.outputTab.ResumeLayout( false );
            this.outputTab.PerformLayout();
            this.panel6.ResumeLayout( false );
            this.panel4.ResumeLayout( false );
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout( false );
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout( false );
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qualityUpDown)).EndInit();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.line14.ResumeLayout( false );
            this.tabPagePdfa.ResumeLayout( false );
            this.tabPagePdfa.PerformLayout();
            this.line7.ResumeLayout( false );
            this.destinationTab.ResumeLayout( false );
            this.destinationTab.PerformLayout();
            this.line18.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.counterUpDown)).EndInit();
            this.DRDTab.ResumeLayout( false );
            this.DRDTab.PerformLayout();
            this.line25.ResumeLayout( false );
            this.line2.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        #region Controls

        /// <summary>
        /// Lists the TWAIN source names from crtSettings.twSources. Its selection drives the feeder
        /// and duplex check boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTwain;
        private DirectScan.InternalControls.MyButton scanButtonFolder;
        private DirectScan.InternalControls.EditName textBoxName;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.CheckBox checkBoxSubfolder;
        /// <summary>
        /// Single-column detail list without a header. The row order is the order of
        /// SubfoldersDefinition.
        /// </summary>
        private System.Windows.Forms.ListView listViewSubfolders;
        private DirectScan.InternalControls.EditName textBoxFile;
        private DirectScan.InternalControls.MyButton newSubfolder;
        private DirectScan.InternalControls.MyButton remSubfolder;
        private DirectScan.InternalControls.MyButton upSubfolder;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// Editor for the selected subfolder row. Its text is mirrored into that row.
        /// </summary>
        private DirectScan.InternalControls.EditName subfDef;
        private DirectScan.InternalControls.Line line5;
        private System.Windows.Forms.Button btOk;
        /// <summary>
        /// Shows the full folder, file and subfolder text as tooltips.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private DirectScan.InternalControls.MyButton varFile;
        private DirectScan.InternalControls.MyButton varFolder;
        /// <summary>
        /// Shows the stored counter plus one, limited to 1..99999.
        /// </summary>
        private System.Windows.Forms.NumericUpDown counterUpDown;
        private DirectScan.InternalControls.Line line9;
        private System.Windows.Forms.ToolStrip toolStripSettings;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Profile list, filled through parentForm.LoadSettings. A user selection here switches
        /// profiles.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxEdSettings;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DirectScan.InternalControls.Line line1;
        private DirectScan.InternalControls.Line line8;
        /// <summary>
        /// Template names without extension, as listed by LoadDRD.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDRD;
        private System.Windows.Forms.Button editDRDButton;
        private System.Windows.Forms.ContextMenuStrip folderContextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem cOUNTERToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem uSERINPUTToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip nameContextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem pDFColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pDFBwToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pDFGrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tIFFColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tIFFBwToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tIFFGrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem jPEGColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jPEGGrayToolStripMenuItem;
        private System.Windows.Forms.TabPage outputTab;
        private System.Windows.Forms.TabPage destinationTab;
        private System.Windows.Forms.TabPage DRDTab;
        private DirectScan.InternalControls.Line line14;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private DirectScan.InternalControls.Line line15;
        private DirectScan.InternalControls.Line line16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private DirectScan.InternalControls.Line line17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private DirectScan.InternalControls.Line line18;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private DirectScan.InternalControls.Line line25;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private DirectScan.InternalControls.Line line21;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private DirectScan.InternalControls.Line line22;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.MenuStrip menuStrip3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox checkBoxZip;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButtonCompressed;
        private System.Windows.Forms.RadioButton radioButtonUncompressed;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButtonTiff;
        private System.Windows.Forms.RadioButton radioButtonJpeg;
        private System.Windows.Forms.RadioButton radioButtonPdf;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Minimum 1 and initial value 75. Its value is stored as JpegQuality.
        /// </summary>
        private System.Windows.Forms.NumericUpDown qualityUpDown;
        private System.Windows.Forms.RadioButton radioButtonBW;
        private System.Windows.Forms.RadioButton radioButtonColor;
        private System.Windows.Forms.RadioButton radioButtonGray;
        private System.Windows.Forms.Label labelQuality;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonSingle;
        private System.Windows.Forms.RadioButton radioButtonMulti;
        /// <summary>
        /// Resolution entry whose text must parse to a number from 10 to 9600.
        /// </summary>
        private DirectScan.InternalControls.ComboNr comboBoxColorRes;
        private DirectScan.InternalControls.ComboNr comboBoxBWRes;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxShow;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private DirectScan.InternalControls.Line line2;
        /// <summary>
        /// Checked by default in the form's layout; ShowValues sets it from the profile.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDRD;
        private DirectScan.InternalControls.Line line3;
        private DirectScan.InternalControls.Line line6;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Enabled from the selected source's feeder capability by CheckADFandDuplex.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxADF;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Enabled from the selected source's duplex capability by CheckADFandDuplex.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDuplex;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboDate;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Entries 0 to 2 map to ask, overwrite and counter.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxOverwrite;
        /// <summary>
        /// Always shows its tips (ShowAlways) and carries the demo notices.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// The selected index is stored as RecognitionLanguage.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.CheckBox checkBoxPerformOCR;
        private System.Windows.Forms.CheckBox checkBoxTxt;
        private System.Windows.Forms.CheckBox checkBoxXml;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton radioButtonPdfA;
        private System.Windows.Forms.TabPage tabPagePdfa;
        private System.Windows.Forms.TextBox textBoxKeywords;
        private System.Windows.Forms.TextBox textBoxAuthor;
        private System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.TextBox textBoxTitle;
        private DirectScan.InternalControls.Line line7;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Attaches the %-separated variable list to the title box and its button.
        /// </summary>
        private NETCommon.VariableExtension variableExtensionTitle;
        private NETCommon.VariableExtension variableExtensionSubject;
        private NETCommon.VariableExtension variableExtensionAuthor;
        private NETCommon.VariableExtension variableExtensionKeywords;
        private DirectScan.InternalControls.MyButton buttonKeywords;
        private DirectScan.InternalControls.MyButton buttonAuthor;
        private DirectScan.InternalControls.MyButton buttonSubject;
        private DirectScan.InternalControls.MyButton buttonTitle;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox checkBoxShowOCRPane;
        private DirectScan.InternalControls.MyTabControl settingsTabControl = new DirectScan.InternalControls.MyTabControl();

        #endregion
    }
}
