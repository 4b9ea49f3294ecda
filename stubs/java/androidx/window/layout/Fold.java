// Stand-in for the library's display features: a fold of the display, with its bounds.
package androidx.window.layout;

import android.graphics.Rect;

final class Fold implements DisplayFeature {
	private final Rect bounds;

	Fold (Rect bounds) {
		this.bounds = bounds;
	}

	@Override
	public Rect getBounds () {
		return bounds;
	}
}
