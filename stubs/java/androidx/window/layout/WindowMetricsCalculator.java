// Stand-in for androidx.window.layout.WindowMetricsCalculator: getOrCreate gives what the current
// decorator makes of the default calculator. A Context method hands an Activity to the Activity
// method and gives a plain Context its display's bounds.
package androidx.window.layout;

import android.app.Activity;
import android.content.Context;

public interface WindowMetricsCalculator {
	Companion Companion = new Companion ();

	WindowMetrics computeCurrentWindowMetrics (Activity activity);

	WindowMetrics computeMaximumWindowMetrics (Activity activity);

	default WindowMetrics computeCurrentWindowMetrics (Context context) {
		return context instanceof Activity activity ? computeCurrentWindowMetrics (activity) : new WindowMetrics (context.getDisplayBounds (), context.getDisplayBounds ());
	}

	default WindowMetrics computeMaximumWindowMetrics (Context context) {
		return context instanceof Activity activity ? computeMaximumWindowMetrics (activity) : new WindowMetrics (context.getDisplayBounds (), context.getDisplayBounds ());
	}

	static WindowMetricsCalculator getOrCreate () {
		return Companion.getOrCreate ();
	}

	static void overrideDecorator (WindowMetricsCalculatorDecorator overridingDecorator) {
		Companion.overrideDecorator (overridingDecorator);
	}

	static void reset () {
		Companion.reset ();
	}

	final class Companion {
		private WindowMetricsCalculatorDecorator decorator = EmptyDecorator.INSTANCE;

		private Companion () {
		}

		public WindowMetricsCalculator getOrCreate () {
			return decorator.decorate (new DefaultWindowMetricsCalculator ());
		}

		public void overrideDecorator (WindowMetricsCalculatorDecorator overridingDecorator) {
			decorator = overridingDecorator;
		}

		public void reset () {
			decorator = EmptyDecorator.INSTANCE;
		}
	}
}
