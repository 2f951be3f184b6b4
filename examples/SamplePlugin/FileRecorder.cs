// A sample plug-in: records the files of every scan in SamplePlugin.log beside itself.
using System.IO;
using DirectScan;

namespace SamplePlugin
{
    public class FileRecorder : DirectScanPlugin
    {
        public DirectScanPluginUI PluginUI
        {
            get { return new DirectScanPluginUI("Sample: record scanned files"); }
        }

        public bool ProcessFiles(string[] filesPath)
        {
            File.AppendAllLines(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "SamplePlugin.log"), filesPath);
            return true;
        }
    }
}
