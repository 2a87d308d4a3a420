/*
 * Delegate types shaped like native JNI callbacks, each taking the JNI environment and class
 * pointers before its own arguments.
 */
using System;

internal delegate long _JniMarshal_PPJL_J (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
internal delegate long _JniMarshal_PPJ_J (IntPtr jnienv, IntPtr klass, long p0);
internal delegate long _JniMarshal_PPL_J (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
