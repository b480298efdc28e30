// Compile-only stand-in for Android's android.view.View.
package android.view;

public class View {
}
