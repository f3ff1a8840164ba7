/*
 * Callbacks for account lists, update notices and terminal-opening commands.
 */
using Google.Protobuf.Collections;

namespace SyleLia
{
    interface IAgentDelegate
    {
        void HandleAccountList(RepeatedField<RPC.Helper.Account> accounts);
        void UpdateAvailable();
        void HandleOpenTerminal(string cmd);
    }
}
