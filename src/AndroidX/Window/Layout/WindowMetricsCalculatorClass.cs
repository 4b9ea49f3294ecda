/*
 * Abstract managed class for the Java calculator type. It exposes the static companion field and
 * static entry points to override the decorator or reset it. These statics call the Java static
 * methods directly through _members.StaticMethods rather than going through the companion
 * instance. The internal constructor stops code outside this assembly from subclassing it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetricsCalculator']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowMetricsCalculator", DoNotGenerateAcw=true)]
	public abstract class WindowMetricsCalculator : global::Java.Lang.Object {
		/// <summary>
		/// Peer members for the calculator class; StaticFields and StaticMethods resolve names
		/// against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowMetricsCalculator", typeof (WindowMetricsCalculator));

		/// <summary>
		/// Internal, so only this assembly can derive from the class.
		/// </summary>
		internal WindowMetricsCalculator () : base ()
		{
		}

		[Register ("Companion")]
		public static global::AndroidX.Window.Layout.WindowMetricsCalculatorCompanion Companion {
			get {
				const string __id = "Companion.Landroidx/window/layout/WindowMetricsCalculator$Companion;";
				// Reads the static Companion field on every access and wraps the returned local
				// reference. The null-forgiving ! treats the field as always set.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.WindowMetricsCalculatorCompanion> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetricsCalculator']/method[@name='overrideDecorator' and count(parameter)=1 and parameter[1][@type='androidx.window.layout.WindowMetricsCalculatorDecorator']]"
		[Register ("overrideDecorator", "(Landroidx/window/layout/WindowMetricsCalculatorDecorator;)V", "")]
		public static unsafe void OverrideDecorator (global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator? decorator)
		{
			const string __id = "overrideDecorator.(Landroidx/window/layout/WindowMetricsCalculatorDecorator;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (decorator);
				// Calls the Java static overrideDecorator directly. Passing null hands the Java
				// side a null decorator.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps decorator reachable until the static call is done with its handle, even if
				// the call throws.
				global::System.GC.KeepAlive (decorator);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetricsCalculator']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public static unsafe void Reset ()
		{
			const string __id = "reset.()V";
			// Static reset with no arguments, so the argument pointer is null.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

	}
}
