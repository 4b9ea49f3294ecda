// Stand-in for the library's identity decorator of both kinds, which reset restores.
package androidx.window.layout;

public final class EmptyDecorator implements WindowMetricsCalculatorDecorator, WindowInfoTrackerDecorator {
	public static final EmptyDecorator INSTANCE = new EmptyDecorator ();

	private EmptyDecorator () {
	}

	@Override
	public WindowMetricsCalculator decorate (WindowMetricsCalculator calculator) {
		return calculator;
	}

	@Override
	public WindowInfoTracker decorate (WindowInfoTracker tracker) {
		return tracker;
	}
}
