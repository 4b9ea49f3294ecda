/*
 * Lets managed code call decorate on a Java object that implements the window-info-tracker
 * decorator interface, and lets Java call decorate on a managed implementation. The constructor
 * checks the handle's Java class and holds a global reference to the object's runtime class.
 * Decorate uses that class to look up its method ID on the first call and caches the ID. The
 * static handler runs the other way: Java passes raw handles, they become managed peers, the
 * managed Decorate runs, and its result goes back to Java as a new local handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowInfoTrackerDecorator']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowInfoTrackerDecorator", DoNotGenerateAcw=true)]
	internal class IWindowInfoTrackerDecoratorInvoker : global::Java.Lang.Object, global::AndroidX.Window.Layout.IWindowInfoTrackerDecorator {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, taken in the constructor.
		/// ThresholdClass and the method-ID lookup in Decorate resolve against this class rather
		/// than the interface class.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static new global::AndroidX.Window.Layout.IWindowInfoTrackerDecorator? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowInfoTrackerDecorator> (handle, transfer);
		}
		
		/// <summary>
		/// Runs before the base constructor, so a handle whose object is not an instance of the
		/// decorator interface never becomes a peer. It throws InvalidCastException naming the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.window.layout.WindowInfoTrackerDecorator"));
			return handle;
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IWindowInfoTrackerDecoratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference before the local one is freed, so
			// class_ref stays usable after the constructor returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the marshalling delegate once it is created, so every request gets the same
		/// delegate and the static field keeps it reachable.
		/// </summary>
		static Delegate? cb_decorate_Landroidx_window_layout_WindowInfoTracker_;
#pragma warning disable 0169
		static Delegate GetDecorate_Landroidx_window_layout_WindowInfoTracker_Handler ()
		{
			if (cb_decorate_Landroidx_window_layout_WindowInfoTracker_ == null)
				cb_decorate_Landroidx_window_layout_WindowInfoTracker_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decorate_Landroidx_window_layout_WindowInfoTracker_);
			return cb_decorate_Landroidx_window_layout_WindowInfoTracker_;
		}

		/// <summary>
		/// Java calls in here. Both incoming handles are borrowed (DoNotTransfer), so their
		/// references are not released. The tracker returned by the managed Decorate is handed back
		/// as a fresh local reference.
		/// </summary>
		static IntPtr n_Decorate_Landroidx_window_layout_WindowInfoTracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracker)
		{
			global::AndroidX.Window.Layout.IWindowInfoTrackerDecorator __this = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowInfoTrackerDecorator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tracker = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowInfoTracker> (native_tracker, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Decorate (tracker));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for decorate. IntPtr.Zero means it has not been looked up yet; after the first
		/// call it is reused.
		/// </summary>
		IntPtr id_decorate_Landroidx_window_layout_WindowInfoTracker_;
		public unsafe global::AndroidX.Window.Layout.IWindowInfoTracker? Decorate (global::AndroidX.Window.Layout.IWindowInfoTracker? tracker)
		{
			if (id_decorate_Landroidx_window_layout_WindowInfoTracker_ == IntPtr.Zero)
				id_decorate_Landroidx_window_layout_WindowInfoTracker_ = JNIEnv.GetMethodID (class_ref, "decorate", "(Landroidx/window/layout/WindowInfoTracker;)Landroidx/window/layout/WindowInfoTracker;");
			// One-slot argument array on the stack, holding the tracker's handle, or a null
			// reference when tracker is null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (tracker);
			// CallObjectMethod returns a local reference. TransferLocalRef makes the wrapper
			// responsible for releasing it.
			return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowInfoTracker> (JNIEnv.CallObjectMethod (Handle, id_decorate_Landroidx_window_layout_WindowInfoTracker_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Peer members for the decorator interface; java_class_ref and ThresholdType are read from
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowInfoTrackerDecorator", typeof (IWindowInfoTrackerDecoratorInvoker));
	}
}
