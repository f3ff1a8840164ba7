#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SyleLia.RPC.Helper {

  /// <summary>Holder for reflection information of the helper protocol.</summary>
  public static partial class HelperReflection {

    #region Descriptor
    /// <summary>File descriptor for the helper protocol.</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property forces the static constructor to run first, so the value is already
      // built. If that constructor threw, this read and every later access to the class raise
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only inside the static constructor and never changed afterwards, so every caller
    /// shares one FileDescriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs a static constructor at most once per application domain, before the first
    /// access to any static member. All descriptor construction therefore happens lazily on the
    /// first read of Descriptor. Because any exception thrown here poisons the type for the rest of
    /// the process, an error in the embedded bytes or in the type table below shows up on first use
    /// rather than at build time.
    /// </summary>
    static HelperReflection() {
      // The serialized descriptor is stored as base64 text split into chunks and joined with
      // string.Concat, so the chunks must stay complete and in their current order for the decoded
      // bytes to be valid. Text that is not valid base64 makes Convert.FromBase64String throw
      // FormatException, which surfaces as TypeInitializationException through the property above.
      // Changing any character changes the descriptor bytes that the type table below is matched
      // against.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxoZWxwZXIucHJvdG8SBmhlbHBlchoZZ29vZ2xlL3Byb3RvYnVmL2FueS5w",
            "cm90byIUChJHZXRBY2NvdW50c1JlcXVlc3QiOAoTR2V0QWNjb3VudHNSZXNw",
            "b25zZRIhCghhY2NvdW50cxgBIAMoCzIPLmhlbHBlci5BY2NvdW50IssBCgdB",
            "Y2NvdW50EgoKAmlkGAEgASgJEhIKCmh1bWFuX25hbWUYAiABKAkSJQoGc3Rh",
            "dHVzGAMgASgOMhUuaGVscGVyLkFjY291bnRTdGF0dXMSKwoNaW5zdGFuY2Vf",
            "dHlwZRgEIAEoDjIULmhlbHBlci5JbnN0YW5jZVR5cGUSFAoMaW5zdGFuY2Vf",
            "dXJsGAUgASgJEhAKCHVzZXJuYW1lGAYgASgJEhAKCHRlYW1uYW1lGAcgASgJ",
            "EhIKCmlzX2RlZmF1bHQYCCABKAgiEQoPR2V0VGFza3NSZXF1ZXN0Ii8KEEdl",
            "dFRhc2tzUmVzcG9uc2USGwoFdGFza3MYASADKAsyDC5oZWxwZXIuVGFzayKO",
            "AQoEVGFzaxIKCgJpZBgBIAEoCRIjCgl0YXNrX3R5cGUYAiABKA4yEC5oZWxw",
            "ZXIuVGFza1R5cGUSIgoGc3RhdHVzGAMgASgOMhIuaGVscGVyLlRhc2tTdGF0",
            "dXMSEgoKYWNjb3VudF9pZBgEIAEoCRINCgV0aXRsZRgFIAEoCRIOCgZhY3Rp",
            "b24YBiABKAkiHwoRQ2FuY2VsVGFza1JlcXVlc3QSCgoCaWQYASABKAkiFAoS",
            "Q2FuY2VsVGFza1Jlc3BvbnNlIg4KDFdhdGNoUmVxdWVzdCJfCgpXYXRjaEV2",
            "ZW50EioKCmV2ZW50X3R5cGUYASABKA4yFi5oZWxwZXIuV2F0Y2hFdmVudFR5",
            "cGUSJQoHcGF5bG9hZBgCIAEoCzIULmdvb2dsZS5wcm90b2J1Zi5BbnkicQoR",
            "TW9kYWxFcnJvclBheWxvYWQSKgoKZXJyb3JfdHlwZRgBIAEoDjIWLmhlbHBl",
            "ci5Nb2RhbEVycm9yVHlwZRINCgVUaXRsZRgCIAEoCRIMCgRCb2R5GAMgASgJ",
            "EhMKC0Vycm9yRGV0YWlsGAQgASgJIiEKEk9wZW5Ccm93c2VyUGF5bG9hZBIL",
            "CgNVUkwYASABKAkiSAoTT3BlblRlcm1pbmFsUGF5bG9hZBIgCgNhcHAYASAB",
            "KA4yEy5oZWxwZXIuVGVybWluYWxBcHASDwoHQ29tbWFuZBgCIAEoCSIpChRP",
            "cGVuRGFzaGJvYXJkUmVxdWVzdBIRCglBY2NvdW50SWQYASABKAkiFwoVT3Bl",
            "bkRhc2hib2FyZFJlc3BvbnNlIh8KEEhhbmRsZVVSTFJlcXVlc3QSCwoDVVJM",
            "GAEgASgJIhMKEUhhbmRsZVVSTFJlc3BvbnNlIhoKDExvZ2luUmVxdWVzdBIK",
            "CgJpZBgBIAEoCSIPCg1Mb2dpblJlc3BvbnNlIhsKDUxvZ291dFJlcXVlc3QS",
            "CgoCaWQYASABKAkiEAoOTG9nb3V0UmVzcG9uc2UiHwoRVXNlQWNjb3VudFJl",
            "cXVlc3QSCgoCaWQYASABKAkiFAoSVXNlQWNjb3VudFJlc3BvbnNlIiIKFFJl",
            "bW92ZUFjY291bnRSZXF1ZXN0EgoKAmlkGAEgASgJIhcKFVJlbW92ZUFjY291",
            "bnRSZXNwb25zZSIzChFBZGRBY2NvdW50UmVxdWVzdBILCgN1cmwYASABKAkS",
            "EQoJdGVhbV9oaW50GAIgASgJIpYBChJBZGRBY2NvdW50UmVzcG9uc2USGgoC",
            "dGkYASABKAsyDC5oZWxwZXIuVGFza0gAEigKBWVycm9yGAIgASgLMhcuaGVs",
            "cGVyLkFkZEFjY291bnRFcnJvckgAEioKBnVwZGF0ZRgDIAEoCzIYLmhlbHBl",
            "ci5BZGRBY2NvdW50VXBkYXRlSABCDgoMc3RhdHVzX29uZW9mIjwKEEFkZEFj",
            "Y291bnRVcGRhdGUSKAoGc3RhdHVzGAEgASgOMhguaGVscGVyLkFkZEFjY291",
            "bnRTdGF0dXMiIQoPQWRkQWNjb3VudEVycm9yEg4KBnJlYXNvbhgBIAEoCSKd",
            "AgoQVUlBY3Rpb25SZXNwb25zZRIuCgdhZGNfcmVxGAEgASgLMhsuaGVscGVy",
            "LkFEQ3JlZGVudGlhbFJlcXVlc3RIABIyCgd1YW1fcmVxGAIgASgLMh8uaGVs",
            "cGVyLlVzZXJBY2Nlc3NNZXRob2RSZXF1ZXN0SAASRAoRc2hvd0FSUGVuZGlu",
            "Z19yZXEYAyABKAsyJy5oZWxwZXIuU2hvd0FjY2Vzc1JlcXVlc3RQZW5kaW5n",
            "UmVxdWVzdEgAEkMKFmNvbmZpcm1XaXRoV2FybmluZ19yZXEYBCABKAsyIS5o",
            "ZWxwZXIuQ29uZmlybVdpdGhXYXJuaW5nUmVxdWVzdEgAEgoKAmlkGGQgASgD",
            "Qg4KDG9uZW9mX2FjdGlvbiIrChNBRENyZWRlbnRpYWxSZXF1ZXN0EhQKDGFk",
            "SWRlbnRpdGllcxgBIAMoCSJbCgxVQU1Db25kaXRpb24SFQoNY29uZGl0aW9u",
            "VHlwZRgBIAEoCRIcChRjb25kaXRpb25EZXNjcmlwdGlvbhgCIAEoCRIWCg5j",
            "b25kaXRpb25Jc01ldBgDIAEoCCJPChBVc2VyQWNjZXNzTWV0aG9kEhEKCXNo",
            "b3J0VGV4dBgBIAEoCRIoCgpjb25kaXRpb25zGAIgAygLMhQuaGVscGVyLlVB",
            "TUNvbmRpdGlvbiJiChdVc2VyQWNjZXNzTWV0aG9kUmVxdWVzdBIzChF1c2Vy",
            "QWNjZXNzTWV0aG9kcxgBIAMoCzIYLmhlbHBlci5Vc2VyQWNjZXNzTWV0aG9k",
            "EhIKCnNlcnZlck5hbWUYAiABKAkiLAoZQ29uZmlybVdpdGhXYXJuaW5nUmVx",
            "dWVzdBIPCgdtZXNzYWdlGAEgASgJIk4KH1Nob3dBY2Nlc3NSZXF1ZXN0UGVu",
            "ZGluZ1JlcXVlc3QSFwoPYWNjZXNzUmVxdWVzdElEGAEgASgJEhIKCnNlcnZl",
            "ck5hbWUYAiABKAki/AEKD1VJQWN0aW9uUmVxdWVzdBIwCghhZGNfcmVzcBgB",
            "IAEoCzIcLmhlbHBlci5BRENyZWRlbnRpYWxSZXNwb25zZUgAEh4KBXN0YXJ0",
            "GAIgASgLMg0uaGVscGVyLlN0YXJ0SAASNAoIdWFtX3Jlc3AYAyABKAsyIC5o",
            "ZWxwZXIuVXNlckFjY2Vzc01ldGhvZFJlc3BvbnNlSAASRQoXY29uZmlybVdp",
            "dGhXYXJuaW5nX3Jlc3AYBCABKAsyIi5oZWxwZXIuQ29uZmlybVdpdGhXYXJu",
            "aW5nUmVzcG9uc2VIABIKCgJpZBhkIAEoA0IOCgxvbmVvZl9hY3Rpb24iLgoF",
            "U3RhcnQSEQoJdXNlckFnZW50GAEgASgJEhIKCmFwaVZlcnNpb24YAiABKAUi",
            "PAoUQURDcmVkZW50aWFsUmVzcG9uc2USEgoKYWRJZGVudGl0eRgBIAEoCRIQ",
            "CghwYXNzd29yZBgCIAEoCSJKChhVc2VyQWNjZXNzTWV0aG9kUmVzcG9uc2US",
            "EQoJY2FuY2VsbGVkGAIgASgIEhUKDXNlbGVjdGVkSW5kZXgYAyABKAVKBAgB",
            "EAIiMAoaQ29uZmlybVdpdGhXYXJuaW5nUmVzcG9uc2USEgoKYWN0aW9uVGV4",
            "dBgBIAEoCSpBCg1BY2NvdW50U3RhdHVzEg4KCkFTX1VOS05PV04QABINCglB",
            "U19BQ1RJVkUQARIRCg1BU19MT0dHSU5HX0lOEAIqMgoMSW5zdGFuY2VUeXBl",
            "EhIKDklUX1BVQkxJQ19TQUFTEAASDgoKSVRfUFJJVkFURRABKk0KCFRhc2tU",
            "eXBlEgwKCFRUX09USEVSEAASEQoNVFRfSEFORExFX1VSTBABEgwKCFRUX0xP",
            "R0lOEAISEgoOVFRfQUREX0FDQ09VTlQQAyo7CgpUYXNrU3RhdHVzEgwKCFRT",
            "X0VSUk9SEAASDgoKVFNfV09SS0lORxABEg8KC1RTX0NPTVBMRVRFEAIqhAEK",
            "DldhdGNoRXZlbnRUeXBlEhMKD1dFVF9NT0RBTF9FUlJPUhAAEhcKE1dFVF9B",
            "Q0NPVU5UU19VUERBVEUQZBIVChBXRVRfVEFTS1NfVVBEQVRFEMgBEhUKEFdF",
            "VF9PUEVOX0JST1dTRVIQrAISFgoRV0VUX09QRU5fVEVSTUlOQUwQrQIqMAoO",
            "TW9kYWxFcnJvclR5cGUSDQoJTUVUX0VSUk9SEAASDwoLTUVUX1dBUk5JTkcQ",
            "ASrTAQoLVGVybWluYWxBcHASFAoQVEFfTk9fUFJFRkVSRU5DRRAAEhQKEFRB",
            "X01BQ19JVEVSTV9BUFAQZBIXChNUQV9NQUNfVEVSTUlOQUxfQVBQEGUSGgoV",
            "VEFfV0lORE9XU19QT1dFUlNIRUxMEMgBEhMKDlRBX1dJTkRPV1NfQ01EEMkB",
            "EhsKFlRBX1VOSVhfR05PTUVfVEVSTUlOQUwQrAISGwoWVEFfVU5JWF9YVEVS",
            "TV9FTVVMQVRPUhCtAhIUCg9UQV9VTklYX0tPTlNPTEUQrgIqfAoQQWRkQWNj",
            "b3VudFN0YXR1cxIZChVBQV9HQVRIRVJfREVWSUNFX0lORk8QABIXChNBQV9D",
            "T05UQUNUX1BMQVRGT1JNEAESEwoPQUFfQlJPV1NFUl9XQUlUEAISDQoJQUFf",
            "U0FWSU5HEAMSEAoMQUFfQ09NUExFVEVEEAQyvQYKBUFnZW50EkgKC0dldEFj",
            "Y291bnRzEhouaGVscGVyLkdldEFjY291bnRzUmVxdWVzdBobLmhlbHBlci5H",
            "ZXRBY2NvdW50c1Jlc3BvbnNlIgASPwoIR2V0VGFza3MSFy5oZWxwZXIuR2V0",
            "VGFza3NSZXF1ZXN0GhguaGVscGVyLkdldFRhc2tzUmVzcG9uc2UiABJFCgpD",
            "YW5jZWxUYXNrEhkuaGVscGVyLkNhbmNlbFRhc2tSZXF1ZXN0GhouaGVscGVy",
            "LkNhbmNlbFRhc2tSZXNwb25zZSIAEjUKBVdhdGNoEhQuaGVscGVyLldhdGNo",
            "UmVxdWVzdBoSLmhlbHBlci5XYXRjaEV2ZW50IgAwARJOCg1PcGVuRGFzaGJv",
            "YXJkEhwuaGVscGVyLk9wZW5EYXNoYm9hcmRSZXF1ZXN0Gh0uaGVscGVyLk9w",
            "ZW5EYXNoYm9hcmRSZXNwb25zZSIAEkIKCUhhbmRsZVVSTBIYLmhlbHBlci5I",
            "YW5kbGVVUkxSZXF1ZXN0GhkuaGVscGVyLkhhbmRsZVVSTFJlc3BvbnNlIgAS",
            "NgoFTG9naW4SFC5oZWxwZXIuTG9naW5SZXF1ZXN0GhUuaGVscGVyLkxvZ2lu",
            "UmVzcG9uc2UiABI5CgZMb2dvdXQSFS5oZWxwZXIuTG9nb3V0UmVxdWVzdBoW",
            "LmhlbHBlci5Mb2dvdXRSZXNwb25zZSIAEkUKClVzZUFjY291bnQSGS5oZWxw",
            "ZXIuVXNlQWNjb3VudFJlcXVlc3QaGi5oZWxwZXIuVXNlQWNjb3VudFJlc3Bv",
            "bnNlIgASTgoNUmVtb3ZlQWNjb3VudBIcLmhlbHBlci5SZW1vdmVBY2NvdW50",
            "UmVxdWVzdBodLmhlbHBlci5SZW1vdmVBY2NvdW50UmVzcG9uc2UiABJHCgpB",
            "ZGRBY2NvdW50EhkuaGVscGVyLkFkZEFjY291bnRSZXF1ZXN0GhouaGVscGVy",
            "LkFkZEFjY291bnRSZXNwb25zZSIAMAESRAoJVUlBY3Rpb25zEhcuaGVscGVy",
            "LlVJQWN0aW9uUmVxdWVzdBoYLmhlbHBlci5VSUFjdGlvblJlc3BvbnNlIgAo",
            "ATABQk1aKmdpdGh1Yi5jb20vU2NhbGVGVC9kZXZpY2UtdG9vbHMvc3ZjL2hl",
            "bHBlcqICCVNGVEhlbHBlcqoCElNjYWxlRlQuUlBDLkhlbHBlcmIGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SyleLia.RPC.Helper.AccountStatus), typeof(global::SyleLia.RPC.Helper.InstanceType), typeof(global::SyleLia.RPC.Helper.TaskType), typeof(global::SyleLia.RPC.Helper.TaskStatus), typeof(global::SyleLia.RPC.Helper.WatchEventType), typeof(global::SyleLia.RPC.Helper.ModalErrorType), typeof(global::SyleLia.RPC.Helper.TerminalApp), typeof(global::SyleLia.RPC.Helper.AddAccountStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.GetAccountsRequest), global::SyleLia.RPC.Helper.GetAccountsRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.GetAccountsResponse), global::SyleLia.RPC.Helper.GetAccountsResponse.Parser, new[]{ "Accounts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.Account), global::SyleLia.RPC.Helper.Account.Parser, new[]{ "Id", "HumanName", "Status", "InstanceType", "InstanceUrl", "Username", "Teamname", "IsDefault" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.GetTasksRequest), global::SyleLia.RPC.Helper.GetTasksRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.GetTasksResponse), global::SyleLia.RPC.Helper.GetTasksResponse.Parser, new[]{ "Tasks" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.Task), global::SyleLia.RPC.Helper.Task.Parser, new[]{ "Id", "TaskType", "Status", "AccountId", "Title", "Action" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.CancelTaskRequest), global::SyleLia.RPC.Helper.CancelTaskRequest.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.CancelTaskResponse), global::SyleLia.RPC.Helper.CancelTaskResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.WatchRequest), global::SyleLia.RPC.Helper.WatchRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.WatchEvent), global::SyleLia.RPC.Helper.WatchEvent.Parser, new[]{ "EventType", "Payload" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.ModalErrorPayload), global::SyleLia.RPC.Helper.ModalErrorPayload.Parser, new[]{ "ErrorType", "Title", "Body", "ErrorDetail" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.OpenBrowserPayload), global::SyleLia.RPC.Helper.OpenBrowserPayload.Parser, new[]{ "URL" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.OpenTerminalPayload), global::SyleLia.RPC.Helper.OpenTerminalPayload.Parser, new[]{ "App", "Command" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.OpenDashboardRequest), global::SyleLia.RPC.Helper.OpenDashboardRequest.Parser, new[]{ "AccountId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.OpenDashboardResponse), global::SyleLia.RPC.Helper.OpenDashboardResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.HandleURLRequest), global::SyleLia.RPC.Helper.HandleURLRequest.Parser, new[]{ "URL" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.HandleURLResponse), global::SyleLia.RPC.Helper.HandleURLResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.LoginRequest), global::SyleLia.RPC.Helper.LoginRequest.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.LoginResponse), global::SyleLia.RPC.Helper.LoginResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.LogoutRequest), global::SyleLia.RPC.Helper.LogoutRequest.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.LogoutResponse), global::SyleLia.RPC.Helper.LogoutResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UseAccountRequest), global::SyleLia.RPC.Helper.UseAccountRequest.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UseAccountResponse), global::SyleLia.RPC.Helper.UseAccountResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.RemoveAccountRequest), global::SyleLia.RPC.Helper.RemoveAccountRequest.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.RemoveAccountResponse), global::SyleLia.RPC.Helper.RemoveAccountResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.AddAccountRequest), global::SyleLia.RPC.Helper.AddAccountRequest.Parser, new[]{ "Url", "TeamHint" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.AddAccountResponse), global::SyleLia.RPC.Helper.AddAccountResponse.Parser, new[]{ "Ti", "Error", "Update" }, new[]{ "StatusOneof" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.AddAccountUpdate), global::SyleLia.RPC.Helper.AddAccountUpdate.Parser, new[]{ "Status" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.AddAccountError), global::SyleLia.RPC.Helper.AddAccountError.Parser, new[]{ "Reason" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UIActionResponse), global::SyleLia.RPC.Helper.UIActionResponse.Parser, new[]{ "AdcReq", "UamReq", "ShowARPendingReq", "ConfirmWithWarningReq", "Id" }, new[]{ "OneofAction" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.ADCredentialRequest), global::SyleLia.RPC.Helper.ADCredentialRequest.Parser, new[]{ "AdIdentities" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UAMCondition), global::SyleLia.RPC.Helper.UAMCondition.Parser, new[]{ "ConditionType", "ConditionDescription", "ConditionIsMet" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UserAccessMethod), global::SyleLia.RPC.Helper.UserAccessMethod.Parser, new[]{ "ShortText", "Conditions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UserAccessMethodRequest), global::SyleLia.RPC.Helper.UserAccessMethodRequest.Parser, new[]{ "UserAccessMethods", "ServerName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.ConfirmWithWarningRequest), global::SyleLia.RPC.Helper.ConfirmWithWarningRequest.Parser, new[]{ "Message" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.ShowAccessRequestPendingRequest), global::SyleLia.RPC.Helper.ShowAccessRequestPendingRequest.Parser, new[]{ "AccessRequestID", "ServerName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UIActionRequest), global::SyleLia.RPC.Helper.UIActionRequest.Parser, new[]{ "AdcResp", "Start", "UamResp", "ConfirmWithWarningResp", "Id" }, new[]{ "OneofAction" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.Start), global::SyleLia.RPC.Helper.Start.Parser, new[]{ "UserAgent", "ApiVersion" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.ADCredentialResponse), global::SyleLia.RPC.Helper.ADCredentialResponse.Parser, new[]{ "AdIdentity", "Password" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.UserAccessMethodResponse), global::SyleLia.RPC.Helper.UserAccessMethodResponse.Parser, new[]{ "Cancelled", "SelectedIndex" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Helper.ConfirmWithWarningResponse), global::SyleLia.RPC.Helper.ConfirmWithWarningResponse.Parser, new[]{ "ActionText" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
