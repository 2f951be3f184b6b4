// Stand-in for the maker's common library: fills %NAME% variables in a text.
using System.Collections.Generic;
using System.Text;

namespace NETCommon.Variables
{
    public class VariableSolver
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>
        /// The value of a variable; null for one that was never set.
        /// </summary>
        public string this[string name]
        {
            get { string v; return values.TryGetValue(name, out v) ? v : null; }
            set { values[name] = value; }
        }

        /// <summary>
        /// Replaces each %NAME% whose name was set; anything else stays as written.
        /// </summary>
        public string Solve(string text)
        {
            if (text == null) return "";
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                int end = text[i] == '%' ? text.IndexOf('%', i + 1) : -1;
                string v;
                if (end > i && values.TryGetValue(text.Substring(i + 1, end - i - 1), out v))
                {
                    sb.Append(v);
                    i = end + 1;
                }
                else
                {
                    sb.Append(text[i]);
                    i++;
                }
            }
            return sb.ToString();
        }
    }
}
