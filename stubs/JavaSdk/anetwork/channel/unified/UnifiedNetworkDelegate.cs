// Stand-in for the Java class anetwork.channel.unified.UnifiedNetworkDelegate, the network
// library's request entry. It is a whole network stack (sessions, strategies, sending requests
// to servers), which has no stand-in here: each send ends at once. syncSend answers a response
// whose status code is ERROR_REQUEST_FAIL; asyncSend and getConnection give no future and no
// connection.
using Java.Interop;

namespace anetwork.channel.unified
{
    [JavaClass ("anetwork/channel/unified/UnifiedNetworkDelegate")]
    sealed class UnifiedNetworkDelegate : JavaInstance
    {
        const int ERROR_REQUEST_FAIL = -201;

        [JavaMethod ("<init>", "(Landroid/content/Context;)V")]
        public void Init (JavaInstance context) { }

        [JavaMethod ("syncSend", "(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/NetworkResponse;")]
        public JavaInstance SyncSend (JavaInstance request)
        {
            var response = JavaRuntime.NewObject ("anetwork/channel/aidl/NetworkResponse");
            response.WriteField ("statusCode", ERROR_REQUEST_FAIL);
            return response;
        }

        [JavaMethod ("asyncSend", "(Lanetwork/channel/aidl/ParcelableRequest;Lanetwork/channel/aidl/ParcelableNetworkListener;)Lanetwork/channel/aidl/ParcelableFuture;")]
        public JavaInstance AsyncSend (JavaInstance request, JavaInstance listener) => null;

        [JavaMethod ("getConnection", "(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/Connection;")]
        public JavaInstance GetConnection (JavaInstance request) => null;
    }
}
