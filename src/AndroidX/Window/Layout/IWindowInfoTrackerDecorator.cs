/*
 * Declares the window-info-tracker decorator interface. Its Register attribute names the invoker
 * that wraps Java implementations, and its Decorate names that invoker's handler, through which
 * Java calls a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Window.Layout {
	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowInfoTrackerDecorator']"
	[global::Android.Runtime.Register ("androidx/window/layout/WindowInfoTrackerDecorator", "", "AndroidX.Window.Layout.IWindowInfoTrackerDecoratorInvoker")]
	public interface IWindowInfoTrackerDecorator : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.window.layout']/interface[@name='WindowInfoTrackerDecorator']/method[@name='decorate' and count(parameter)=1 and parameter[1][@type='androidx.window.layout.WindowInfoTracker']]"
		[Register ("decorate", "(Landroidx/window/layout/WindowInfoTracker;)Landroidx/window/layout/WindowInfoTracker;", "GetDecorate_Landroidx_window_layout_WindowInfoTracker_Handler:AndroidX.Window.Layout.IWindowInfoTrackerDecoratorInvoker, Xamarin.AndroidX.Window")]
		global::AndroidX.Window.Layout.IWindowInfoTracker? Decorate (global::AndroidX.Window.Layout.IWindowInfoTracker? tracker);
	}
}
