// Stand-in for Android's android.app.Activity: a Context that also knows its window's bounds.
package android.app;

import android.content.Context;
import android.graphics.Rect;

public class Activity extends Context {
	private final Rect windowBounds;

	public Activity (Rect displayBounds, Rect windowBounds) {
		super (displayBounds);
		this.windowBounds = windowBounds;
	}

	public Rect getWindowBounds () {
		return windowBounds;
	}
}
