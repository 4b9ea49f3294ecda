// Stand-in for Android's android.content.Context: it knows the bounds of its display.
package android.content;

import android.graphics.Rect;

public class Context {
	private final Rect displayBounds;

	public Context (Rect displayBounds) {
		this.displayBounds = displayBounds;
	}

	public Rect getDisplayBounds () {
		return displayBounds;
	}
}
