/*
 * Declares the managed calculator interface and an invoker class that wraps Java implementations
 * of it. The two Activity-based compute methods are abstract members, and the Register attribute
 * of each points at a handler in the invoker. The Context-based variants have bodies that call the
 * Java method virtually on this object, and their Register attributes point at handlers on the
 * interface itself. Static members reach the Java companion field, getOrCreate, overrideDecorator
 * and reset. The Get…Handler and n_… pairs are how Java calls into a managed implementation:
 * handles become peers, the managed method runs, and the result goes back as a local handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculator']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowMetricsCalculator", "", "AndroidX.Window.Layout.IWindowMetricsCalculatorInvoker")]
	public interface IWindowMetricsCalculator : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Peer members for the Java interface; the third argument marks the type as an interface.
		/// StaticFields, StaticMethods and InstanceMethods in the members below resolve against it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowMetricsCalculator", typeof (IWindowMetricsCalculator), true);

		[Register ("Companion")]
		public static global::AndroidX.Window.Layout.WindowMetricsCalculatorCompanion Companion {
			get {
				const string __id = "Companion.Landroidx/window/layout/WindowMetricsCalculator$Companion;";
				// Reads the static Companion field each time and wraps the local reference it
				// returns. The ! treats the field as always set.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.WindowMetricsCalculatorCompanion> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculator']/method[@name='computeCurrentWindowMetrics' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("computeCurrentWindowMetrics", "(Landroid/app/Activity;)Landroidx/window/layout/WindowMetrics;", "GetComputeCurrentWindowMetrics_Landroid_app_Activity_Handler:AndroidX.Window.Layout.IWindowMetricsCalculatorInvoker, Xamarin.AndroidX.Window")]
		global::AndroidX.Window.Layout.WindowMetrics ComputeCurrentWindowMetrics (global::Android.App.Activity activity);

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculator']/method[@name='computeMaximumWindowMetrics' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("computeMaximumWindowMetrics", "(Landroid/app/Activity;)Landroidx/window/layout/WindowMetrics;", "GetComputeMaximumWindowMetrics_Landroid_app_Activity_Handler:AndroidX.Window.Layout.IWindowMetricsCalculatorInvoker, Xamarin.AndroidX.Window")]
		global::AndroidX.Window.Layout.WindowMetrics ComputeMaximumWindowMetrics (global::Android.App.Activity activity);
		
		/// <summary>
		/// Calls the Java static getOrCreate on every read, so no calculator is cached on the
		/// managed side. The result may be null.
		/// </summary>
		public static unsafe IWindowMetricsCalculator? OrCreate {
			[Register ("getOrCreate", "()Landroidx/window/layout/WindowMetricsCalculator;", "")]
			get {
				const string __id = "getOrCreate.()Landroidx/window/layout/WindowMetricsCalculator;";
				return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the marshalling delegate for the Context overload of computeCurrentWindowMetrics
		/// once it is created.
		/// </summary>
		private static Delegate? cb_computeCurrentWindowMetrics_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the Context overload names this method, and it supplies the
		/// delegate that Java-side calls are routed through. The delegate is created on first
		/// request and then reused.
		/// </summary>
		private static Delegate GetComputeCurrentWindowMetrics_Landroid_content_Context_Handler ()
		{
			if (cb_computeCurrentWindowMetrics_Landroid_content_Context_ == null)
				cb_computeCurrentWindowMetrics_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ComputeCurrentWindowMetrics_Landroid_content_Context_);
			return cb_computeCurrentWindowMetrics_Landroid_content_Context_;
		}

		/// <summary>
		/// Both handles are borrowed (DoNotTransfer). The ! assumes Java passes a non-null receiver
		/// and context. The managed result is returned to Java as a new local reference.
		/// </summary>
		private static IntPtr n_ComputeCurrentWindowMetrics_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::AndroidX.Window.Layout.IWindowMetricsCalculator __this = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ComputeCurrentWindowMetrics (context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculator']/method[@name='computeCurrentWindowMetrics' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("computeCurrentWindowMetrics", "(Landroid/content/Context;)Landroidx/window/layout/WindowMetrics;", "GetComputeCurrentWindowMetrics_Landroid_content_Context_Handler:AndroidX.Window.Layout.IWindowMetricsCalculator, Xamarin.AndroidX.Window")]
		public unsafe global::AndroidX.Window.Layout.WindowMetrics ComputeCurrentWindowMetrics (global::Android.Content.Context context)
		{
			// Lookup key made of the method name and its JNI signature; _members resolves it to a
			// method ID.
			const string __id = "computeCurrentWindowMetrics.(Landroid/content/Context;)Landroidx/window/layout/WindowMetrics;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// Virtual dispatch on this object, so the implementation of the object's runtime
				// Java class runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference. The ! assumes Java never
				// returns null here.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.WindowMetrics> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps context reachable until the JNI call no longer needs the handle in __args.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Holds the marshalling delegate for the Context overload of computeMaximumWindowMetrics
		/// once it is created.
		/// </summary>
		private static Delegate? cb_computeMaximumWindowMetrics_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy-create-then-reuse pattern as the current-metrics handler, but it binds
		/// n_ComputeMaximumWindowMetrics_Landroid_content_Context_.
		/// </summary>
		private static Delegate GetComputeMaximumWindowMetrics_Landroid_content_Context_Handler ()
		{
			if (cb_computeMaximumWindowMetrics_Landroid_content_Context_ == null)
				cb_computeMaximumWindowMetrics_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ComputeMaximumWindowMetrics_Landroid_content_Context_);
			return cb_computeMaximumWindowMetrics_Landroid_content_Context_;
		}

		/// <summary>
		/// Borrows both handles, runs the managed ComputeMaximumWindowMetrics with the context, and
		/// returns its result as a local reference.
		/// </summary>
		private static IntPtr n_ComputeMaximumWindowMetrics_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::AndroidX.Window.Layout.IWindowMetricsCalculator __this = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ComputeMaximumWindowMetrics (context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculator']/method[@name='computeMaximumWindowMetrics' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("computeMaximumWindowMetrics", "(Landroid/content/Context;)Landroidx/window/layout/WindowMetrics;", "GetComputeMaximumWindowMetrics_Landroid_content_Context_Handler:AndroidX.Window.Layout.IWindowMetricsCalculator, Xamarin.AndroidX.Window")]
		public unsafe global::AndroidX.Window.Layout.WindowMetrics ComputeMaximumWindowMetrics (global::Android.Content.Context context)
		{
			const string __id = "computeMaximumWindowMetrics.(Landroid/content/Context;)Landroidx/window/layout/WindowMetrics;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// Virtual dispatch, as in ComputeCurrentWindowMetrics. Only the method key
				// differs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.WindowMetrics> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps context alive across the call, including when the call throws.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculator']/method[@name='overrideDecorator' and count(parameter)=1 and parameter[1][@type='androidx.window.layout.WindowMetricsCalculatorDecorator']]"
		[Register ("overrideDecorator", "(Landroidx/window/layout/WindowMetricsCalculatorDecorator;)V", "")]
		public static unsafe void OverrideDecorator (global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator? decorator)
		{
			const string __id = "overrideDecorator.(Landroidx/window/layout/WindowMetricsCalculatorDecorator;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (decorator);
				// Calls the Java static overrideDecorator on the interface type. This is the same
				// operation the abstract class and the companion expose.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (decorator);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowMetricsCalculator']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public static unsafe void Reset ()
		{
			const string __id = "reset.()V";
			// Static reset with no arguments.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

	}

	/// <summary>
	/// The interface's Register attribute names this class as its invoker. It wraps a Java object
	/// that implements the interface and implements the two Activity overloads by calling Java
	/// through raw JNI with cached method IDs.
	/// </summary>
	[global::Android.Runtime.Register ("androidx/window/layout/WindowMetricsCalculator", DoNotGenerateAcw=true)]
	internal class IWindowMetricsCalculatorInvoker : global::Java.Lang.Object, global::AndroidX.Window.Layout.IWindowMetricsCalculator {
		/// <summary>
		/// Global reference to the wrapped object's runtime class. The method-ID lookups and
		/// ThresholdClass use it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static new global::AndroidX.Window.Layout.IWindowMetricsCalculator? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException naming the actual Java class when the handle's object
			// does not implement the calculator interface. Because it runs before the base
			// constructor, a mismatched handle is never wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.window.layout.WindowMetricsCalculator"));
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

		public IWindowMetricsCalculatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the class's local reference to a global one and then frees the local one,
			// so class_ref outlives this JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the marshalling delegate for the Activity overload of computeCurrentWindowMetrics
		/// once it is created.
		/// </summary>
		static Delegate? cb_computeCurrentWindowMetrics_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetComputeCurrentWindowMetrics_Landroid_app_Activity_Handler ()
		{
			if (cb_computeCurrentWindowMetrics_Landroid_app_Activity_ == null)
				cb_computeCurrentWindowMetrics_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ComputeCurrentWindowMetrics_Landroid_app_Activity_);
			return cb_computeCurrentWindowMetrics_Landroid_app_Activity_;
		}

		/// <summary>
		/// The handles for the receiver and the activity are borrowed. The metrics from the managed
		/// implementation go back to Java as a new local reference.
		/// </summary>
		static IntPtr n_ComputeCurrentWindowMetrics_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			global::AndroidX.Window.Layout.IWindowMetricsCalculator __this = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ComputeCurrentWindowMetrics (activity));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for computeCurrentWindowMetrics(Activity). Zero until the first call resolves
		/// it against class_ref.
		/// </summary>
		IntPtr id_computeCurrentWindowMetrics_Landroid_app_Activity_;
		public unsafe global::AndroidX.Window.Layout.WindowMetrics ComputeCurrentWindowMetrics (global::Android.App.Activity activity)
		{
			if (id_computeCurrentWindowMetrics_Landroid_app_Activity_ == IntPtr.Zero)
				id_computeCurrentWindowMetrics_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "computeCurrentWindowMetrics", "(Landroid/app/Activity;)Landroidx/window/layout/WindowMetrics;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (activity);
			// CallObjectMethod dispatches on the wrapped object. The returned local reference is
			// transferred to the WindowMetrics wrapper, and the ! assumes it is not null.
			return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.WindowMetrics> (JNIEnv.CallObjectMethod (Handle, id_computeCurrentWindowMetrics_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Holds the marshalling delegate for the Activity overload of computeMaximumWindowMetrics
		/// once it is created.
		/// </summary>
		static Delegate? cb_computeMaximumWindowMetrics_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetComputeMaximumWindowMetrics_Landroid_app_Activity_Handler ()
		{
			if (cb_computeMaximumWindowMetrics_Landroid_app_Activity_ == null)
				cb_computeMaximumWindowMetrics_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ComputeMaximumWindowMetrics_Landroid_app_Activity_);
			return cb_computeMaximumWindowMetrics_Landroid_app_Activity_;
		}

		/// <summary>
		/// Same shape as the current-metrics callback, but it calls the managed
		/// ComputeMaximumWindowMetrics.
		/// </summary>
		static IntPtr n_ComputeMaximumWindowMetrics_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			global::AndroidX.Window.Layout.IWindowMetricsCalculator __this = global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ComputeMaximumWindowMetrics (activity));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for computeMaximumWindowMetrics(Activity), resolved on the first call and then
		/// reused.
		/// </summary>
		IntPtr id_computeMaximumWindowMetrics_Landroid_app_Activity_;
		public unsafe global::AndroidX.Window.Layout.WindowMetrics ComputeMaximumWindowMetrics (global::Android.App.Activity activity)
		{
			if (id_computeMaximumWindowMetrics_Landroid_app_Activity_ == IntPtr.Zero)
				id_computeMaximumWindowMetrics_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "computeMaximumWindowMetrics", "(Landroid/app/Activity;)Landroidx/window/layout/WindowMetrics;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (activity);
			// Calls the Java method with the activity handle from the stack argument slot and
			// takes ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.WindowMetrics> (JNIEnv.CallObjectMethod (Handle, id_computeMaximumWindowMetrics_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Peer members for the calculator interface, from which java_class_ref and ThresholdType
		/// are read.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowMetricsCalculator", typeof (IWindowMetricsCalculatorInvoker));
	}
}
