// Stand-in for the library's own calculator: an Activity's current bounds are its window's, its
// maximum bounds its display's.
package androidx.window.layout;

import android.app.Activity;

final class DefaultWindowMetricsCalculator implements WindowMetricsCalculator {
	@Override
	public WindowMetrics computeCurrentWindowMetrics (Activity activity) {
		return new WindowMetrics (activity.getWindowBounds (), activity.getDisplayBounds ());
	}

	@Override
	public WindowMetrics computeMaximumWindowMetrics (Activity activity) {
		return new WindowMetrics (activity.getDisplayBounds (), activity.getDisplayBounds ());
	}
}
