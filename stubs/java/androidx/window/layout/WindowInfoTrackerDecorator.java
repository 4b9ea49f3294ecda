// Stand-in for androidx.window.layout.WindowInfoTrackerDecorator.
package androidx.window.layout;

public interface WindowInfoTrackerDecorator {
	WindowInfoTracker decorate (WindowInfoTracker tracker);
}
