/*
 * Builds the file descriptor of update.proto once, in the static constructor, and binds its enums
 * and messages to the CLR types of this namespace. Update.Descriptor takes its service from this
 * descriptor. The field accessors created from it are what DescriptorMessage uses to get and set
 * message properties.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SyleLia.RPC.Update {

  /// <summary>Holder for reflection information generated from update.proto</summary>
  public static partial class UpdateReflection {

    #region Descriptor
    /// <summary>File descriptor for update.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set in the static constructor, which the runtime runs before any read of Descriptor, so
    /// readers never see null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static UpdateReflection() {
      // The concatenated base64 text decodes into the serialized descriptor. Malformed text throws
      // FormatException, which surfaces as a TypeInitializationException on the first use of this
      // class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgx1cGRhdGUucHJvdG8SBnVwZGF0ZSIOCgxXYXRjaFJlcXVlc3QiQwoKV2F0",
            "Y2hFdmVudBI1CgpldmVudF90eXBlGAEgASgOMhYudXBkYXRlLldhdGNoRXZl",
            "bnRUeXBlUglldmVudFR5cGUiFgoUTGF0ZXN0VmVyc2lvblJlcXVlc3QifQoV",
            "TGF0ZXN0VmVyc2lvblJlc3BvbnNlEiUKDnNob3VsZF91cGdyYWRlGAEgASgI",
            "Ug1zaG91bGRVcGdyYWRlEhgKB3ZlcnNpb24YAiABKAlSB3ZlcnNpb24SIwoN",
            "cmVsZWFzZV9ub3RlcxgDIAEoCVIMcmVsZWFzZU5vdGVzIioKDlByZXBhcmVS",
            "ZXF1ZXN0EhgKB3ZlcnNpb24YASABKAlSB3ZlcnNpb24ibgoMUHJlcGFyZUV2",
            "ZW50EjcKCmV2ZW50X3R5cGUYASABKA4yGC51cGRhdGUuUHJlcGFyZUV2ZW50",
            "VHlwZVIJZXZlbnRUeXBlEiUKDmluc3RhbGxlcl9wYXRoGAIgASgJUg1pbnN0",
            "YWxsZXJQYXRoKiYKDldhdGNoRXZlbnRUeXBlEhQKEFVQREFURV9BVkFJTEFC",
            "TEUQACo8ChBQcmVwYXJlRXZlbnRUeXBlEggKBERPTkUQABIPCgtET1dOTE9B",
            "RElORxABEg0KCVZFUklGWUlORxACMsYBCgZVcGRhdGUSMwoFV2F0Y2gSFC51",
            "cGRhdGUuV2F0Y2hSZXF1ZXN0GhIudXBkYXRlLldhdGNoRXZlbnQwARJMCg1M",
            "YXRlc3RWZXJzaW9uEhwudXBkYXRlLkxhdGVzdFZlcnNpb25SZXF1ZXN0Gh0u",
            "dXBkYXRlLkxhdGVzdFZlcnNpb25SZXNwb25zZRI5CgdQcmVwYXJlEhYudXBk",
            "YXRlLlByZXBhcmVSZXF1ZXN0GhQudXBkYXRlLlByZXBhcmVFdmVudDABQhWq",
            "AhJTeWxlTGlhLlJQQy5VcGRhdGViBnByb3RvMw=="));
      // No dependencies are passed, so the file imports no other proto files. The type info lists
      // WatchEventType and PrepareEventType first, then one entry per message in the file's order,
      // each with its Parser and the property name of every field in field order. Google.Protobuf
      // finds the properties by these names, so renaming a property or a proto field means
      // changing both together. The null oneof arrays mean none of these messages has a oneof.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SyleLia.RPC.Update.WatchEventType), typeof(global::SyleLia.RPC.Update.PrepareEventType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Update.WatchRequest), global::SyleLia.RPC.Update.WatchRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Update.WatchEvent), global::SyleLia.RPC.Update.WatchEvent.Parser, new[]{ "EventType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Update.LatestVersionRequest), global::SyleLia.RPC.Update.LatestVersionRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Update.LatestVersionResponse), global::SyleLia.RPC.Update.LatestVersionResponse.Parser, new[]{ "ShouldUpgrade", "Version", "ReleaseNotes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Update.PrepareRequest), global::SyleLia.RPC.Update.PrepareRequest.Parser, new[]{ "Version" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SyleLia.RPC.Update.PrepareEvent), global::SyleLia.RPC.Update.PrepareEvent.Parser, new[]{ "EventType", "InstallerPath" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
