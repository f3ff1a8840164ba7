#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SyleLia.RPC.Helper {

  #region Messages

  #region Enums
  /// <summary>Holder for enum AccountStatus.</summary>
  public enum AccountStatus {
    /// <summary>
    /// Zero is the value of an unset field, so a missing status reads as unknown. Peers match on
    /// these numbers, so keep them fixed.
    /// </summary>
    [pbr::OriginalName("AS_UNKNOWN")] AsUnknown = 0,
    [pbr::OriginalName("AS_ACTIVE")] AsActive = 1,
    [pbr::OriginalName("AS_LOGGING_IN")] AsLoggingIn = 2,
  }

  /// <summary>Holder for enum AddAccountStatus.</summary>
  public enum AddAccountStatus {
    /// <summary>
    /// Zero is the first setup step, so a message with no status set reads as still gathering
    /// device info.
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
    /// Zero is TsError, so a task update with no status set reads as failed rather than working.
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
    /// Values are grouped in hundreds by platform: 100s macOS, 200s Windows, 300s Unix. Zero means
    /// no preference and is the unset default.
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
