/*
 * Checks that helper protocol messages survive a protobuf round trip. Each message is written to
 * bytes, parsed back with its type's parser and compared by value. Repeated fields, enums, a oneof
 * and an Any payload are then checked on the decoded copy.
 */
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using SyleLia.RPC.Helper;
using Xunit;

namespace SyleLia.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Encodes with ToByteArray and decodes with the static Parser of
        /// DescriptorMessage&lt;T&gt;. The equality assert fails on any field that is lost or
        /// changed, and the decoded copy is returned for further checks.
        /// </summary>
        private static T roundTrip<T>(T message) where T : RPC.DescriptorMessage<T>, new()
        {
            var decoded = RPC.DescriptorMessage<T>.Parser.ParseFrom(message.ToByteArray());
            Assert.Equal(message, decoded);
            return decoded;
        }

        [Fact]
        public void MessagesDecodeToWhatWasEncoded()
        {
            var accounts = new GetAccountsResponse();
            accounts.Accounts.Add(new Account { Id = "a1", HumanName = "Ada", Status = AccountStatus.AsActive, IsDefault = true });
            accounts.Accounts.Add(new Account { Id = "a2", InstanceType = InstanceType.ItPrivate, Teamname = "team" });
            var decodedAccounts = roundTrip(accounts);
            Assert.Equal(2, decodedAccounts.Accounts.Count);
            Assert.Equal(InstanceType.ItPrivate, decodedAccounts.Accounts[1].InstanceType);

            // 1L << 40 is 1099511627776, which does not fit in 32 bits, so the Id must keep its
            // full 64-bit value.
            var action = new UIActionResponse { Id = 1L << 40, ConfirmWithWarningReq = new ConfirmWithWarningRequest { Message = "sure?" } };
            // Setting AdcReq after ConfirmWithWarningReq switches the oneof, so only AdcReq is
            // encoded and the decoded confirm request comes back null.
            action.AdcReq = new ADCredentialRequest { AdIdentities = { "ada", "grace" } };
            var decodedAction = roundTrip(action);
            Assert.Equal(UIActionResponse.OneofActionOneofCase.AdcReq, decodedAction.OneofActionCase);
            Assert.Null(decodedAction.ConfirmWithWarningReq);
            Assert.Equal(new[] { "ada", "grace" }, decodedAction.AdcReq.AdIdentities);

            // The payload is Google.Protobuf's own Any, which must read and write the same bytes.
            var payload = new ModalErrorPayload { ErrorType = ModalErrorType.MetWarning, Title = "Title", Body = "Body" };
            var watchEvent = roundTrip(new WatchEvent { EventType = WatchEventType.WetOpenBrowser, Payload = Any.Pack(payload) });
            Assert.Equal(payload, watchEvent.Payload.Unpack<ModalErrorPayload>());
            // Parses the packed bytes by hand as an Any whose Value holds the payload's bytes, so
            // the wire layout must match what Unpack reads.
            Assert.Equal(payload, ModalErrorPayload.Parser.ParseFrom(Any.Parser.ParseFrom(watchEvent.Payload.ToByteArray()).Value));
        }
    }
}
