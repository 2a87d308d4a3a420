/*
 * Exposes the Java interface anet/channel/security/ISecurity to .NET through the Android binding
 * runtime. Its two constant strings sit on an abstract Security class registered to the same Java
 * name, while the ISecurity interface itself declares no members. When Java hands back an object
 * typed only as this interface, ISecurityInvoker wraps its handle, and all of the invoker's JNI
 * lookups go through one static member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Security
{
    /// <summary>
    /// The internal constructor stops subclassing outside this assembly. The type only holds
    /// constants.
    /// </summary>
    [Register("anet/channel/security/ISecurity", DoNotGenerateAcw = true)]
    public abstract class Security : Java.Lang.Object
    {
        [Register("CIPHER_ALGORITHM_AES128")]
        public const string CipherAlgorithmAes128 = "ASE128";

        [Register("SIGN_ALGORITHM_HMAC_SHA1")]
        public const string SignAlgorithmHmacSha1 = "HMAC_SHA1";

        internal Security()
        {
        }
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='anet.channel.security']/interface[@name='ISecurity']"
    [Register ("anet/channel/security/ISecurity", "", "Anet.Channel.Security.ISecurityInvoker")]
    public partial interface ISecurity : IJavaObject, IJavaPeerable {
    }

    [global::Android.Runtime.Register ("anet/channel/security/ISecurity", DoNotGenerateAcw=true)]
    internal partial class ISecurityInvoker : global::Java.Lang.Object, ISecurity {
        /// <summary>
        /// Built once for the type; JniPeerMembers, ThresholdClass and ThresholdType all read it,
        /// so the Java class name and the invoker type always stay paired.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/security/ISecurity", typeof (ISecurityInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
        /// of the handle or only borrows it.
        /// </summary>
        public ISecurityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
    }
}
