/*
 * Stand-in for the host's managed types (Android.App.Activity, Android.Content.Context,
 * Android.Graphics.Rect, AndroidX.Core.View.WindowInsetsCompat), not the real ones: wrappers of
 * the Java stand-ins in stubs/java. The public constructors make the Java objects, as the system
 * hands an app its Activity and Context: a Context knows its display's bounds, an Activity also
 * its window's.
 */
using System;
using Android.Runtime;

namespace Android.Graphics {
	[Register ("android/graphics/Rect", DoNotGenerateAcw=true)]
	public class Rect : global::Java.Lang.Object {
		internal Rect (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public Rect (int left, int top, int right, int bottom)
			: base (JNIEnv.NewObject ("android/graphics/Rect", "(IIII)V", new JValue (left), new JValue (top), new JValue (right), new JValue (bottom)), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : global::Java.Lang.Object {
		internal Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public Context (global::Android.Graphics.Rect displayBounds)
			: base (JNIEnv.NewObject ("android/content/Context", "(Landroid/graphics/Rect;)V", new JValue (displayBounds)), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}

namespace Android.App {
	[Register ("android/app/Activity", DoNotGenerateAcw=true)]
	public class Activity : global::Android.Content.Context {
		internal Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public Activity (global::Android.Graphics.Rect displayBounds, global::Android.Graphics.Rect windowBounds)
			: base (JNIEnv.NewObject ("android/app/Activity", "(Landroid/graphics/Rect;Landroid/graphics/Rect;)V", new JValue (displayBounds), new JValue (windowBounds)), JniHandleOwnership.TransferLocalRef)
		{
		}
	}
}

namespace AndroidX.Core.View {
	[Register ("androidx/core/view/WindowInsetsCompat", DoNotGenerateAcw=true)]
	public class WindowInsetsCompat : global::Java.Lang.Object {
		internal WindowInsetsCompat (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
