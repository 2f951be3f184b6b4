using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;

namespace DirectScan
{
    /// <summary>
    /// A document descriptor (DRD) file in INI style: "[SECTION]" lines, each followed by its
    /// "NAME=value" lines.
    /// </summary>
    internal class DRDWriter
    {
        internal class DRDSection
        {
            public string SectionName;

            /// <summary>
            /// The name/value lines of the section; a name given twice keeps both values and is
            /// written once per value.
            /// </summary>
            public NameValueCollection Values = new NameValueCollection();

            public DRDSection(string sectionName)
            {
                SectionName = sectionName;
            }
        }

        public List<DRDSection> Sections = new List<DRDSection>();

        public DRDWriter()
        {
        }

        /// <summary>
        /// One section that names the document first ("FILE=docFile"), then the given values.
        /// </summary>
        public DRDWriter(string section, string docFile, NameValueCollection values)
        {
            DRDSection s = new DRDSection(section);
            s.Values.Add("FILE", docFile);
            s.Values.Add(values);
            Sections.Add(s);
        }

        /// <summary>
        /// Reads every section of an INI file. Blank lines, ";" comments and lines before the first
        /// section are skipped; a line without "=" becomes a name with an empty value.
        /// </summary>
        public void ReadFromFile(string path)
        {
            DRDSection crt = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    crt = new DRDSection(line.Substring(1, line.Length - 2).Trim());
                    Sections.Add(crt);
                }
                else if (crt != null)
                {
                    int idx = line.IndexOf('=');
                    if (idx < 0)
                    {
                        crt.Values.Add(line, "");
                    }
                    else
                    {
                        crt.Values.Add(line.Substring(0, idx).Trim(), line.Substring(idx + 1).Trim());
                    }
                }
            }
        }

        public void WriteToFile(string path)
        {
            using (StreamWriter w = new StreamWriter(path))
            {
                foreach (DRDSection s in Sections)
                {
                    w.WriteLine("[" + s.SectionName + "]");
                    for (int i = 0; i < s.Values.Count; i++)
                    {
                        foreach (string v in s.Values.GetValues(i))
                        {
                            w.WriteLine(s.Values.GetKey(i) + "=" + v);
                        }
                    }
                    w.WriteLine();
                }
            }
        }
    }
}
