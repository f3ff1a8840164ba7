#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SyleLia.RPC.Helper {

  #region Messages
  public sealed partial class GetAccountsRequest : global::SyleLia.RPC.DescriptorMessage<GetAccountsRequest> {
    /// <summary>
    /// Request messages such as this one carry no fields, so the type alone identifies the call.
    /// Descriptor indexes in this namespace run from 0 to 40 without gaps, in the same order the
    /// classes are declared here.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[0]; } }
  }

  public sealed partial class GetAccountsResponse : global::SyleLia.RPC.DescriptorMessage<GetAccountsResponse> {
    /// <summary>
    /// If a message is inserted or reordered, the positional index in each Descriptor getter after
    /// it has to shift as well; otherwise a type reports another message's descriptor.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[1]; } }
    /// <summary>
    /// The collection is getter-only and built at construction, so it is never null; callers add,
    /// remove or clear Account items on this instance rather than assigning a new list.
    /// </summary>
    public pbc::RepeatedField<Account> Accounts { get; } = new pbc::RepeatedField<Account>();
  }

  public sealed partial class Account : global::SyleLia.RPC.DescriptorMessage<Account> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[2]; } }
    /// <summary>
    /// String fields in these messages start as the empty string, so an unset field reads as "" and
    /// not null.
    /// </summary>
    public string Id { get; set; } = "";
    public string HumanName { get; set; } = "";
    /// <summary>
    /// When never set, Status reads as AsUnknown, the zero member of AccountStatus.
    /// </summary>
    public AccountStatus Status { get; set; }
    /// <summary>
    /// When never set, InstanceType reads as ItPublicSaas, the zero member of InstanceType.
    /// </summary>
    public InstanceType InstanceType { get; set; }
    public string InstanceUrl { get; set; } = "";
    public string Username { get; set; } = "";
    public string Teamname { get; set; } = "";
    public bool IsDefault { get; set; }
  }

  public sealed partial class GetTasksRequest : global::SyleLia.RPC.DescriptorMessage<GetTasksRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[3]; } }
  }

  public sealed partial class GetTasksResponse : global::SyleLia.RPC.DescriptorMessage<GetTasksResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[4]; } }
    /// <summary>
    /// Like Accounts, this is a read-only collection filled in place.
    /// </summary>
    public pbc::RepeatedField<Task> Tasks { get; } = new pbc::RepeatedField<Task>();
  }

  public sealed partial class Task : global::SyleLia.RPC.DescriptorMessage<Task> {
    /// <summary>
    /// This Task is the message type of this namespace, not System.Threading.Tasks.Task; code that
    /// also uses the threading type must qualify one of the two names.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[5]; } }
    public string Id { get; set; } = "";
    /// <summary>
    /// An unset TaskType reads as TtOther.
    /// </summary>
    public TaskType TaskType { get; set; }
    /// <summary>
    /// TsError is the zero member of TaskStatus, so a Task whose Status was never written reads as
    /// TsError.
    /// </summary>
    public TaskStatus Status { get; set; }
    public string AccountId { get; set; } = "";
    public string Title { get; set; } = "";
    public string Action { get; set; } = "";
  }

  public sealed partial class CancelTaskRequest : global::SyleLia.RPC.DescriptorMessage<CancelTaskRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[6]; } }
    public string Id { get; set; } = "";
  }

  public sealed partial class CancelTaskResponse : global::SyleLia.RPC.DescriptorMessage<CancelTaskResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[7]; } }
  }

  public sealed partial class WatchRequest : global::SyleLia.RPC.DescriptorMessage<WatchRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[8]; } }
  }

  public sealed partial class WatchEvent : global::SyleLia.RPC.DescriptorMessage<WatchEvent> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[9]; } }
    /// <summary>
    /// EventType defaults to WetModalError, the zero member; the other event types sit at 100, 200,
    /// 300 and 301.
    /// </summary>
    public WatchEventType EventType { get; set; }
    /// <summary>
    /// Payload is a Google.Protobuf Any holding a type URL and packed bytes, so a reader checks the
    /// packed type with Is before calling Unpack&lt;T&gt;. It has no initializer, unlike the string
    /// fields, so it is null until assigned.
    /// </summary>
    public global::Google.Protobuf.WellKnownTypes.Any Payload { get; set; }
  }

  public sealed partial class ModalErrorPayload : global::SyleLia.RPC.DescriptorMessage<ModalErrorPayload> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[10]; } }
    /// <summary>
    /// An unset ErrorType reads as MetError, the zero member of ModalErrorType.
    /// </summary>
    public ModalErrorType ErrorType { get; set; }
    public string Title { get; set; } = "";
    public string Body { get; set; } = "";
    public string ErrorDetail { get; set; } = "";
  }

  public sealed partial class OpenBrowserPayload : global::SyleLia.RPC.DescriptorMessage<OpenBrowserPayload> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[11]; } }
    public string URL { get; set; } = "";
  }

  public sealed partial class OpenTerminalPayload : global::SyleLia.RPC.DescriptorMessage<OpenTerminalPayload> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[12]; } }
    /// <summary>
    /// An unset App reads as TaNoPreference.
    /// </summary>
    public TerminalApp App { get; set; }
    public string Command { get; set; } = "";
  }

  public sealed partial class OpenDashboardRequest : global::SyleLia.RPC.DescriptorMessage<OpenDashboardRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[13]; } }
    /// <summary>
    /// OpenDashboardRequest carries a single AccountId string, and OpenDashboardResponse has no
    /// fields.
    /// </summary>
    public string AccountId { get; set; } = "";
  }

  public sealed partial class OpenDashboardResponse : global::SyleLia.RPC.DescriptorMessage<OpenDashboardResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[14]; } }
  }

  public sealed partial class HandleURLRequest : global::SyleLia.RPC.DescriptorMessage<HandleURLRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[15]; } }
    /// <summary>
    /// HandleURLRequest holds a single URL string; this property is spelled URL, while
    /// AddAccountRequest spells its string Url.
    /// </summary>
    public string URL { get; set; } = "";
  }

  public sealed partial class HandleURLResponse : global::SyleLia.RPC.DescriptorMessage<HandleURLResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[16]; } }
  }

  public sealed partial class LoginRequest : global::SyleLia.RPC.DescriptorMessage<LoginRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[17]; } }
    /// <summary>
    /// LoginRequest, LogoutRequest, UseAccountRequest and RemoveAccountRequest each carry only an
    /// Id string, and each of their responses has no fields.
    /// </summary>
    public string Id { get; set; } = "";
  }

  public sealed partial class LoginResponse : global::SyleLia.RPC.DescriptorMessage<LoginResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[18]; } }
  }

  public sealed partial class LogoutRequest : global::SyleLia.RPC.DescriptorMessage<LogoutRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[19]; } }
    public string Id { get; set; } = "";
  }

  public sealed partial class LogoutResponse : global::SyleLia.RPC.DescriptorMessage<LogoutResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[20]; } }
  }

  public sealed partial class UseAccountRequest : global::SyleLia.RPC.DescriptorMessage<UseAccountRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[21]; } }
    public string Id { get; set; } = "";
  }

  public sealed partial class UseAccountResponse : global::SyleLia.RPC.DescriptorMessage<UseAccountResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[22]; } }
  }

  public sealed partial class RemoveAccountRequest : global::SyleLia.RPC.DescriptorMessage<RemoveAccountRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[23]; } }
    public string Id { get; set; } = "";
  }

  public sealed partial class RemoveAccountResponse : global::SyleLia.RPC.DescriptorMessage<RemoveAccountResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[24]; } }
  }

  public sealed partial class AddAccountRequest : global::SyleLia.RPC.DescriptorMessage<AddAccountRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[25]; } }
    /// <summary>
    /// AddAccountRequest carries two strings, Url and TeamHint, both empty until set.
    /// </summary>
    public string Url { get; set; } = "";
    public string TeamHint { get; set; } = "";
  }

  public sealed partial class AddAccountResponse : global::SyleLia.RPC.DescriptorMessage<AddAccountResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[26]; } }
    /// <summary>
    /// Ti, Error and Update share one oneof slot. Each getter passes its case number to GetOneof
    /// and each setter passes it to SetOneof, and those numbers 1, 2 and 3 equal the matching
    /// members of StatusOneofOneofCase.
    /// </summary>
    public Task Ti { get { return GetOneof<Task>(1); } set { SetOneof(1, value); } }
    public AddAccountError Error { get { return GetOneof<AddAccountError>(2); } set { SetOneof(2, value); } }
    public AddAccountUpdate Update { get { return GetOneof<AddAccountUpdate>(3); } set { SetOneof(3, value); } }
    /// <summary>
    /// None = 0 stands for no member set, and ClearStatusOneof passes 0 with null to return to it.
    /// </summary>
    public enum StatusOneofOneofCase { None = 0, Ti = 1, Error = 2, Update = 3 }
    /// <summary>
    /// The direct cast relies on OneofCase using the same numbers as the GetOneof and SetOneof
    /// calls above, so renumbering one side without the other mislabels the case.
    /// </summary>
    public StatusOneofOneofCase StatusOneofCase { get { return (StatusOneofOneofCase)OneofCase; } }
    public void ClearStatusOneof() { SetOneof(0, null); }
  }

  public sealed partial class AddAccountUpdate : global::SyleLia.RPC.DescriptorMessage<AddAccountUpdate> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[27]; } }
    /// <summary>
    /// Status defaults to AaGatherDeviceInfo; the AddAccountStatus members run from 0 to 4, ending
    /// at AaCompleted.
    /// </summary>
    public AddAccountStatus Status { get; set; }
  }

  public sealed partial class AddAccountError : global::SyleLia.RPC.DescriptorMessage<AddAccountError> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[28]; } }
    public string Reason { get; set; } = "";
  }

  public sealed partial class UIActionResponse : global::SyleLia.RPC.DescriptorMessage<UIActionResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[29]; } }
    /// <summary>
    /// Four request messages share the oneof slot under case numbers 1 to 4, matching
    /// OneofActionOneofCase member for member, with 0 meaning none set.
    /// </summary>
    public ADCredentialRequest AdcReq { get { return GetOneof<ADCredentialRequest>(1); } set { SetOneof(1, value); } }
    public UserAccessMethodRequest UamReq { get { return GetOneof<UserAccessMethodRequest>(2); } set { SetOneof(2, value); } }
    public ShowAccessRequestPendingRequest ShowARPendingReq { get { return GetOneof<ShowAccessRequestPendingRequest>(3); } set { SetOneof(3, value); } }
    public ConfirmWithWarningRequest ConfirmWithWarningReq { get { return GetOneof<ConfirmWithWarningRequest>(4); } set { SetOneof(4, value); } }
    public enum OneofActionOneofCase { None = 0, AdcReq = 1, UamReq = 2, ShowARPendingReq = 3, ConfirmWithWarningReq = 4 }
    public OneofActionOneofCase OneofActionCase { get { return (OneofActionOneofCase)OneofCase; } }
    public void ClearOneofAction() { SetOneof(0, null); }
    /// <summary>
    /// Id is declared apart from the oneof members and is read and written through its own
    /// property, not through GetOneof or SetOneof.
    /// </summary>
    public long Id { get; set; }
  }

  public sealed partial class ADCredentialRequest : global::SyleLia.RPC.DescriptorMessage<ADCredentialRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[30]; } }
    /// <summary>
    /// AdIdentities is a read-only list of strings, filled in place and never null.
    /// </summary>
    public pbc::RepeatedField<string> AdIdentities { get; } = new pbc::RepeatedField<string>();
  }

  public sealed partial class UAMCondition : global::SyleLia.RPC.DescriptorMessage<UAMCondition> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[31]; } }
    public string ConditionType { get; set; } = "";
    public string ConditionDescription { get; set; } = "";
    /// <summary>
    /// ConditionIsMet reads as false when unset.
    /// </summary>
    public bool ConditionIsMet { get; set; }
  }

  public sealed partial class UserAccessMethod : global::SyleLia.RPC.DescriptorMessage<UserAccessMethod> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[32]; } }
    public string ShortText { get; set; } = "";
    /// <summary>
    /// Each UserAccessMethod nests its own read-only list of UAMCondition messages.
    /// </summary>
    public pbc::RepeatedField<UAMCondition> Conditions { get; } = new pbc::RepeatedField<UAMCondition>();
  }

  public sealed partial class UserAccessMethodRequest : global::SyleLia.RPC.DescriptorMessage<UserAccessMethodRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[33]; } }
    public pbc::RepeatedField<UserAccessMethod> UserAccessMethods { get; } = new pbc::RepeatedField<UserAccessMethod>();
    /// <summary>
    /// ServerName sits beside the UserAccessMethods list and starts empty.
    /// </summary>
    public string ServerName { get; set; } = "";
  }

  public sealed partial class ConfirmWithWarningRequest : global::SyleLia.RPC.DescriptorMessage<ConfirmWithWarningRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[34]; } }
    public string Message { get; set; } = "";
  }

  public sealed partial class ShowAccessRequestPendingRequest : global::SyleLia.RPC.DescriptorMessage<ShowAccessRequestPendingRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[35]; } }
    /// <summary>
    /// ShowAccessRequestPendingRequest carries a ServerName string as well, next to
    /// AccessRequestID.
    /// </summary>
    public string AccessRequestID { get; set; } = "";
    public string ServerName { get; set; } = "";
  }

  public sealed partial class UIActionRequest : global::SyleLia.RPC.DescriptorMessage<UIActionRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[36]; } }
    /// <summary>
    /// This uses the same oneof pattern as UIActionResponse, with case numbers AdcResp 1, Start 2,
    /// UamResp 3 and ConfirmWithWarningResp 4. Both classes name their case enum
    /// OneofActionOneofCase, but the enums are nested in different classes and so are distinct
    /// types that cannot be compared directly.
    /// </summary>
    public ADCredentialResponse AdcResp { get { return GetOneof<ADCredentialResponse>(1); } set { SetOneof(1, value); } }
    public Start Start { get { return GetOneof<Start>(2); } set { SetOneof(2, value); } }
    public UserAccessMethodResponse UamResp { get { return GetOneof<UserAccessMethodResponse>(3); } set { SetOneof(3, value); } }
    public ConfirmWithWarningResponse ConfirmWithWarningResp { get { return GetOneof<ConfirmWithWarningResponse>(4); } set { SetOneof(4, value); } }
    public enum OneofActionOneofCase { None = 0, AdcResp = 1, Start = 2, UamResp = 3, ConfirmWithWarningResp = 4 }
    public OneofActionOneofCase OneofActionCase { get { return (OneofActionOneofCase)OneofCase; } }
    public void ClearOneofAction() { SetOneof(0, null); }
    public long Id { get; set; }
  }

  public sealed partial class Start : global::SyleLia.RPC.DescriptorMessage<Start> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[37]; } }
    public string UserAgent { get; set; } = "";
    /// <summary>
    /// ApiVersion reads as 0 when unset.
    /// </summary>
    public int ApiVersion { get; set; }
  }

  public sealed partial class ADCredentialResponse : global::SyleLia.RPC.DescriptorMessage<ADCredentialResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[38]; } }
    public string AdIdentity { get; set; } = "";
    public string Password { get; set; } = "";
  }

  public sealed partial class UserAccessMethodResponse : global::SyleLia.RPC.DescriptorMessage<UserAccessMethodResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[39]; } }
    public bool Cancelled { get; set; }
    /// <summary>
    /// Cancelled and SelectedIndex are separate fields; when unset, they read as false and 0.
    /// </summary>
    public int SelectedIndex { get; set; }
  }

  public sealed partial class ConfirmWithWarningResponse : global::SyleLia.RPC.DescriptorMessage<ConfirmWithWarningResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.MessageTypes[40]; } }
    public string ActionText { get; set; } = "";
  }

  #region Enums
  /// <summary>Holder for enum AccountStatus.</summary>
  public enum AccountStatus {
    /// <summary>
    /// OriginalName records the schema spelling of each member, which Google.Protobuf reflection
    /// and JSON formatting use in place of the C# member name.
    /// </summary>
    [pbr::OriginalName("AS_UNKNOWN")] AsUnknown = 0,
    [pbr::OriginalName("AS_ACTIVE")] AsActive = 1,
    [pbr::OriginalName("AS_LOGGING_IN")] AsLoggingIn = 2,
  }

  /// <summary>Holder for enum AddAccountStatus.</summary>
  public enum AddAccountStatus {
    /// <summary>
    /// AaGatherDeviceInfo is the zero member, so an AddAccountUpdate with Status never written
    /// reports it.
    /// </summary>
    [pbr::OriginalName("AA_GATHER_DEVICE_INFO")] AaGatherDeviceInfo = 0,
    [pbr::OriginalName("AA_CONTACT_PLATFORM")] AaContactPlatform = 1,
    [pbr::OriginalName("AA_BROWSER_WAIT")] AaBrowserWait = 2,
    [pbr::OriginalName("AA_SAVING")] AaSaving = 3,
    [pbr::OriginalName("AA_COMPLETED")] AaCompleted = 4,
  }

  /// <summary>Holder for enum InstanceType.</summary>
  public enum InstanceType {
    [pbr::OriginalName("IT_PUBLIC_SAAS")] ItPublicSaas = 0,
    [pbr::OriginalName("IT_PRIVATE")] ItPrivate = 1,
  }

  /// <summary>Holder for enum ModalErrorType.</summary>
  public enum ModalErrorType {
    [pbr::OriginalName("MET_ERROR")] MetError = 0,
    [pbr::OriginalName("MET_WARNING")] MetWarning = 1,
  }

  /// <summary>Holder for enum TaskStatus.</summary>
  public enum TaskStatus {
    /// <summary>
    /// TsError is the zero member, so it is also the value of any TaskStatus field that was never
    /// written.
    /// </summary>
    [pbr::OriginalName("TS_ERROR")] TsError = 0,
    [pbr::OriginalName("TS_WORKING")] TsWorking = 1,
    [pbr::OriginalName("TS_COMPLETE")] TsComplete = 2,
  }

  /// <summary>Holder for enum TaskType.</summary>
  public enum TaskType {
    [pbr::OriginalName("TT_OTHER")] TtOther = 0,
    [pbr::OriginalName("TT_HANDLE_URL")] TtHandleUrl = 1,
    [pbr::OriginalName("TT_LOGIN")] TtLogin = 2,
    [pbr::OriginalName("TT_ADD_ACCOUNT")] TtAddAccount = 3,
  }

  /// <summary>Holder for enum TerminalApp.</summary>
  public enum TerminalApp {
    /// <summary>
    /// Members are grouped by hundreds: 100s for the Mac apps, 200s for the Windows shells and 300s
    /// for the Unix terminals, with 0 for no preference.
    /// </summary>
    [pbr::OriginalName("TA_NO_PREFERENCE")] TaNoPreference = 0,
    [pbr::OriginalName("TA_MAC_ITERM_APP")] TaMacItermApp = 100,
    [pbr::OriginalName("TA_MAC_TERMINAL_APP")] TaMacTerminalApp = 101,
    [pbr::OriginalName("TA_WINDOWS_POWERSHELL")] TaWindowsPowershell = 200,
    [pbr::OriginalName("TA_WINDOWS_CMD")] TaWindowsCmd = 201,
    [pbr::OriginalName("TA_UNIX_GNOME_TERMINAL")] TaUnixGnomeTerminal = 300,
    [pbr::OriginalName("TA_UNIX_XTERM_EMULATOR")] TaUnixXtermEmulator = 301,
    [pbr::OriginalName("TA_UNIX_KONSOLE")] TaUnixKonsole = 302,
  }

  /// <summary>Holder for enum WatchEventType.</summary>
  public enum WatchEventType {
    /// <summary>
    /// WetModalError is 0 and therefore the default; the other event types are grouped by hundreds,
    /// with the two open actions at 300 and 301.
    /// </summary>
    [pbr::OriginalName("WET_MODAL_ERROR")] WetModalError = 0,
    [pbr::OriginalName("WET_ACCOUNTS_UPDATE")] WetAccountsUpdate = 100,
    [pbr::OriginalName("WET_TASKS_UPDATE")] WetTasksUpdate = 200,
    [pbr::OriginalName("WET_OPEN_BROWSER")] WetOpenBrowser = 300,
    [pbr::OriginalName("WET_OPEN_TERMINAL")] WetOpenTerminal = 301,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
