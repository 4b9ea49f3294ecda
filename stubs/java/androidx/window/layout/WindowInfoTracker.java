// Stand-in for androidx.window.layout.WindowInfoTracker: getOrCreate gives what the current
// decorator makes of the default tracker, and windowLayoutInfo gives an Activity's current layout
// at once (the library's gives a stream of them).
package androidx.window.layout;

import android.app.Activity;

public interface WindowInfoTracker {
	WindowLayoutInfo windowLayoutInfo (Activity activity);

	static WindowInfoTracker getOrCreate () {
		return DefaultWindowInfoTracker.decorator.decorate (new DefaultWindowInfoTracker ());
	}

	static void overrideDecorator (WindowInfoTrackerDecorator overridingDecorator) {
		DefaultWindowInfoTracker.decorator = overridingDecorator;
	}

	static void reset () {
		DefaultWindowInfoTracker.decorator = EmptyDecorator.INSTANCE;
	}
}
