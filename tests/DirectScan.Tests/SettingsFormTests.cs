using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        private readonly RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MAY Computer\DirectScan");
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

        private static T Get<T>(SettingsForm sf, string field)
        {
            return (T)typeof(SettingsForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sf);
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
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    texts.Add(string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                    f.Close();
                }
            };
            timer.Start();
            using (DirectScanForm main = new DirectScanForm(false, "en"))
            using (SettingsForm sf = new SettingsForm(main))
            {
                sf.appReg = appReg;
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
                Get<TextBox>(sf, "textBoxFile").Text = " Invoice_%COUNTER% ";
                Get<ComboBox>(sf, "comboBoxOverwrite").SelectedIndex = 2;
                Get<ComboBox>(sf, "comboDate").SelectedIndex = 0;
            }));

            ScanSettings ss;
            using (TextReader r = new StreamReader(file))
            {
                ss = (ScanSettings)new XmlSerializer(typeof(ScanSettings)).Deserialize(r);
            }
            Assert.Equal(600, ss.BWResolution);
            Assert.Equal("Invoice_%COUNTER%", ss.FileName);
            Assert.Equal(overwriteOption.counter, ss.OverwriteOption);
            Assert.Equal("YYYYMMDD", ss.DateFormat);
            Assert.Equal(dir, ss.DestinationFolder);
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

            Assert.Contains(expected, texts.FirstOrDefault() ?? "");
            Assert.Equal(before, File.ReadAllText(file));
        }
    }
}
