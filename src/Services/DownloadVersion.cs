/*
 * Holds the update client and the newest-version answer, and reads Version and ReleaseNotes
 * straight from that answer. Download runs the Prepare stream for that version and returns the
 * installer path from its Done event.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SyleLia.Interfaces;
using SyleLia.RPC.Update;
using static SyleLia.RPC.Update.Update;

namespace SyleLia.Services
{
    /// <summary>
    /// A version the helper offers. Downloading it streams the helper's Prepare for that version
    /// until the installer is ready.
    /// </summary>
    class DownloadVersion : IDullDownloader
    {
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        private readonly UpdateClient _client;
        private readonly LatestVersionResponse _latest;

        public DownloadVersion(UpdateClient client, LatestVersionResponse latest)
        {
            _client = client;
            _latest = latest;
        }

        public string Version => _latest.Version;

        public string ReleaseNotes => _latest.ReleaseNotes;

        public async Task<string> Download(CancellationToken cancellationToken)
        {
            var request = new PrepareRequest { Version = _latest.Version };
            // Disposing the call cancels the stream, including when Done returns early or the
            // token throws.
            using (var call = _client.Prepare(request, cancellationToken: cancellationToken))
            {
                // MoveNext is false once the server ends the stream; cancelling the token ends the
                // wait with an exception.
                while (await call.ResponseStream.MoveNext(cancellationToken))
                {
                    var prepared = call.ResponseStream.Current;
                    log.Info("Update: Prepare: version={0} event={1}", _latest.Version, prepared.EventType);
                    // Other event types are only logged, and the loop keeps waiting.
                    if (prepared.EventType == PrepareEventType.Done)
                    {
                        return prepared.InstallerPath;
                    }
                }
            }
            // Reached when the stream ends without a Done event.
            throw new InvalidOperationException(String.Format("Prepare of version {0} ended before it was done", _latest.Version));
        }
    }
}
