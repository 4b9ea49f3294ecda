/*
 * Declares the calculator-decorator interface, whose Register attribute names the invoker below.
 * Lets managed code call decorate on a Java object implementing the calculator-decorator
 * interface, and lets Java call a managed implementation's Decorate. Validate checks that the
 * handle's object implements the decorator interface before it is wrapped, and the constructor
 * keeps a global reference to the object's runtime class. Decorate resolves its method ID against
 * that class once, passes the calculator handle, and wraps the calculator Java returns. The static
 * handler does the reverse: it wraps borrowed handles, calls the managed Decorate, and returns its
 * result as a local reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculatorDecorator']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowMetricsCalculatorDecorator", "", "AndroidX.Window.Layout.IWindowMetricsCalculatorDecoratorInvoker")]
	public interface IWindowMetricsCalculatorDecorator : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculatorDecorator']/method[@name='decorate' and count(parameter)=1 and parameter[1][@type='androidx.window.layout.WindowMetricsCalculator']]"
		[Register ("decorate", "(Landroidx/window/layout/WindowMetricsCalculator;)Landroidx/window/layout/WindowMetricsCalculator;", "GetDecorate_Landroidx_window_layout_WindowMetricsCalculator_Handler:AndroidX.Window.Layout.IWindowMetricsCalculatorDecoratorInvoker, Xamarin.AndroidX.Window")]
		global::AndroidX.Window.Layout.IWindowMetricsCalculator? Decorate (global::AndroidX.Window.Layout.IWindowMetricsCalculator? calculator);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculatorDecorator']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowMetricsCalculatorDecorator", DoNotGenerateAcw=true)]
	internal class IWindowMetricsCalculatorDecoratorInvoker : global::Java.Lang.Object, global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator {
		/// <summary>
		/// Global reference to the runtime class of the wrapped decorator, used for method-ID
		/// lookup and as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static new global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object is not a WindowMetricsCalculatorDecorator is rejected with an
			// InvalidCastException naming the object's Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.window.layout.WindowMetricsCalculatorDecorator"));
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

		public IWindowMetricsCalculatorDecoratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's class arrives as a local reference. Without the global copy, class_ref
			// would be invalid once this JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the marshalling delegate for decorate once it is created, so repeated requests
		/// return the same instance.
		/// </summary>
		static Delegate? cb_decorate_Landroidx_window_layout_WindowMetricsCalculator_;
#pragma warning disable 0169
		static Delegate GetDecorate_Landroidx_window_layout_WindowMetricsCalculator_Handler ()
		{
			if (cb_decorate_Landroidx_window_layout_WindowMetricsCalculator_ == null)
				cb_decorate_Landroidx_window_layout_WindowMetricsCalculator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decorate_Landroidx_window_layout_WindowMetricsCalculator_);
			return cb_decorate_Landroidx_window_layout_WindowMetricsCalculator_;
		}

		/// <summary>
		/// The calculator handle is borrowed, not owned. The ! assumes Java passes a non-null
		/// calculator. The decorated calculator goes back as a new local reference.
		/// </summary>
		static IntPtr n_Decorate_Landroidx_window_layout_WindowMetricsCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_calculator)
		{
			global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator __this = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var calculator = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (native_calculator, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Decorate (calculator));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for decorate. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_decorate_Landroidx_window_layout_WindowMetricsCalculator_;
		public unsafe global::AndroidX.Window.Layout.IWindowMetricsCalculator? Decorate (global::AndroidX.Window.Layout.IWindowMetricsCalculator? calculator)
		{
			if (id_decorate_Landroidx_window_layout_WindowMetricsCalculator_ == IntPtr.Zero)
				id_decorate_Landroidx_window_layout_WindowMetricsCalculator_ = JNIEnv.GetMethodID (class_ref, "decorate", "(Landroidx/window/layout/WindowMetricsCalculator;)Landroidx/window/layout/WindowMetricsCalculator;");
			JValue* __args = stackalloc JValue [1];
			// A null calculator becomes a null Java reference in the argument slot.
			__args [0] = new JValue (calculator);
			// TransferLocalRef makes the wrapper release the returned local reference. The result
			// is nullable, so null is passed through.
			return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (JNIEnv.CallObjectMethod (Handle, id_decorate_Landroidx_window_layout_WindowMetricsCalculator_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Peer members for the decorator interface.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowMetricsCalculatorDecorator", typeof (IWindowMetricsCalculatorDecoratorInvoker));
	}
}
