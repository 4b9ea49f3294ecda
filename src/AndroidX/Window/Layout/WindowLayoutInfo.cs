/*
 * Managed view of the Java window layout info, which exposes the window's list of display
 * features. Instances are only wrapped from existing Java handles. Each read of DisplayFeatures
 * calls getDisplayFeatures again, non-virtually.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowLayoutInfo']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowLayoutInfo", DoNotGenerateAcw=true)]
	public sealed class WindowLayoutInfo : global::Java.Lang.Object {
		/// <summary>
		/// Peer members for the layout info class; the getter's key resolves against them.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowLayoutInfo", typeof (WindowLayoutInfo));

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
		/// Internal, so instances come only from handles produced on the Java side, with the given
		/// ownership.
		/// </summary>
		internal WindowLayoutInfo (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowLayoutInfo']/method[@name='getDisplayFeatures' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::AndroidX.Window.Layout.IDisplayFeature>? DisplayFeatures {
			[Register ("getDisplayFeatures", "()Ljava/util/List;", "")]
			get {
				const string __id = "getDisplayFeatures.()Ljava/util/List;";
				try {
					// The local reference to the Java list is handed to JavaList.FromJniHandle,
					// which takes ownership and presents it as an IList of display features. The
					// result is nullable.
					return global::Android.Runtime.JavaList<global::AndroidX.Window.Layout.IDisplayFeature>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
