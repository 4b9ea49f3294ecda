// Stand-in for Android's android.graphics.Rect: a rectangle's four edges.
package android.graphics;

public class Rect {
	public final int left, top, right, bottom;

	public Rect (int left, int top, int right, int bottom) {
		this.left = left;
		this.top = top;
		this.right = right;
		this.bottom = bottom;
	}

	@Override
	public String toString () {
		return "Rect(" + left + ", " + top + " - " + right + ", " + bottom + ")";
	}
}
