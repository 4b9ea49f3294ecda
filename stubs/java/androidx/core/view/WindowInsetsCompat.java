// Stand-in for androidx.core.view.WindowInsetsCompat: how far a window lies inside each edge of
// its display.
package androidx.core.view;

import android.graphics.Rect;

public final class WindowInsetsCompat {
	private final int left, top, right, bottom;

	public WindowInsetsCompat (Rect window, Rect display) {
		left = window.left - display.left;
		top = window.top - display.top;
		right = display.right - window.right;
		bottom = display.bottom - window.bottom;
	}

	@Override
	public String toString () {
		return "WindowInsetsCompat{left=" + left + ", top=" + top + ", right=" + right + ", bottom=" + bottom + "}";
	}
}
