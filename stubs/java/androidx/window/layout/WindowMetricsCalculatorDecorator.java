// Stand-in for androidx.window.layout.WindowMetricsCalculatorDecorator.
package androidx.window.layout;

public interface WindowMetricsCalculatorDecorator {
	WindowMetricsCalculator decorate (WindowMetricsCalculator calculator);
}
