// Compile-only stand-in for the AdMob banner view.
package com.google.ads;

public class AdView extends android.view.View {
    public void loadAd(AdRequest request) {
    }

    public void destroy() {
    }
}
