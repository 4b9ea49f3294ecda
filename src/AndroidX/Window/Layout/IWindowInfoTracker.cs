/*
 * Declares the window-info-tracker interface, which the tracker decorators take and return, and
 * an invoker that wraps a Java tracker. Nothing calls a tracker's methods, so neither declares
 * any. Validate rejects a handle whose object is not a tracker before it is wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowInfoTracker']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowInfoTracker", "", "AndroidX.Window.Layout.IWindowInfoTrackerInvoker")]
	public interface IWindowInfoTracker : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("androidx/window/layout/WindowInfoTracker", DoNotGenerateAcw=true)]
	internal class IWindowInfoTrackerInvoker : global::Java.Lang.Object, global::AndroidX.Window.Layout.IWindowInfoTracker {
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.window.layout.WindowInfoTracker"));
			return handle;
		}

		public IWindowInfoTrackerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowInfoTracker", typeof (IWindowInfoTrackerInvoker));
	}
}
