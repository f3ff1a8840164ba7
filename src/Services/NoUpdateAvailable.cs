using System;
using System.Threading;
using System.Threading.Tasks;
using SyleLia.Interfaces;

namespace SyleLia.Services
{
    /// <summary>
    /// The answer of a check that found nothing to install.
    /// </summary>
    class NoUpdateAvailable : IDullDownloader
    {
        public string Version => null;

        public string ReleaseNotes => null;

        public Task<string> Download(CancellationToken cancellationToken)
        {
            throw new InvalidOperationException("No update is available");
        }
    }
}
