/*
 * Exposes the Java class registered as anet/channel/util/StringUtils through static methods that
 * forward managed strings, a byte array or an int to Java static methods of the same names and
 * convert the results back to managed strings or booleans. All calls share the _members table and
 * look each Java method up by its "name.signature" key, so an overload is told apart only by its
 * signature text. String arguments become new Java strings that are deleted in a finally block
 * after the call; a byte array is copied into a new Java array and copied back afterwards. Nothing
 * else is shared between calls apart from the binding to the Java class.
 */
using System;
using System.Text;


namespace Anet.Channel.Util
{
    [global::Android.Runtime.Register("anet/channel/util/StringUtils", DoNotGenerateAcw = true)]
    public class StringUtils : global::Java.Lang.Object
    {
        /// <summary>
        /// Binding to the Java class by its JNI name; every method below looks up its Java
        /// counterpart through this instance, so the name and the signature strings must match the
        /// Java class.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("anet/channel/util/StringUtils", typeof(StringUtils));

        /// <summary>
        /// JNI class handle, read through the same peer members as the overrides below.
        /// </summary>
        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Tells the runtime which Java class and managed type mark this exact binding, so it can
        /// tell direct instances apart from managed subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;


        /// <summary>
        /// Called by the runtime to wrap an existing Java instance; transfer decides whether the
        /// wrapper owns the given reference.
        /// </summary>
        protected StringUtils(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }


		// Metadata.xml XPath constructor reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/constructor[@name='StringUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe StringUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When the runtime is already constructing this object on behalf of Java, the handle
			// is set and nothing more is created.
			if (base.Handle != global::System.IntPtr.Zero)
			{
				return;
			}
			// base.GetType() rather than typeof(StringUtils) lets a managed subclass be created as
			// its own Java type.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", base.GetType (), null);
			// Setting the handle before the Java constructor finishes keeps callbacks during
			// construction bound to this wrapper.
			base.SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", (global::Java.Interop.IJavaPeerable)this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='buildKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("buildKey", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string BuildKey (string p0, string p1)
		{
			// Both strings are turned into Java local references before the try block, and both
			// are released in the finally block, so neither leaks if the Java call throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args[1] = new global::Java.Interop.JniArgumentValue (native_p1);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("buildKey.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString turns the returned Java string into a managed string and, with
				// TransferLocalRef, releases the local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// The arguments are released only after the result has been converted, because the
				// conversion above runs inside the try.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='bytesToHexString' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("bytesToHexString", "([B)Ljava/lang/String;", "")]
		public unsafe static string BytesToHexString (byte[] p0)
		{
			// The byte array is copied into a new Java byte[]; for example, a three-byte array
			// becomes a Java array of length 3 holding the same values.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("bytesToHexString.([B)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// A Java array exists only when p0 was not null, so copy-back and release are
				// skipped for a null input.
				if (p0 != null)
				{
					// Copies the Java array's contents back into p0, so any change the Java method
					// made to the array is visible to the caller.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back is done.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='concatString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("concatString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string ConcatString (string p0, string p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args[1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// The two-string and three-string overloads share the Java name concatString and
				// differ only in the signature part of the lookup key.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("concatString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='concatString' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("concatString", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string ConcatString (string p0, string p1, string p2)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			// Three local references are created before the try, and all three are released in the
			// finally block.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args[1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args[2] = new global::Java.Interop.JniArgumentValue (native_p2);
				// The key must match the three-string Java signature; reusing the two-string key
				// with three arguments would call the wrong Java overload.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("concatString.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// All three references are deleted in the same order they were created; none is
				// released before the call returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='isBlank' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isBlank", "(Ljava/lang/String;)Z", "")]
		public unsafe static bool IsBlank (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// A boolean result comes back as a value, so no returned reference has to be
				// released.
				return _members.StaticMethods.InvokeBooleanMethod ("isBlank.(Ljava/lang/String;)Z", __args);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='isNotBlank' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isNotBlank", "(Ljava/lang/String;)Z", "")]
		public unsafe static bool IsNotBlank (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Calls isNotBlank on the Java side rather than negating IsBlank, so the two
				// checks stay separate Java calls.
				return _members.StaticMethods.InvokeBooleanMethod ("isNotBlank.(Ljava/lang/String;)Z", __args);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='isStringEqual' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isStringEqual", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public unsafe static bool IsStringEqual (string p0, string p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args[1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// The two strings are passed as separate Java strings and compared by the Java
				// method; the managed side does no comparison.
				return _members.StaticMethods.InvokeBooleanMethod ("isStringEqual.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='md5ToHex' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("md5ToHex", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string Md5ToHex (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("md5ToHex.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// The result is read as a Java string and converted, releasing its local
				// reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='simplifyString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("simplifyString", "(Ljava/lang/String;I)Ljava/lang/String;", "")]
		public unsafe static string SimplifyString (string p0, int p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The int is passed by value in the argument buffer, so it needs no Java reference
				// and no cleanup.
				__args[1] = new global::Java.Interop.JniArgumentValue (p1);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("simplifyString.(Ljava/lang/String;I)Ljava/lang/String;", __args);
				// Only the string argument was turned into a Java reference, so only that one is
				// released below.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='StringUtils']/method[@name='stringNull2Empty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("stringNull2Empty", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string StringNull2Empty (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
				__args[0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("stringNull2Empty.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// The managed result is whatever string the Java method returns, converted through
				// GetString.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// The input string's local reference is released even when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
	}
