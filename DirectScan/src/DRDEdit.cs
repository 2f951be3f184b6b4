/*
 * Lets the user list, view, create, delete and save descriptor templates, each stored as an
 * XML-serialized DRDTemplate in the main window's DRD folder. Picking a list entry deserializes
 * that file and fills the name box, the name/value grid and the body path box. Saving reads those
 * controls back into a fresh DRDTemplate and writes it under the typed name. The list selection
 * decides what is shown: LoadList and NewTemplate only change SelectedIndex, and the selection
 * handler does the loading. The main window supplies the folder and the free-name helper.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DirectScan
{
    /// <summary>
    /// Edits the descriptor (DRD) templates, one XML file of DRDTemplate each in the main window's
    /// drdFolder. The template's name is its file name.
    /// </summary>
    internal class DRDEdit : Form
    {
        /// <summary>
        /// The template the dialog opened with, then the one last saved.
        /// </summary>
        internal string crtDrd;

        /// <summary>
        /// Source of drdFolder and GetName; the dialog keeps no folder of its own.
        /// </summary>
        private DirectScanForm parentForm;

        internal DRDEdit(string crtDrd, DirectScanForm parent)
        {
            // Runs first so the selection handler is already wired when LoadList sets
            // SelectedIndex; that handler loads and shows the preselected template.
            InitializeComponent();
            this.crtDrd = crtDrd;
            parentForm = parent;
            LoadList(crtDrd);
            // When no listed file matches the starting name, the editor opens on a fresh default
            // template instead of an empty form.
            if (listBoxTemplates.SelectedIndex < 0)
            {
                NewTemplate();
            }
        }

        /// <summary>
        /// Builds the path with a backslash, so a name "Invoice" maps to drdFolder\Invoice.xml.
        /// </summary>
        private string FileOf(string name)
        {
            return parentForm.drdFolder + "\\" + name + ".xml";
        }

        /// <summary>
        /// Lists the templates, sorted, and selects the one named select (ignoring case) if any.
        /// </summary>
        private void LoadList(string select)
        {
            listBoxTemplates.Items.Clear();
            // Lists every file and filters below, so files with other extensions or an empty base
            // name never appear.
            string[] files = Directory.GetFiles(parentForm.drdFolder);
            Array.Sort(files);
            foreach (string f in files)
            {
                string name = Path.GetFileNameWithoutExtension(f);
                if (name.Length > 0 && Path.GetExtension(f).ToUpper() == ".XML")
                {
                    int i = listBoxTemplates.Items.Add(name);
                    // Setting SelectedIndex raises SelectedIndexChanged, which reads and shows
                    // that template straight away.
                    if (name.ToUpper() == select.ToUpper())
                    {
                        listBoxTemplates.SelectedIndex = i;
                    }
                }
            }
        }

        private void ShowTemplate(string name, DRDTemplate t)
        {
            textBoxName.Text = name;
            gridValues.Rows.Clear();
            // Pairs names and values by position and stops at the shorter list, so 3 names with 2
            // values give 2 grid rows.
            for (int i = 0; i < t.names.Count && i < t.values.Count; i++)
            {
                gridValues.Rows.Add(t.names[i], t.values[i]);
            }
            textBoxBody.Text = t.DrdBody;
        }

        private void NewTemplate()
        {
            DRDTemplate t = new DRDTemplate();
            t.Default();
            // Clears the list selection first; the handler returns at once on -1, so the new
            // template is not overwritten by a file load.
            listBoxTemplates.SelectedIndex = -1;
            // Proposes a name no file uses yet, so saving without renaming cannot overwrite an
            // existing template.
            ShowTemplate(parentForm.GetName(parentForm.drdFolder, Texts.String82, "xml"), t);
            textBoxName.Focus();
        }

        private void listBoxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxTemplates.SelectedIndex < 0)
            {
                return;
            }
            string name = (string)listBoxTemplates.SelectedItem;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(DRDTemplate));
                using (TextReader r = new StreamReader(FileOf(name)))
                {
                    ShowTemplate(name, (DRDTemplate)xs.Deserialize(r));
                }
            }
            catch (Exception ex)
            {
                // On a read or parse failure the editor keeps showing whatever it showed before.
                MessageBox.Show(Texts.String83 + ex.Message, "DirectScan");
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            NewTemplate();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxTemplates.SelectedIndex < 0)
            {
                return;
            }
            string name = (string)listBoxTemplates.SelectedItem;
            // The second button, No, is the default, so pressing Enter keeps the file.
            if (MessageBox.Show(string.Format(Texts.String80, name), "DirectScan", MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                File.Delete(FileOf(name));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DirectScan");
            }
            // The list is rebuilt even when the delete failed, then the first remaining template
            // is shown, or a new one when the folder is empty.
            LoadList("");
            if (listBoxTemplates.Items.Count > 0)
            {
                listBoxTemplates.SelectedIndex = 0;
            }
            else
            {
                NewTemplate();
            }
        }

        /// <summary>
        /// Saves the shown template under the name in the name box; grid rows without a name are
        /// left out.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(Texts.String79, "DirectScan");
                textBoxName.Focus();
                return;
            }
            DRDTemplate t = new DRDTemplate();
            foreach (DataGridViewRow row in gridValues.Rows)
            {
                // Convert.ToString turns an empty cell's null into an empty string, so the blank
                // check below also covers untouched cells.
                string n = Convert.ToString(row.Cells[0].Value).Trim();
                // Skips the grid's placeholder row for new entries and any row whose name is
                // blank; values are kept untrimmed.
                if (row.IsNewRow || n.Length == 0)
                {
                    continue;
                }
                t.names.Add(n);
                t.values.Add(Convert.ToString(row.Cells[1].Value));
            }
            t.DrdBody = textBoxBody.Text.Trim();
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(DRDTemplate));
                // StreamWriter replaces an existing file of the same name, so saving under a
                // listed name overwrites that template.
                using (TextWriter w = new StreamWriter(FileOf(name)))
                {
                    xs.Serialize(w, t);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Texts.String81 + ex.Message, "DirectScan");
                return;
            }
            // Updated only after a successful write, so a failed save leaves the remembered
            // template unchanged.
            crtDrd = name;
            // Reselecting the saved name reloads it from disk through the selection handler.
            LoadList(name);
        }

        private void buttonBody_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog of = new OpenFileDialog())
            {
                // Starts the file dialog from the path already in the box; Cancel leaves the box
                // as it was.
                of.FileName = textBoxBody.Text;
                if (of.ShowDialog() == DialogResult.OK)
                {
                    textBoxBody.Text = of.FileName;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTemplates;
        private System.Windows.Forms.ListBox listBoxTemplates;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.DataGridView gridValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
        private System.Windows.Forms.Label labelBody;
        private System.Windows.Forms.TextBox textBoxBody;
        private System.Windows.Forms.Button buttonBody;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;

        private void InitializeComponent()
        {
            this.labelTemplates = new System.Windows.Forms.Label();
            this.listBoxTemplates = new System.Windows.Forms.ListBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.gridValues = new System.Windows.Forms.DataGridView();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelBody = new System.Windows.Forms.Label();
            this.textBoxBody = new System.Windows.Forms.TextBox();
            this.buttonBody = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridValues)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTemplates
            // 
            this.labelTemplates.Location = new System.Drawing.Point(12, 12);
            this.labelTemplates.Name = "labelTemplates";
            this.labelTemplates.Size = new System.Drawing.Size(160, 16);
            this.labelTemplates.Text = Texts.String70;
            // 
            // listBoxTemplates
            // 
            this.listBoxTemplates.IntegralHeight = false;
            this.listBoxTemplates.Location = new System.Drawing.Point(12, 32);
            this.listBoxTemplates.Name = "listBoxTemplates";
            this.listBoxTemplates.Size = new System.Drawing.Size(160, 278);
            this.listBoxTemplates.TabIndex = 0;
            this.listBoxTemplates.SelectedIndexChanged += new System.EventHandler(this.listBoxTemplates_SelectedIndexChanged);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(12, 320);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 1;
            this.buttonNew.Text = Texts.String71;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(97, 320);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = Texts.String72;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(188, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(360, 16);
            this.labelName.Text = Texts.String75;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(188, 32);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(380, 20);
            this.textBoxName.TabIndex = 3;
            // 
            // gridValues
            // 
            this.gridValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnName,
            this.columnValue});
            this.gridValues.Location = new System.Drawing.Point(188, 62);
            this.gridValues.Name = "gridValues";
            this.gridValues.RowHeadersWidth = 24;
            this.gridValues.Size = new System.Drawing.Size(380, 200);
            this.gridValues.TabIndex = 4;
            // 
            // columnName
            // 
            this.columnName.HeaderText = Texts.String76;
            this.columnName.Name = "columnName";
            this.columnName.Width = 140;
            // 
            // columnValue
            // 
            this.columnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnValue.HeaderText = Texts.String77;
            this.columnValue.Name = "columnValue";
            // 
            // labelBody
            // 
            this.labelBody.Location = new System.Drawing.Point(188, 272);
            this.labelBody.Name = "labelBody";
            this.labelBody.Size = new System.Drawing.Size(360, 16);
            this.labelBody.Text = Texts.String78;
            // 
            // textBoxBody
            // 
            this.textBoxBody.Location = new System.Drawing.Point(188, 291);
            this.textBoxBody.Name = "textBoxBody";
            this.textBoxBody.Size = new System.Drawing.Size(346, 20);
            this.textBoxBody.TabIndex = 5;
            // 
            // buttonBody
            // 
            this.buttonBody.Location = new System.Drawing.Point(540, 290);
            this.buttonBody.Name = "buttonBody";
            this.buttonBody.Size = new System.Drawing.Size(28, 22);
            this.buttonBody.TabIndex = 6;
            this.buttonBody.Text = "...";
            this.buttonBody.Click += new System.EventHandler(this.buttonBody_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(412, 320);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = Texts.String73;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(493, 320);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = Texts.String74;
            // 
            // DRDEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(580, 355);
            this.Controls.Add(this.labelTemplates);
            this.Controls.Add(this.listBoxTemplates);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.gridValues);
            this.Controls.Add(this.labelBody);
            this.Controls.Add(this.textBoxBody);
            this.Controls.Add(this.buttonBody);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DRDEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Texts.String69;
            ((System.ComponentModel.ISupportInitialize)(this.gridValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
