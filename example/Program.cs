/*
 * The example: the host's part of an app. It makes an Activity and a plain Context from the display
 * and window sizes given as WIDTHxHEIGHT, gets the calculator, and prints the current and maximum
 * bounds and insets for both. Then it overrides the decorator with a managed one, whose calculator
 * answers an Activity's maximum bounds as its current ones, prints what that computes for the
 * Activity and for the Activity passed as a Context, resets, and prints once more.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using AndroidX.Window.Layout;

if (args.Length != 2 || Parse (args [0]) is not var (displayWidth, displayHeight) || Parse (args [1]) is not var (windowWidth, windowHeight)) {
	Console.Error.WriteLine ("usage: example DISPLAY WINDOW, each WIDTHxHEIGHT, for example 1080x2400 1080x1200");
	return 1;
}
var activity = new Activity (new Rect (0, 0, displayWidth, displayHeight), new Rect (0, 0, windowWidth, windowHeight));
Print ("activity", activity, "context", new Context (new Rect (0, 0, displayWidth, displayHeight)));
IWindowMetricsCalculator.OverrideDecorator (new MaximizingDecorator ());
Print ("decorated", activity, "decorated as context", activity);
IWindowMetricsCalculator.Reset ();
Print ("reset", activity, "reset as context", activity);
return 0;

static (int, int)? Parse (string size)
{
	var parts = size.Split ('x');
	return parts.Length == 2 && int.TryParse (parts [0], out var width) && int.TryParse (parts [1], out var height) ? (width, height) : null;
}

static void Print (string label, Activity activity, string contextLabel, Context context)
{
	var calculator = IWindowMetricsCalculator.OrCreate!;
	Show (label + " current", calculator.ComputeCurrentWindowMetrics (activity));
	Show (label + " maximum", calculator.ComputeMaximumWindowMetrics (activity));
	Show (contextLabel + " current", calculator.ComputeCurrentWindowMetrics (context));
	Show (contextLabel + " maximum", calculator.ComputeMaximumWindowMetrics (context));
}

static void Show (string label, WindowMetrics metrics) => Console.WriteLine ($"{label}: {metrics.Bounds} {metrics.WindowInsets}");

class MaximizingDecorator : Java.Lang.Object, IWindowMetricsCalculatorDecorator {
	public IWindowMetricsCalculator? Decorate (IWindowMetricsCalculator? calculator) => new MaximizedCalculator (calculator!);
}

class MaximizedCalculator : Java.Lang.Object, IWindowMetricsCalculator {
	readonly IWindowMetricsCalculator calculator;

	public MaximizedCalculator (IWindowMetricsCalculator calculator)
	{
		this.calculator = calculator;
	}

	public WindowMetrics ComputeCurrentWindowMetrics (Activity activity) => calculator.ComputeMaximumWindowMetrics (activity);

	public WindowMetrics ComputeMaximumWindowMetrics (Activity activity) => calculator.ComputeMaximumWindowMetrics (activity);
}
