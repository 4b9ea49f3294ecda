/*
 * Managed view of a window's metrics: its bounds as an Android Rect and its insets as a
 * WindowInsetsCompat. The calculator's compute methods return these objects. Each property read
 * makes a fresh non-virtual call to the Java getter and wraps the local reference it returns.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetrics']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowMetrics", DoNotGenerateAcw=true)]
	public sealed class WindowMetrics : global::Java.Lang.Object {
		/// <summary>
		/// Peer members for the metrics class; both getter keys resolve against them.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowMetrics", typeof (WindowMetrics));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so a metrics object is only ever wrapped from a Java handle.
		/// </summary>
		internal WindowMetrics (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetrics']/method[@name='getBounds' and count(parameter)=0]"
		public unsafe global::Android.Graphics.Rect? Bounds {
			[Register ("getBounds", "()Landroid/graphics/Rect;", "")]
			get {
				const string __id = "getBounds.()Landroid/graphics/Rect;";
				try {
					// Calls getBounds each time and takes ownership of the returned local
					// reference. The Rect may be null.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetrics']/method[@name='getWindowInsets' and count(parameter)=0]"
		public unsafe global::AndroidX.Core.View.WindowInsetsCompat? WindowInsets {
			[Register ("getWindowInsets", "()Landroidx/core/view/WindowInsetsCompat;", "")]
			get {
				const string __id = "getWindowInsets.()Landroidx/core/view/WindowInsetsCompat;";
				try {
					// Calls getWindowInsets each time and wraps the result as a
					// WindowInsetsCompat, taking over its local reference. The value is nullable.
					return global::Java.Lang.Object.GetObject<global::AndroidX.Core.View.WindowInsetsCompat> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
