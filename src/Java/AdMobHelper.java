package bluescreen.admob;

import android.view.View;
import com.google.ads.AdRequest;
import com.google.ads.AdView;

/**
 * The banner ad helper that AdMobHelper.cs calls by JNI.
 */
public class AdMobHelper {
    public static void loadAd(View view) {
        ((AdView) view).loadAd(new AdRequest());
    }

    public static void destroy(View view) {
        ((AdView) view).destroy();
    }
}
