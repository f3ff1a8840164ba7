/*
 * Defines the message and enum types for the update RPC: a watch request and event, a
 * latest-version query and its reply, and a prepare request whose events carry a progress state
 * and an installer path. Each Descriptor fetches its entry by position from
 * UpdateReflection.Descriptor.MessageTypes, with indexes 0 to 5 in declaration order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SyleLia.RPC.Update {

  #region Messages
  public sealed partial class WatchRequest : global::SyleLia.RPC.DescriptorMessage<WatchRequest> {
    /// <summary>
    /// WatchRequest, WatchEvent and WatchEventType also exist in SyleLia.RPC.Helper, so code that
    /// imports both namespaces has to qualify these names.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Update.UpdateReflection.Descriptor.MessageTypes[0]; } }
  }

  public sealed partial class WatchEvent : global::SyleLia.RPC.DescriptorMessage<WatchEvent> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Update.UpdateReflection.Descriptor.MessageTypes[1]; } }
    /// <summary>
    /// UpdateAvailable is the only member of this enum and is also zero, so every WatchEvent reads
    /// as UpdateAvailable, even one whose EventType was never set.
    /// </summary>
    public WatchEventType EventType { get; set; }
  }

  public sealed partial class LatestVersionRequest : global::SyleLia.RPC.DescriptorMessage<LatestVersionRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Update.UpdateReflection.Descriptor.MessageTypes[2]; } }
  }

  public sealed partial class LatestVersionResponse : global::SyleLia.RPC.DescriptorMessage<LatestVersionResponse> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Update.UpdateReflection.Descriptor.MessageTypes[3]; } }
    /// <summary>
    /// When unset, ShouldUpgrade reads as false, and Version and ReleaseNotes read as the empty
    /// string.
    /// </summary>
    public bool ShouldUpgrade { get; set; }
    public string Version { get; set; } = "";
    public string ReleaseNotes { get; set; } = "";
  }

  public sealed partial class PrepareRequest : global::SyleLia.RPC.DescriptorMessage<PrepareRequest> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Update.UpdateReflection.Descriptor.MessageTypes[4]; } }
    public string Version { get; set; } = "";
  }

  public sealed partial class PrepareEvent : global::SyleLia.RPC.DescriptorMessage<PrepareEvent> {
    public static pbr::MessageDescriptor Descriptor { get { return global::SyleLia.RPC.Update.UpdateReflection.Descriptor.MessageTypes[5]; } }
    /// <summary>
    /// EventType defaults to Done, the zero member, so an unset event reads as Done rather than
    /// Downloading or Verifying.
    /// </summary>
    public PrepareEventType EventType { get; set; }
    public string InstallerPath { get; set; } = "";
  }

  #region Enums
  /// <summary>Holder for enum WatchEventType.</summary>
  public enum WatchEventType {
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
