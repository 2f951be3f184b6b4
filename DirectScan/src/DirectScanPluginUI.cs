namespace DirectScan
{
    /// <summary>
    /// What a plug-in shows in the main window: its entry in the Plug-ins menu.
    /// </summary>
    public class DirectScanPluginUI
    {
        private string menuText;

        public DirectScanPluginUI(string menuText)
        {
            this.menuText = menuText;
        }

        public string MenuText
        {
            get { return menuText; }
        }
    }
}
