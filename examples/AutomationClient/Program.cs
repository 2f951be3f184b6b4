// What a script does with DirectScan's automation object: list the profiles, load one, scan.
using System;
using DirectScan;
using Microsoft.VisualBasic;

class AutomationClient
{
    [STAThread]
    static int Main(string[] args)
    {
        // Creates the automation object through COM by its ProgID, late-bound, and casts it to the
        // interface; [STAThread] gives that call a single-threaded apartment.
        _ScanSettings auto = (_ScanSettings)Interaction.CreateObject("DirectScan.Auto");
        for (int i = 0; i < auto.GetProfileCount(); i++)
        {
            Console.WriteLine("Profile: " + auto.GetProfileName(i));
        }
        string profile = args.Length > 0 ? args[0] : auto.GetProfileName(0);
        if (!auto.LoadProfile(profile))
        {
            Console.WriteLine("No profile " + profile);
            return 1;
        }
        string files = auto.Scan(false, false);
        Console.WriteLine(files.Length > 0 ? "Scanned: " + files : "The scan failed.");
        // The exit code follows the result string: an empty string means a failed scan and gives
        // 1, as a missing profile does.
        return files.Length > 0 ? 0 : 1;
    }
}
