/*
 * Gives managed code access to the calculator's companion object: obtaining the calculator in use,
 * replacing the decorator applied to it, and resetting it. Each member calls the Java method by
 * its name-and-signature key through the shared _members table. The calls are non-virtual on this
 * instance, so the companion class's own implementation runs. Instances are only made from
 * existing Java handles, for example by the Companion property on WindowMetricsCalculator.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetricsCalculator.Companion']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowMetricsCalculator$Companion", DoNotGenerateAcw=true)]
	public sealed class WindowMetricsCalculatorCompanion : global::Java.Lang.Object {
		/// <summary>
		/// Peer members for the nested companion class; its JNI name uses '$' for the nesting.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/window/layout/WindowMetricsCalculator$Companion", typeof (WindowMetricsCalculatorCompanion));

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
		/// Internal, so managed code cannot create a companion. It only wraps a handle that already
		/// exists, with the given ownership transfer.
		/// </summary>
		internal WindowMetricsCalculatorCompanion (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetricsCalculator.Companion']/method[@name='getOrCreate' and count(parameter)=0]"
		public unsafe global::AndroidX.Window.Layout.IWindowMetricsCalculator? OrCreate {
			[Register ("getOrCreate", "()Landroidx/window/layout/WindowMetricsCalculator;", "")]
			get {
				const string __id = "getOrCreate.()Landroidx/window/layout/WindowMetricsCalculator;";
				// The non-virtual call returns a local reference, which TransferLocalRef hands to
				// the new wrapper. The property is nullable, so callers must handle a null
				// calculator.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Window.Layout.IWindowMetricsCalculator> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetricsCalculator.Companion']/method[@name='overrideDecorator' and count(parameter)=1 and parameter[1][@type='androidx.window.layout.WindowMetricsCalculatorDecorator']]"
		[Register ("overrideDecorator", "(Landroidx/window/layout/WindowMetricsCalculatorDecorator;)V", "")]
		public unsafe void OverrideDecorator (global::AndroidX.Window.Layout.IWindowMetricsCalculatorDecorator? decorator)
		{
			const string __id = "overrideDecorator.(Landroidx/window/layout/WindowMetricsCalculatorDecorator;)V";
			// The decorator's handle is copied into a stack argument slot. The managed object must
			// stay alive until the JNI call finishes with that handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (decorator);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// In the finally block, KeepAlive keeps decorator reachable until the Java call
				// has returned or thrown. Without it, the peer could be collected while its handle
				// is still in __args.
				global::System.GC.KeepAlive (decorator);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/class[@name='WindowMetricsCalculator.Companion']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public unsafe void Reset ()
		{
			const string __id = "reset.()V";
			// reset takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

	}
}
