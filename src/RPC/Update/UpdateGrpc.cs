/*
 * Describes the update.Update gRPC service and its client, built the same way as the helper
 * service. Each Method carries the DescriptorMessage marshallers of its request and response, and
 * each client method passes CallOptions to the CallInvoker. Watch streams WatchEvent messages,
 * LatestVersionAsync asks once for the newest version, and Prepare streams PrepareEvent messages.
 * DownloadVersion reads the Prepare stream until its Done event.
 */
#pragma warning disable 0414, 1591, 8981, 0612
#region Designer generated code

using grpc = global::Grpc.Core;

namespace SyleLia.RPC.Update {
  public static partial class Update
  {
    /// <summary>
    /// Call paths are /update.Update/ followed by the method name.
    /// </summary>
    static readonly string __ServiceName = "update.Update";

    /// <summary>
    /// Server streaming: one WatchRequest, then WatchEvent messages for as long as the stream stays
    /// open.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Update.WatchRequest, global::SyleLia.RPC.Update.WatchEvent> __Method_Watch = new grpc::Method<global::SyleLia.RPC.Update.WatchRequest, global::SyleLia.RPC.Update.WatchEvent>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Watch",
        global::SyleLia.RPC.Update.WatchRequest.Marshaller,
        global::SyleLia.RPC.Update.WatchEvent.Marshaller);

    /// <summary>
    /// Unary: the response carries ShouldUpgrade, Version and ReleaseNotes.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Update.LatestVersionRequest, global::SyleLia.RPC.Update.LatestVersionResponse> __Method_LatestVersion = new grpc::Method<global::SyleLia.RPC.Update.LatestVersionRequest, global::SyleLia.RPC.Update.LatestVersionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "LatestVersion",
        global::SyleLia.RPC.Update.LatestVersionRequest.Marshaller,
        global::SyleLia.RPC.Update.LatestVersionResponse.Marshaller);

    /// <summary>
    /// Server streaming: each PrepareEvent has an EventType, and DownloadVersion reads
    /// InstallerPath from the Done event.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Update.PrepareRequest, global::SyleLia.RPC.Update.PrepareEvent> __Method_Prepare = new grpc::Method<global::SyleLia.RPC.Update.PrepareRequest, global::SyleLia.RPC.Update.PrepareEvent>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Prepare",
        global::SyleLia.RPC.Update.PrepareRequest.Marshaller,
        global::SyleLia.RPC.Update.PrepareEvent.Marshaller);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // The first service of the update.proto descriptor built in UpdateReflection.
      get { return global::SyleLia.RPC.Update.UpdateReflection.Descriptor.Services[0]; }
    }

    /// <summary>Client for Update</summary>
    public partial class UpdateClient : grpc::ClientBase<UpdateClient>
    {
      public UpdateClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public UpdateClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected UpdateClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual grpc::AsyncServerStreamingCall<global::SyleLia.RPC.Update.WatchEvent> Watch(global::SyleLia.RPC.Update.WatchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_Watch, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      /// <summary>
      /// The returned call can be awaited for the response.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::SyleLia.RPC.Update.LatestVersionResponse> LatestVersionAsync(global::SyleLia.RPC.Update.LatestVersionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_LatestVersion, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      /// <summary>
      /// Disposing the returned call cancels the stream, which is how DownloadVersion ends it once
      /// Done arrives.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::SyleLia.RPC.Update.PrepareEvent> Prepare(global::SyleLia.RPC.Update.PrepareRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_Prepare, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      protected override UpdateClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Keeps the derived copy an UpdateClient.
        return new UpdateClient(configuration);
      }
    }
  }
}
#endregion
