/*
 * Describes the helper.Agent gRPC service and a client for it. Each static Method pairs the
 * service name and a method name with the request and response Marshaller from DescriptorMessage,
 * so every call encodes and decodes through that class. The client methods wrap headers, deadline
 * and cancellation token in CallOptions and hand the matching Method to the CallInvoker.
 * GetAccounts blocks, OpenDashboardAsync and HandleURLAsync return awaitable calls, Watch streams
 * events back, and UIActions streams in both directions.
 */
#pragma warning disable 0414, 1591, 8981, 0612
#region Designer generated code

using grpc = global::Grpc.Core;

namespace SyleLia.RPC.Helper {
  public static partial class Agent
  {
    /// <summary>
    /// Joined with each method name into the call path, such as /helper.Agent/GetAccounts, which
    /// the server must match exactly.
    /// </summary>
    static readonly string __ServiceName = "helper.Agent";

    /// <summary>
    /// Unary: one request, one response.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Helper.GetAccountsRequest, global::SyleLia.RPC.Helper.GetAccountsResponse> __Method_GetAccounts = new grpc::Method<global::SyleLia.RPC.Helper.GetAccountsRequest, global::SyleLia.RPC.Helper.GetAccountsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAccounts",
        global::SyleLia.RPC.Helper.GetAccountsRequest.Marshaller,
        global::SyleLia.RPC.Helper.GetAccountsResponse.Marshaller);

    /// <summary>
    /// Server streaming: one WatchRequest, then WatchEvent messages until the server ends the
    /// stream or the call is cancelled.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Helper.WatchRequest, global::SyleLia.RPC.Helper.WatchEvent> __Method_Watch = new grpc::Method<global::SyleLia.RPC.Helper.WatchRequest, global::SyleLia.RPC.Helper.WatchEvent>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Watch",
        global::SyleLia.RPC.Helper.WatchRequest.Marshaller,
        global::SyleLia.RPC.Helper.WatchEvent.Marshaller);

    /// <summary>
    /// Unary; the client offers only the async form.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Helper.OpenDashboardRequest, global::SyleLia.RPC.Helper.OpenDashboardResponse> __Method_OpenDashboard = new grpc::Method<global::SyleLia.RPC.Helper.OpenDashboardRequest, global::SyleLia.RPC.Helper.OpenDashboardResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "OpenDashboard",
        global::SyleLia.RPC.Helper.OpenDashboardRequest.Marshaller,
        global::SyleLia.RPC.Helper.OpenDashboardResponse.Marshaller);

    /// <summary>
    /// Unary like OpenDashboard, with its own request and response types.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Helper.HandleURLRequest, global::SyleLia.RPC.Helper.HandleURLResponse> __Method_HandleURL = new grpc::Method<global::SyleLia.RPC.Helper.HandleURLRequest, global::SyleLia.RPC.Helper.HandleURLResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "HandleURL",
        global::SyleLia.RPC.Helper.HandleURLRequest.Marshaller,
        global::SyleLia.RPC.Helper.HandleURLResponse.Marshaller);

    /// <summary>
    /// Duplex streaming: UIActionRequest and UIActionResponse messages flow independently in both
    /// directions over one call.
    /// </summary>
    internal static readonly grpc::Method<global::SyleLia.RPC.Helper.UIActionRequest, global::SyleLia.RPC.Helper.UIActionResponse> __Method_UIActions = new grpc::Method<global::SyleLia.RPC.Helper.UIActionRequest, global::SyleLia.RPC.Helper.UIActionResponse>(
        grpc::MethodType.DuplexStreaming,
        __ServiceName,
        "UIActions",
        global::SyleLia.RPC.Helper.UIActionRequest.Marshaller,
        global::SyleLia.RPC.Helper.UIActionResponse.Marshaller);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // The first service in the HelperReflection file descriptor.
      get { return global::SyleLia.RPC.Helper.HelperReflection.Descriptor.Services[0]; }
    }

    /// <summary>Client for Agent</summary>
    public partial class AgentClient : grpc::ClientBase<AgentClient>
    {
      public AgentClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public AgentClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Used by NewInstance when ClientBase derives a copy of this client, for example through
      /// WithHost.
      /// </summary>
      protected AgentClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::SyleLia.RPC.Helper.GetAccountsResponse GetAccounts(global::SyleLia.RPC.Helper.GetAccountsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Blocks the calling thread until the response arrives; a non-OK status surfaces as an
        // RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_GetAccounts, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncServerStreamingCall<global::SyleLia.RPC.Helper.WatchEvent> Watch(global::SyleLia.RPC.Helper.WatchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Returns at once. Events are read from ResponseStream with MoveNext, and disposing the
        // call cancels it.
        return CallInvoker.AsyncServerStreamingCall(__Method_Watch, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::SyleLia.RPC.Helper.OpenDashboardResponse> OpenDashboardAsync(global::SyleLia.RPC.Helper.OpenDashboardRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The returned call can be awaited for the response.
        return CallInvoker.AsyncUnaryCall(__Method_OpenDashboard, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncUnaryCall<global::SyleLia.RPC.Helper.HandleURLResponse> HandleURLAsync(global::SyleLia.RPC.Helper.HandleURLRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CallInvoker.AsyncUnaryCall(__Method_HandleURL, null, new grpc::CallOptions(headers, deadline, cancellationToken), request);
      }
      public virtual grpc::AsyncDuplexStreamingCall<global::SyleLia.RPC.Helper.UIActionRequest, global::SyleLia.RPC.Helper.UIActionResponse> UIActions(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Takes no request. The caller writes UIActionRequest messages to RequestStream, completes
        // it when done, and reads answers from ResponseStream.
        return CallInvoker.AsyncDuplexStreamingCall(__Method_UIActions, null, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      protected override AgentClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Keeps the derived copy an AgentClient.
        return new AgentClient(configuration);
      }
    }
  }
}
#endregion
