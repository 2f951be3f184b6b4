/*
 * Opens the real settings dialog on a profile saved under the test prefix and made the program's
 * last used one. Each test changes private controls through reflection, clicks OK and reads the
 * saved XML back. A WinForms timer polls the open forms while the dialog runs and records and
 * closes message boxes or the settings window itself, so modal windows do not stall the test. The
 * constructor records the previous last used value, and Dispose restores or removes it before the
 * base class deletes the profile files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Xunit;

namespace DirectScan.Tests
{
    /// <summary>
    /// Drives the settings dialog as the main window opens it, for the last used profile.
    /// </summary>
    public class SettingsFormTests : ScanTestBase
    {
        /// <summary>
        /// The program's own key, unlike appReg from the base class; the tests write values here
        /// that the dialog and main window read.
        /// </summary>
        private readonly RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan");
        /// <summary>
        /// Null when the value did not exist, which tells Dispose to delete it rather than restore
        /// it.
        /// </summary>
        private readonly object lastUsed;
        private readonly string file;

        public SettingsFormTests()
        {
            lastUsed = key.GetValue("Last used");
            key.SetValue("Last used", prefix);
            file = Save(Profile(), prefix);
        }

        public override void Dispose()
        {
            if (lastUsed == null) key.DeleteValue("Last used", false); else key.SetValue("Last used", lastUsed);
            base.Dispose();
        }

        private static T Get<T>(Form form, string field)
        {
            // GetField returns null for a misspelled name, so a renamed control shows up as a
            // NullReferenceException here.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static ScanSettings Read(string file)
        {
            using (TextReader r = new StreamReader(file))
            {
                return (ScanSettings)new XmlSerializer(typeof(ScanSettings)).Deserialize(r);
            }
        }

        /// <summary>
        /// Opens the dialog, lets edit change its controls and clicks OK; returns the texts of the
        /// message boxes shown meanwhile (each is closed).
        /// </summary>
        private List<string> EditAndSave(Action<SettingsForm> edit)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            // The timer runs on the UI thread, and its ticks keep firing inside a modal box's own
            // message loop, so a validation message cannot block the OK click.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // Joins every private string field of the box, so the message text is among
                    // the joined values; this is why callers match with Contains.
                    texts.Add(string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    f.Close();
                }
            };
            timer.Start();
            using (DirectScanForm main = new DirectScanForm(false, "en"))
            using (SettingsForm sf = new SettingsForm(main))
            {
                // Points the dialog at the key that holds the test's last used value.
                sf.appReg = key;
                sf.Show();
                edit(sf);
                Get<Button>(sf, "btOk").PerformClick();
                sf.Hide();
            }
            timer.Stop();
            return texts;
        }

        [Fact]
        public void Ok_WritesTheProfileWithTheValuesChosen()
        {
            Assert.Empty(EditAndSave(sf =>
            {
                Get<ComboBox>(sf, "comboBoxBWRes").Text = "600";
                // The leading and trailing spaces must be trimmed on save, as the FileName assert
                // checks.
                Get<TextBox>(sf, "textBoxFile").Text = " Invoice_%COUNTER% ";
                // Index 2 must map to overwriteOption.counter and date index 0 to YYYYMMDD, as the
                // asserts below require.
                Get<ComboBox>(sf, "comboBoxOverwrite").SelectedIndex = 2;
                Get<ComboBox>(sf, "comboDate").SelectedIndex = 0;
            }));

            ScanSettings ss = Read(file);
            Assert.Equal(600, ss.BWResolution);
            Assert.Equal("Invoice_%COUNTER%", ss.FileName);
            Assert.Equal(overwriteOption.counter, ss.OverwriteOption);
            Assert.Equal("YYYYMMDD", ss.DateFormat);
            Assert.Equal(dir, ss.DestinationFolder);
        }

        [Fact]
        public void SwitchingFromAJpegColourProfile_KeepsTheNextProfilesPagesAndColour()
        {
            // Cleared for this test only; the base Dispose sets it back to true.
            Program.test = false;
            ScanSettings jpeg = Profile();
            jpeg.OutputFormat = outputFormat.jpeg;
            jpeg.ColorFormat = colorFormat.color;
            jpeg.MultipageFormat = multipageFormat.singlePage;
            Save(jpeg, prefix);
            ScanSettings pdf = Profile();
            pdf.ColorFormat = colorFormat.bw;
            string next = Save(pdf, prefix + "b");

            // Switching to prefix + "b" while the jpeg profile is loaded must not carry its
            // single-page and colour values into the b profile.
            Assert.Empty(EditAndSave(sf => Get<ToolStripComboBox>(sf, "toolStripComboBoxEdSettings").SelectedItem = prefix + "b"));

            pdf = Read(next);
            Assert.Equal(multipageFormat.multiPage, pdf.MultipageFormat);
            Assert.Equal(colorFormat.bw, pdf.ColorFormat);
        }

        [Fact]
        public void EditProfiles_OpensTheDialogWhereItWasLastLeft()
        {
            key.SetValue("Last edit position X", 123);
            key.SetValue("Last edit position Y", 45);
            // Stays null if no settings window ever appears, which fails the final assert.
            Point? at = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (SettingsForm f in Application.OpenForms.OfType<SettingsForm>().ToArray())
                {
                    at = f.Location;
                    f.Close();
                }
            };

            timer.Start();
            using (DirectScanForm main = new DirectScanForm(false, "en"))
            {
                // The timer closes the dialog this click opens and records where it appeared.
                Get<ToolStripButton>(main, "toolStripButtonEdit").PerformClick();
            }
            timer.Stop();

            Assert.Equal(new Point(123, 45), at);
        }

        [Theory]
        [InlineData("name")]
        [InlineData("resolution")]
        [InlineData("folder")]
        [InlineData("subfolder")]
        public void Ok_RefusesAnInvalidFieldWithItsMessage_AndWritesNothing(string field)
        {
            string before = File.ReadAllText(file);
            string expected = null;

            List<string> texts = EditAndSave(sf =>
            {
                // A blank name, 9601 as a resolution, a missing folder and a blank subfolder entry
                // must each be refused with their own string from Texts.
                switch (field)
                {
                    case "name":
                        Get<TextBox>(sf, "textBoxName").Text = " ";
                        expected = Texts.String22;
                        break;
                    case "resolution":
                        Get<ComboBox>(sf, "comboBoxColorRes").Text = "9601";
                        expected = Texts.String24;
                        break;
                    case "folder":
                        Get<TextBox>(sf, "textBoxFolder").Text = Path.Combine(dir, "missing");
                        expected = Texts.String25;
                        break;
                    default:
                        Get<CheckBox>(sf, "checkBoxSubfolder").Checked = true;
                        Get<ListView>(sf, "listViewSubfolders").Items.Add(" ");
                        expected = Texts.String26;
                        break;
                }
            });

            // The empty fallback makes a run with no message box fail on Contains rather than on a
            // null argument.
            Assert.Contains(expected, texts.FirstOrDefault() ?? "");
            // Comparing the whole text proves that the refused OK left the profile file untouched.
            Assert.Equal(before, File.ReadAllText(file));
        }
    }
}
