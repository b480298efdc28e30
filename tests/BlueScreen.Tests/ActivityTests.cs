using System;
using System.IO;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using LANBEREX.BlueScreen.Android;
using Xunit;

namespace BlueScreen.Tests
{
    /// <summary>
    /// The app's activities, launched and tapped through the Mono.Android stand-in as the Device does.
    /// </summary>
    public class ActivityTests : IDisposable
    {
        readonly StringWriter _output = new StringWriter();
        readonly Activity _main;

        public ActivityTests()
        {
            // Output is redirected before Launch so that anything printed while the main activity
            // is created is captured; the banner test relies on the loadAd call printed then.
            Console.SetOut(_output);
            _main = Activity.Launch(typeof(Resource).Assembly);
        }

        public void Dispose()
        {
            // Finish removes the top activity and runs its OnDestroy, so activities are destroyed
            // newest first until the stack is empty.
            while (Activity.BackStack.Count > 0)
            {
                Activity.BackStack[^1].Finish();
            }
        }

        static Activity Top => Activity.BackStack[^1];

        static string Shown => Top.ContentView.Background;

        /// <summary>
        /// Looks the id up in the main screen's views only; an id that is not there gives null and
        /// so a NullReferenceException.
        /// </summary>
        void Tap(int id) => _main.FindViewById(id).PerformClick();

        static void TouchScreen()
        {
            Top.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
            Top.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
        }

        [Theory]
        [InlineData(Resource.Id.win95RadioButton, "windows95")]
        [InlineData(Resource.Id.win20RadioButton, "windows2000")]
        [InlineData(Resource.Id.win7RadioButton, "windows7")]
        [InlineData(Resource.Id.win8RadioButton, "windows8")]
        [InlineData(Resource.Id.lnxRadioButton, "linux")]
        [InlineData(null, "linux")]
        public void ChosenOsShowsItsDrawableAtOnce(int? radioButton, string drawable)
        {
            // The null row taps no radio button and still expects "linux", so it checks what is
            // shown when nothing was chosen.
            if (radioButton != null)
            {
                Tap(radioButton.Value);
            }
            Tap(Resource.Id.ShowScreenButton);
            Assert.IsType<ShowScreenActivity>(Top);
            Assert.Equal(drawable, Shown);
        }

        [Fact]
        public void DelayedScreenIsBlackUntilTheDelayIsOver()
        {
            Tap(Resource.Id.win7RadioButton);
            // Position 1 of the seconds spinner must keep the screen black at 9 seconds and show
            // the drawable by 11 seconds, so this test sleeps for real time.
            _main.FindViewById<Spinner>(Resource.Id.secondsSpinner).SetSelection(1);
            Tap(Resource.Id.ShowScreenButton);
            Assert.Equal("Black", Shown);
            Thread.Sleep(9000);
            Assert.Equal("Black", Shown);
            Thread.Sleep(2000);
            Assert.Equal("windows7", Shown);
        }

        [Fact]
        public void BackKeepsTheScreenAndTheFifthTapClosesIt()
        {
            Tap(Resource.Id.ShowScreenButton);
            var screen = Top;
            // Back is pressed first; the asserts then require four touches to leave the screen
            // open and a fifth to return to the main activity.
            screen.OnBackPressed();
            for (var i = 0; i < 4; i++)
            {
                TouchScreen();
            }
            Assert.Same(screen, Top);
            TouchScreen();
            Assert.Same(_main, Top);
        }

        [Fact]
        public void InfoTextShowsTheToast()
        {
            _main.FindViewById(Resource.Id.infoTextView).DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
            Assert.Contains("toast: Sam Carter (@samcarter) :)", _output.ToString());
        }

        [Fact]
        public void BannerAdIsLoadedOnOpenAndDestroyedOnClose()
        {
            // {0} takes the Java method name; the view argument prints through View.ToString,
            // which gives its layout element and id.
            const string call = "JNI: bluescreen/admob/AdMobHelper.{0} (Landroid/view/View;)V (com.google.ads.AdView @+id/adView)";
            Assert.Contains(string.Format(call, "loadAd"), _output.ToString());
            // Finishing the main activity runs its OnDestroy, where the destroy call is expected
            // to be printed.
            _main.Finish();
            Assert.Contains(string.Format(call, "destroy"), _output.ToString());
        }

        [Theory]
        [InlineData(3, 9, "windows7")]
        [InlineData(3, null, "windows7")]
        [InlineData(null, 0, "windows95")]
        public void ScreenFallsBackWhenAnExtraIsMissingOrOutOfRange(int? which, int? second, string drawable)
        {
            // Only the extras that are put reach the intent; a missing key makes GetIntExtra
            // return its default. Each row, with a "second" of 9, 0 or none, expects the drawable
            // straight after StartActivity.
            var extras = new Bundle();
            if (which != null)
            {
                extras.PutInt("which", which.Value);
            }
            if (second != null)
            {
                extras.PutInt("second", second.Value);
            }
            var intent = new Intent(_main, typeof(ShowScreenActivity));
            intent.PutExtras(extras);
            _main.StartActivity(intent);
            Assert.Equal(drawable, Shown);
        }
    }
}
