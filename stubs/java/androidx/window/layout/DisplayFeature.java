// Stand-in for androidx.window.layout.DisplayFeature.
package androidx.window.layout;

import android.graphics.Rect;

public interface DisplayFeature {
	Rect getBounds ();
}
