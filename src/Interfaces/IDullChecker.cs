using System.Threading.Tasks;

namespace SyleLia.Interfaces
{
    /// <summary>
    /// Asks whether an update can be installed.
    /// </summary>
    interface IDullChecker
    {
        /// <summary>
        /// Gives a downloader for the newest version, or Services.NoUpdateAvailable.
        /// </summary>
        Task<IDullDownloader> CheckForUpdate();
    }
}
