/*
 * Holds a scan template that can be written to and read from XML: a body string plus two lists of
 * placeholder names and values kept side by side. Default fills both lists with the built-in
 * placeholders, where each value is its name wrapped in percent signs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DirectScan
{
	[XmlRoot("DRDTemplate")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DRDTemplate
	{		
		/// <summary>
		/// Internal rather than public, so XmlSerializer leaves it out of the XML.
		/// </summary>
		internal string templateName = "";		
		
		/// <summary>
		/// Parallel to values: entry i here pairs with entry i there, so additions to either list
		/// must keep both lists the same length and order.
		/// </summary>
		[XmlArray("Names")]
		public List<string> names = new List<string>();
		
		[XmlArray("Values")]
		public List<string> values = new List<string>();

		private string  drdBody = "";

		internal DRDTemplate() { }

		[XmlElement("drdBody")]
		public string DrdBody
		{
			set { drdBody = value; }
			get { return drdBody; }
		}
		
		/// <summary>
		/// Appends without clearing, so a second call duplicates every pair; e.g. name RESOLUTION
		/// pairs with value %RESOLUTION%.
		/// </summary>
		public void Default()
		{	 
			values.Add("%RESOLUTION%");
			names.Add("RESOLUTION");
			
			values.Add("%MULTIPAGE%");
			names.Add("MULTIPAGE");

			values.Add("%COLOR%");
			names.Add("COLOR");

			values.Add("%JPEG-QUALITY%");
			names.Add("JPEG-QUALITY");

			values.Add("%TIFF-COMPRESSION%");
			names.Add("TIFF-COMPRESSION");

			values.Add("%OUTPUT-FORMAT%");
			names.Add("OUTPUT-FORMAT");

			values.Add("%DESTINATION-FOLDER%");
			names.Add("DESTINATION-FOLDER");

			values.Add("%FILENAME%");
			names.Add("FILENAME");

			values.Add("%USER-INPUT%");
			names.Add("USER-INPUT");

			values.Add("%SUBFOLDER1%");
			names.Add("SUBFOLDER1");

			values.Add("%SUBFOLDER2%");
			names.Add("SUBFOLDER2");

			values.Add("%SUBFOLDER3%");
			names.Add("SUBFOLDER3");

			values.Add("%SUBFOLDER4%");
			names.Add("SUBFOLDER4");

			values.Add("%PAGES-COUNT%");
			names.Add("PAGES-COUNT");

			values.Add("%SCAN-DATE%");
			names.Add("SCAN-DATE");

			values.Add("%SCAN-TIME%");
			names.Add("SCAN-TIME");

			values.Add("%USER%");
			names.Add("USER");

			values.Add("%WSNAME%");
			names.Add("WSNAME");

			values.Add("%PROFILE-NAME%");
			names.Add("PROFILE-NAME");
		}
	}
}
