namespace DirectScan
{
    /// <summary>
    /// Interface to be used by all DirectScan plugins.
    /// </summary>
    public interface DirectScanPlugin
    {
        /// <summary>
        /// Get the plugin UI description
        /// </summary>
        DirectScanPluginUI PluginUI
        {
            get;
        }

        /// <summary>
        /// Called each time a File is added In order to change plugins Menu Set localizable texts.
        /// </summary>
        /// <param name="filesPath">Files Path</param>
        /// <returns>
        /// true or false depending of the operation result
        /// </returns>
        bool ProcessFiles(string[] filesPath);

    }


}
