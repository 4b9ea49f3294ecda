// Stand-in for the library's own tracker, on a device that folds down the middle: an Activity's
// window has one display feature, the fold, at its vertical centre line.
package androidx.window.layout;

import android.app.Activity;
import android.graphics.Rect;
import java.util.List;

final class DefaultWindowInfoTracker implements WindowInfoTracker {
	static WindowInfoTrackerDecorator decorator = EmptyDecorator.INSTANCE;

	@Override
	public WindowLayoutInfo windowLayoutInfo (Activity activity) {
		Rect window = activity.getWindowBounds ();
		int middle = (window.left + window.right) / 2;
		return new WindowLayoutInfo (List.of (new Fold (new Rect (middle, window.top, middle, window.bottom))));
	}
}
