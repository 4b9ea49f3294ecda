/*
 * Declares a display feature of the window (for example a fold) and an invoker that wraps a Java
 * one. Bounds is the feature's only member: the invoker reads it from Java with a method ID
 * resolved once against the object's runtime class, and its handler lets Java read it from a
 * managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.window.layout']/interface[@name='DisplayFeature']"
	[global::Android.Runtime.Register ("androidx/window/layout/DisplayFeature", "", "AndroidX.Window.Layout.IDisplayFeatureInvoker")]
	public interface IDisplayFeature : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		global::Android.Graphics.Rect Bounds {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='DisplayFeature']/method[@name='getBounds' and count(parameter)=0]"
			[Register ("getBounds", "()Landroid/graphics/Rect;", "GetGetBoundsHandler:AndroidX.Window.Layout.IDisplayFeatureInvoker, Xamarin.AndroidX.Window")]
			get;
		}
	}

	[global::Android.Runtime.Register ("androidx/window/layout/DisplayFeature", DoNotGenerateAcw=true)]
	internal class IDisplayFeatureInvoker : global::Java.Lang.Object, global::AndroidX.Window.Layout.IDisplayFeature {
		/// <summary>
		/// Global reference to the wrapped feature's runtime class, against which getBounds is
		/// resolved.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.window.layout.DisplayFeature"));
			return handle;
		}

		public IDisplayFeatureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getBounds;
#pragma warning disable 0169
		static Delegate GetGetBoundsHandler ()
		{
			if (cb_getBounds == null)
				cb_getBounds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBounds);
			return cb_getBounds;
		}

		/// <summary>
		/// Java reads the bounds of a managed feature here; the receiver's handle is borrowed.
		/// </summary>
		static IntPtr n_GetBounds (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidX.Window.Layout.IDisplayFeature __this = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IDisplayFeature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Bounds);
		}
#pragma warning restore 0169

		IntPtr id_getBounds;
		public unsafe global::Android.Graphics.Rect Bounds {
			get {
				if (id_getBounds == IntPtr.Zero)
					id_getBounds = JNIEnv.GetMethodID (class_ref, "getBounds", "()Landroid/graphics/Rect;");
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod (Handle, id_getBounds), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/DisplayFeature", typeof (IDisplayFeatureInvoker));
	}
}
