// Stand-in for androidx.window.layout.WindowMetrics: a window's bounds and its insets within the
// display.
package androidx.window.layout;

import android.graphics.Rect;
import androidx.core.view.WindowInsetsCompat;

public final class WindowMetrics {
	private final Rect bounds;
	private final WindowInsetsCompat insets;

	WindowMetrics (Rect bounds, Rect display) {
		this.bounds = bounds;
		insets = new WindowInsetsCompat (bounds, display);
	}

	public Rect getBounds () {
		return bounds;
	}

	public WindowInsetsCompat getWindowInsets () {
		return insets;
	}
}
