/*
 * Java calling managed code through the binding's handlers: jobs 7, 8, 10 and 12 (a managed
 * decorator), and a managed exception thrown back through Java.
 */
using System;
using Android.App;
using Android.Content;
using AndroidX.Window.Layout;
using Java.Interop;
using Xunit;

/// <summary>
/// Tests in which Java calls into managed implementations. xUnit disposes each instance after its
/// test, so Dispose clears both the calculator decorator and the tracker decorator before the next
/// test runs.
/// </summary>
public unsafe class JavaCallsManagedTests : IDisposable {
	/// <summary>
	/// Member table for the Java WindowMetricsCalculator interface. Calls made through it by JNI
	/// name and signature dispatch inside Java, so they reach a managed peer's overrides.
	/// </summary>
	static readonly Android.Runtime.XAPeerMembers calculatorMembers = new ("androidx/window/layout/WindowMetricsCalculator", typeof (IWindowMetricsCalculator), true);

	/// <summary>
	/// Records the calculator that Java passes in and returns Result. When Result is left null,
	/// Decorate throws, and the last test uses this to send a managed exception out through Java.
	/// </summary>
	class Decorator : Java.Lang.Object, IWindowMetricsCalculatorDecorator {
		public IWindowMetricsCalculator? Received, Result;

		public IWindowMetricsCalculator? Decorate (IWindowMetricsCalculator? calculator)
		{
			Received = calculator;
			return Result ?? throw new InvalidOperationException ("no calculator to decorate with");
		}
	}

	// Answers from a Java calculator and notes each call; leaves the Context maximum to Java.
	class Calculator : Java.Lang.Object, IWindowMetricsCalculator {
		/// <summary>
		/// Set once, at construction, from whatever OrCreate returns at that moment; each method
		/// here forwards to it after logging.
		/// </summary>
		readonly IWindowMetricsCalculator java = IWindowMetricsCalculator.OrCreate!;
		/// <summary>
		/// Each call appends one word and a space, so a current call followed by a maximum call
		/// gives "current maximum ".
		/// </summary>
		public string Calls = "";

		public WindowMetrics ComputeCurrentWindowMetrics (Activity activity)
		{
			Calls += "current ";
			return java.ComputeCurrentWindowMetrics (activity);
		}

		public WindowMetrics ComputeMaximumWindowMetrics (Activity activity)
		{
			Calls += "maximum ";
			return java.ComputeMaximumWindowMetrics (activity);
		}

		public WindowMetrics ComputeCurrentWindowMetrics (Context context)
		{
			Calls += "context ";
			return java.ComputeCurrentWindowMetrics (context);
		}
	}

	/// <summary>
	/// Records the tracker Java passes in and always returns the same managed Tracker, so identity
	/// can be checked afterwards.
	/// </summary>
	class TrackerDecorator : Java.Lang.Object, IWindowInfoTrackerDecorator {
		public IWindowInfoTracker? Received;
		public readonly IWindowInfoTracker Result = new Tracker ();

		public IWindowInfoTracker? Decorate (IWindowInfoTracker? tracker)
		{
			Received = tracker;
			return Result;
		}
	}

	/// <summary>
	/// Empty managed tracker; the tests only compare its identity and never call a member on it.
	/// </summary>
	class Tracker : Java.Lang.Object, IWindowInfoTracker {
	}

	public void Dispose ()
	{
		// The tracker decorator has no bound reset, so Java's static reset()V is called by name
		// with no arguments.
		IWindowMetricsCalculator.Reset ();
		ManagedCallsJavaTests.Tracker.StaticMethods.InvokeVoidMethod ("reset.()V", null);
	}

	[Fact]
	public void JavaGetOrCreateCallsTheManagedDecoratorOfEachEntryPoint ()
	{
		// All three ways of installing a decorator must change the same Java state. Afterwards
		// OrCreate must give the decorator's own result object, and the calculator Java handed in
		// must be a Java object wrapped in the invoker.
		foreach (var overrideDecorator in new Action<IWindowMetricsCalculatorDecorator> [] {
				IWindowMetricsCalculator.OverrideDecorator, WindowMetricsCalculator.OverrideDecorator, IWindowMetricsCalculator.Companion.OverrideDecorator }) {
			var decorator = new Decorator { Result = new Calculator () };
			overrideDecorator (decorator);
			Assert.Same (decorator.Result, IWindowMetricsCalculator.OrCreate);
			Assert.Equal ("IWindowMetricsCalculatorInvoker", decorator.Received!.GetType ().Name);
		}
	}

	[Fact]
	public void EachResetBringsBackTheUndecoratedCalculator ()
	{
		// Each reset route must undo a decorator installed through the interface, so that OrCreate
		// again wraps Java's calculator instead of returning the managed one.
		foreach (var reset in new Action [] { IWindowMetricsCalculator.Reset, WindowMetricsCalculator.Reset, IWindowMetricsCalculator.Companion.Reset }) {
			IWindowMetricsCalculator.OverrideDecorator (new Decorator { Result = new Calculator () });
			reset ();
			Assert.Equal ("IWindowMetricsCalculatorInvoker", IWindowMetricsCalculator.OrCreate!.GetType ().Name);
		}
	}

	[Fact]
	public void JavaCallsOfAManagedCalculatorReachItsMethodsOrJavasDefault ()
	{
		var calculator = new Calculator ();
		var activity = ManagedCallsJavaTests.Activity;
		// One JNI argument, the activity, serves all four calls, since every signature takes a
		// single reference.
		var args = stackalloc JniArgumentValue [] { new JniArgumentValue (activity) };
		// Builds the JNI signature from the method name and parameter type. For example,
		// "computeMaximumWindowMetrics" and "android/content/Context" give
		// "computeMaximumWindowMetrics.(Landroid/content/Context;)Landroidx/window/layout/WindowMetrics;".
		// The call is virtual on the managed calculator, and the returned local reference is
		// handed over to the wrapper.
		string Call (string method, string parameter) => Java.Lang.Object.GetObject<WindowMetrics> (calculatorMembers.InstanceMethods.InvokeVirtualObjectMethod (
				$"{method}.(L{parameter};)Landroidx/window/layout/WindowMetrics;", calculator, args).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef)!.Bounds!.ToString ()!;
		Assert.Equal ("Rect(0, 0 - 1080, 1200)", Call ("computeCurrentWindowMetrics", "android/app/Activity"));
		Assert.Equal ("Rect(0, 0 - 1080, 2400)", Call ("computeMaximumWindowMetrics", "android/app/Activity"));
		Assert.Equal ("Rect(0, 0 - 1080, 1200)", Call ("computeCurrentWindowMetrics", "android/content/Context"));
		Assert.Equal ("Rect(0, 0 - 1080, 2400)", Call ("computeMaximumWindowMetrics", "android/content/Context"));
		// The fourth call has no managed override, so Java's default runs. Given an Activity, it
		// reaches ComputeMaximumWindowMetrics(Activity), which logs a second "maximum".
		Assert.Equal ("current maximum context maximum ", calculator.Calls);
	}

	[Fact]
	public void JavaDecorateCallsTheManagedTrackerDecorator ()
	{
		var decorator = new TrackerDecorator ();
		var args = stackalloc JniArgumentValue [] { new JniArgumentValue (decorator) };
		// The tracker decorator is installed through Java's static overrideDecorator, with the
		// managed decorator as the argument.
		ManagedCallsJavaTests.Tracker.StaticMethods.InvokeVoidMethod ("overrideDecorator.(Landroidx/window/layout/WindowInfoTrackerDecorator;)V", args);
		// Java's getOrCreate must now return the very managed Tracker that the decorator returned.
		Assert.Same (decorator.Result, ManagedCallsJavaTests.GetTracker ());
		Assert.Equal ("IWindowInfoTrackerInvoker", decorator.Received!.GetType ().Name);
	}

	[Fact]
	public void ManagedExceptionInACallbackReachesTheOuterCaller ()
	{
		// Without a Result, Decorate throws while Java is calling it. The test expects this to
		// reach the caller as a Java.Lang.Throwable that carries the managed message under
		// java.lang.RuntimeException.
		IWindowMetricsCalculator.OverrideDecorator (new Decorator ());
		var e = Assert.Throws<Java.Lang.Throwable> (() => IWindowMetricsCalculator.OrCreate);
		Assert.Equal ("java.lang.RuntimeException: no calculator to decorate with", e.Message);
	}
}
