// Stand-in for the maker's common library: the component that lets a button offer a menu of
// variables to insert into a text box.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NETCommon
{
    public class VariableExtension : Component
    {
        private Button button;

        public TextBox TextBox { get; set; }

        public string[] Variables { get; set; }

        public char VariableSeparator { get; set; } = '%';

        /// <summary>
        /// A click on this button opens the menu of Variables under it.
        /// </summary>
        public Button Button
        {
            get { return button; }
            set
            {
                if (button != null) button.Click -= ButtonClick;
                button = value;
                if (button != null) button.Click += ButtonClick;
            }
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            if (TextBox == null || Variables == null) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (string name in Variables)
            {
                string token = VariableSeparator + name + VariableSeparator;
                menu.Items.Add(name, null, delegate
                {
                    TextBox.SelectedText = token;
                    TextBox.Focus();
                });
            }
            menu.Closed += delegate { menu.BeginInvoke((MethodInvoker)menu.Dispose); };
            menu.Show(button, 0, button.Height);
        }
    }
}
