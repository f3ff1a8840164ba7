using System.Threading;
using System.Threading.Tasks;

namespace SyleLia.Interfaces
{
    /// <summary>
    /// One version that can be installed: its release notes, and the download that prepares its
    /// installer.
    /// </summary>
    interface IDullDownloader
    {
        string Version { get; }

        /// <summary>HTML</summary>
        string ReleaseNotes { get; }

        /// <summary>
        /// Downloads and verifies the version, and gives the path of its installer.
        /// </summary>
        Task<string> Download(CancellationToken cancellationToken);
    }
}
