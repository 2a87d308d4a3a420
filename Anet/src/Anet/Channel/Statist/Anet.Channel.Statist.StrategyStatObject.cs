/*
 * Exposes the fields of a Java strategy statistics object to .NET and forwards its constructor and
 * appendErrorTrace method across JNI. Each property reads or writes a Java instance field through
 * the shared _members table. The table is keyed by a name-plus-JNI-signature string such as
 * "type.I" or "readCostTime.J". String fields go through two helpers that convert the value and
 * free the local reference. The constructor creates the Java object only when no handle exists
 * yet. The static callback lets Java calls to appendErrorTrace on an overriding managed subclass
 * reach managed code.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Statist
{
	[Register("anet/channel/statist/StrategyStatObject", DoNotGenerateAcw = true)]
	public class StrategyStatObject : StatObject
	{
		/// <summary>
		/// Caches field and method lookups for the Java class
		/// anet/channel/statist/StrategyStatObject; every accessor below resolves members through
		/// it, so this class path must match the Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("anet/channel/statist/StrategyStatObject", typeof(StrategyStatObject));

		/// <summary>
		/// Held in a static field so the marshalling delegate given to JNI stays reachable once
		/// created.
		/// </summary>
		static Delegate cb_appendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_;

		[Register("errorTrace")]
		public Java.Lang.StringBuilder ErrorTrace
		{
			get
			{
				// GetObjectValue returns a local reference; TransferLocalRef hands it to the
				// wrapper to release, and a null Java field yields null.
				var __v = _members.InstanceFields.GetObjectValue("errorTrace.Ljava/lang/StringBuilder;", this);
				return Java.Lang.Object.GetObject<Java.Lang.StringBuilder>(__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// A null value becomes a zero handle; the local reference is deleted in finally
				// even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("errorTrace.Ljava/lang/StringBuilder;", this, new JniObjectReference(native_value));
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("isFileExists")]
		public int IsFileExists
		{
			// The .I suffix names a Java int field and .J below names a long, so each C# property
			// type has to match its signature.
			get { return _members.InstanceFields.GetInt32Value("isFileExists.I", this); }
			set { _members.InstanceFields.SetValue("isFileExists.I", this, value); }
		}

		[Register("isReadObjectSucceed")]
		public int IsReadObjectSucceed
		{
			get { return _members.InstanceFields.GetInt32Value("isReadObjectSucceed.I", this); }
			set { _members.InstanceFields.SetValue("isReadObjectSucceed.I", this, value); }
		}

		[Register("isRenameSucceed")]
		public int IsRenameSucceed
		{
			get { return _members.InstanceFields.GetInt32Value("isRenameSucceed.I", this); }
			set { _members.InstanceFields.SetValue("isRenameSucceed.I", this, value); }
		}

		[Register("isSucceed")]
		public int IsSucceed
		{
			get { return _members.InstanceFields.GetInt32Value("isSucceed.I", this); }
			set { _members.InstanceFields.SetValue("isSucceed.I", this, value); }
		}

		[Register("isTempWriteSucceed")]
		public int IsTempWriteSucceed
		{
			get { return _members.InstanceFields.GetInt32Value("isTempWriteSucceed.I", this); }
			set { _members.InstanceFields.SetValue("isTempWriteSucceed.I", this, value); }
		}

		[Register("readCostTime")]
		public long ReadCostTime
		{
			get { return _members.InstanceFields.GetInt64Value("readCostTime.J", this); }
			set { _members.InstanceFields.SetValue("readCostTime.J", this, value); }
		}

		[Register("readStrategyFileId")]
		public string ReadStrategyFileId
		{
			// String fields use the helpers below so conversion and reference cleanup live in one
			// place.
			get { return GetStringField("readStrategyFileId.Ljava/lang/String;"); }
			set { SetStringField("readStrategyFileId.Ljava/lang/String;", value); }
		}

		[Register("readStrategyFilePath")]
		public string ReadStrategyFilePath
		{
			get { return GetStringField("readStrategyFilePath.Ljava/lang/String;"); }
			set { SetStringField("readStrategyFilePath.Ljava/lang/String;", value); }
		}

		[Register("type")]
		public int Type
		{
			get { return _members.InstanceFields.GetInt32Value("type.I", this); }
			set { _members.InstanceFields.SetValue("type.I", this, value); }
		}

		[Register("writeCostTime")]
		public long WriteCostTime
		{
			get { return _members.InstanceFields.GetInt64Value("writeCostTime.J", this); }
			set { _members.InstanceFields.SetValue("writeCostTime.J", this, value); }
		}

		[Register("writeStrategyFileId")]
		public string WriteStrategyFileId
		{
			get { return GetStringField("writeStrategyFileId.Ljava/lang/String;"); }
			set { SetStringField("writeStrategyFileId.Ljava/lang/String;", value); }
		}

		[Register("writeStrategyFilePath")]
		public string WriteStrategyFilePath
		{
			get { return GetStringField("writeStrategyFilePath.Ljava/lang/String;"); }
			set { SetStringField("writeStrategyFilePath.Ljava/lang/String;", value); }
		}

		[Register("writeTempFilePath")]
		public string WriteTempFilePath
		{
			get { return GetStringField("writeTempFilePath.Ljava/lang/String;"); }
			set { SetStringField("writeTempFilePath.Ljava/lang/String;", value); }
		}

		/// <summary>
		/// Converts a java.lang.String field to a .NET string; TransferLocalRef lets the conversion
		/// delete the local reference after copying.
		/// </summary>
		string GetStringField(string encodedMember)
		{
			var __v = _members.InstanceFields.GetObjectValue(encodedMember, this);
			return JNIEnv.GetString(__v.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Copies value into a new Java string and stores it, then always deletes the local
		/// reference; the Java field keeps its own reference to the string.
		/// </summary>
		void SetStringField(string encodedMember, string value)
		{
			IntPtr native_value = JNIEnv.NewString(value);
			try
			{
				_members.InstanceFields.SetValue(encodedMember, this, new JniObjectReference(native_value));
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_value);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared member table.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base binding which Java class and managed type
		/// this wrapper stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected StrategyStatObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(I)V", "")]
		public unsafe StrategyStatObject(int p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(I)V";

			// A handle already set means the Java object exists, so a second Java instance is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(p0);
			// Builds the Java object through the (I)V constructor with p0; the handle is set
			// before FinishCreateInstance so the call completes against this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
		}

		static Delegate GetAppendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_Handler()
		{
			// Created on first request and reused afterwards.
			if (cb_appendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_appendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_AppendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_));
			return cb_appendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_AppendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer because these argument references belong to the JNI call; a null p0 or
			// p1 arrives as null.
			var __this = Java.Lang.Object.GetObject<StrategyStatObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = Java.Lang.Object.GetObject<Java.Lang.Throwable>(native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AppendErrorTrace(p0, p1);
		}

		[Register("appendErrorTrace", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetAppendErrorTrace_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void AppendErrorTrace(string p0, Java.Lang.Throwable p1)
		{
			const string __id = "appendErrorTrace.(Ljava/lang/String;Ljava/lang/Throwable;)V";
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_p0);
				// A null Throwable is passed as a zero handle, which Java receives as null.
				__args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
			}
			finally
			{
				// Frees the string reference whether or not the Java call throws.
				JNIEnv.DeleteLocalRef(native_p0);
				// Keeps p1 reachable until the Java call returns, so its handle is not released
				// during the call.
				GC.KeepAlive(p1);
			}
		}
	}
}
