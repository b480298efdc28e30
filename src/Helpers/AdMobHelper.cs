/*
 * Forwards ad loading and teardown for a view to static void methods of a Java class through JNI,
 * looking up each method ID on every call.
 */
using System;
using Android.Views;
using Android.Runtime;

namespace LANBEREX.BlueScreen.Android.Helpers
{
    public static class AdMobHelper
    {
        /// <summary>
        /// Resolved once, when the type is first used, and shared by both methods.
        /// </summary>
        static readonly IntPtr HelperClass = JNIEnv.FindClass("bluescreen/admob/AdMobHelper");

        public static void LoadAd(View view)
        {
            var loadAdMethod = JNIEnv.GetStaticMethodID(HelperClass, "loadAd", "(Landroid/view/View;)V");

            JNIEnv.CallStaticVoidMethod(HelperClass, loadAdMethod, new JValue(view));
        }

        public static void Destroy(View view)
        {
            var destroyMethod = JNIEnv.GetStaticMethodID(HelperClass, "destroy", "(Landroid/view/View;)V");

            JNIEnv.CallStaticVoidMethod(HelperClass, destroyMethod, new JValue(view));
        }
    }
}
