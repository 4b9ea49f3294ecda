/*
 * Delegate shapes for JNI callbacks: each takes the environment and receiver handles, and the ones
 * that return IntPtr hand back an object handle.
 */
using System;

/// <summary>
/// The shape every handler in these files casts to: it takes one object handle argument and returns
/// an object handle.
/// </summary>
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
