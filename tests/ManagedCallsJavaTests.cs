/*
 * Managed code calling Java through the binding: jobs 1-6, 9, 11, 12 (a Java decorator) and 13.
 * The Java objects that no bound member gives (the identity decorator, a tracker) are reached as
 * an app's host would, through the stand-in's member tables.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using AndroidX.Window.Layout;
using Java.Interop;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public unsafe class ManagedCallsJavaTests {
	/// <summary>
	/// The display is 1080 by 2400, and the activity's window is its top 1080 by 1200. Current
	/// metrics are expected to give the window, and maximum metrics the display.
	/// </summary>
	internal static readonly Rect Display = new (0, 0, 1080, 2400);
	internal static readonly Activity Activity = new (Display, new Rect (0, 0, 1080, 1200));
	/// <summary>
	/// Internal so that the other test class can reset the tracker, install a tracker decorator and
	/// reach getOrCreate through GetTracker.
	/// </summary>
	internal static readonly XAPeerMembers Tracker = new ("androidx/window/layout/WindowInfoTracker", typeof (IWindowInfoTracker), true);
	/// <summary>
	/// The Java class has no managed type of its own, so it is registered against object and used
	/// only for its static INSTANCE field.
	/// </summary>
	static readonly XAPeerMembers emptyDecorator = new ("androidx/window/layout/EmptyDecorator", typeof (object));

	/// <summary>
	/// Calls Java's static getOrCreate with no arguments and hands the returned local reference
	/// over to the wrapper.
	/// </summary>
	internal static IWindowInfoTracker? GetTracker () => Java.Lang.Object.GetObject<IWindowInfoTracker> (
			Tracker.StaticMethods.InvokeObjectMethod ("getOrCreate.()Landroidx/window/layout/WindowInfoTracker;", null).Handle, JniHandleOwnership.TransferLocalRef);

	/// <summary>
	/// Wraps the same Java INSTANCE as whichever decorator interface T the caller asks for, so one
	/// object serves both the calculator and the tracker test.
	/// </summary>
	static T EmptyDecorator<T> () where T : class => Java.Lang.Object.GetObject<T> (
			emptyDecorator.StaticFields.GetObjectValue ("INSTANCE.Landroidx/window/layout/EmptyDecorator;").Handle, JniHandleOwnership.TransferLocalRef)!;

	[Fact]
	public void CompanionIsTheJavaStaticField ()
	{
		// Two JNI handles to one Java object can differ in value, so identity is checked with
		// IsSameObject.
		Assert.True (JNIEnv.IsSameObject (IWindowMetricsCalculator.Companion.Handle, WindowMetricsCalculator.Companion.Handle));
	}

	[Fact]
	public void OrCreateWrapsTheJavaCalculatorInItsInvoker ()
	{
		Assert.Equal ("IWindowMetricsCalculatorInvoker", IWindowMetricsCalculator.OrCreate!.GetType ().Name);
		Assert.Equal ("IWindowMetricsCalculatorInvoker", IWindowMetricsCalculator.Companion.OrCreate!.GetType ().Name);
	}

	[Fact]
	public void CurrentMetricsOfAnActivityAreItsWindowBounds ()
	{
		Assert.Equal ("Rect(0, 0 - 1080, 1200)", IWindowMetricsCalculator.OrCreate!.ComputeCurrentWindowMetrics (Activity).Bounds!.ToString ());
	}

	[Fact]
	public void MaximumMetricsOfAnActivityAreItsDisplayBounds ()
	{
		Assert.Equal ("Rect(0, 0 - 1080, 2400)", IWindowMetricsCalculator.OrCreate!.ComputeMaximumWindowMetrics (Activity).Bounds!.ToString ());
	}

	[Fact]
	public void ContextOverloadsHandAnActivityOnAndGiveAPlainContextItsDisplay ()
	{
		var calculator = IWindowMetricsCalculator.OrCreate!;
		var context = new Context (new Rect (0, 0, 800, 600));
		// The cast selects the Context overload, which still gives an activity its window (1080 by
		// 1200). A plain Context gets its own 800 by 600 bounds for both current and maximum
		// metrics.
		Assert.Equal ("Rect(0, 0 - 1080, 1200)", calculator.ComputeCurrentWindowMetrics ((Context) Activity).Bounds!.ToString ());
		Assert.Equal ("Rect(0, 0 - 800, 600)", calculator.ComputeCurrentWindowMetrics (context).Bounds!.ToString ());
		Assert.Equal ("Rect(0, 0 - 800, 600)", calculator.ComputeMaximumWindowMetrics (context).Bounds!.ToString ());
	}

	[Fact]
	public void MetricsGiveTheWindowInsets ()
	{
		Assert.Equal ("WindowInsetsCompat{left=0, top=0, right=0, bottom=1200}", IWindowMetricsCalculator.OrCreate!.ComputeCurrentWindowMetrics (Activity).WindowInsets!.ToString ());
	}

	[Fact]
	public void JavaCalculatorDecoratorDecorates ()
	{
		var calculator = IWindowMetricsCalculator.OrCreate!;
		// The decorator should return the object it is given. The result may come back in a new
		// wrapper, so the test compares Java identity rather than managed references.
		Assert.True (JNIEnv.IsSameObject (calculator.Handle, EmptyDecorator<IWindowMetricsCalculatorDecorator> ().Decorate (calculator)!.Handle));
	}

	[Fact]
	public void LayoutInfoGivesEachDisplayFeatureWithItsBounds ()
	{
		// windowLayoutInfo is called by its JNI signature on the tracker from GetTracker, with the
		// activity as the only argument.
		var args = stackalloc JniArgumentValue [] { new JniArgumentValue (Activity) };
		var info = Java.Lang.Object.GetObject<WindowLayoutInfo> (Tracker.InstanceMethods.InvokeVirtualObjectMethod (
				"windowLayoutInfo.(Landroid/app/Activity;)Landroidx/window/layout/WindowLayoutInfo;", GetTracker ()!, args).Handle, JniHandleOwnership.TransferLocalRef)!;
		// Exactly one feature is expected. Its bounds form a zero-width vertical line at x 540,
		// half of the 1080 width, spanning the window's 1200 height.
		Assert.Equal ("Rect(540, 0 - 540, 1200)", Assert.Single (info.DisplayFeatures!).Bounds.ToString ());
	}

	[Fact]
	public void JavaTrackerDecoratorDecorates ()
	{
		var tracker = GetTracker ()!;
		Assert.True (JNIEnv.IsSameObject (tracker.Handle, EmptyDecorator<IWindowInfoTrackerDecorator> ().Decorate (tracker)!.Handle));
	}

	[Fact]
	public void WrappingAnotherJavaTypeThrowsTheInvokersInvalidCast ()
	{
		// The handle belongs to a Java Rect. DoNotTransfer leaves that reference with Display, and
		// the invoker's type check rejects it, naming both Java types.
		var e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IWindowMetricsCalculator> (Display.Handle, JniHandleOwnership.DoNotTransfer));
		Assert.Equal ("Unable to convert instance of type 'android.graphics.Rect' to type 'androidx.window.layout.WindowMetricsCalculator'.", e.Message);
	}

	[Fact]
	public void JavaExceptionSurfacesWithItsMessage ()
	{
		// A null activity makes Java throw its own NullPointerException, which reaches managed
		// code as Java.Lang.Throwable with Java's message.
		var e = Assert.Throws<Java.Lang.Throwable> (() => IWindowMetricsCalculator.OrCreate!.ComputeCurrentWindowMetrics ((Activity) null!));
		Assert.StartsWith ("java.lang.NullPointerException: Cannot invoke \"android.app.Activity.getWindowBounds()\"", e.Message);
	}
}
