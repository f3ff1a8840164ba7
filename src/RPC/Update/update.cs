#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SyleLia.RPC.Update {

  #region Messages

  #region Enums
  /// <summary>Holder for enum WatchEventType.</summary>
  public enum WatchEventType {
    /// <summary>
    /// Separate from the helper's WatchEventType of the same name. Its only value is zero, so every
    /// event reads as this type.
    /// </summary>
    [pbr::OriginalName("UPDATE_AVAILABLE")] UpdateAvailable = 0,
  }

  /// <summary>Holder for enum PrepareEventType.</summary>
  public enum PrepareEventType {
    [pbr::OriginalName("DONE")] Done = 0,
    [pbr::OriginalName("DOWNLOADING")] Downloading = 1,
    [pbr::OriginalName("VERIFYING")] Verifying = 2,
  }

  #endregion

  #endregion

}

#endregion Designer generated code
