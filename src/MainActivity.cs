/*
 * Lets the user pick an operating system and a delay, then starts the full-screen display activity
 * with both passed as integer extras. Views are looked up once in OnCreate after the layout is
 * set. The start button's handler reads them on each click. The ad view is loaded at creation and
 * destroyed again in OnDestroy.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using Android.Views;
using LANBEREX.BlueScreen.Android.Helpers;

namespace LANBEREX.BlueScreen.Android
{
    /// <summary>
    /// Main Activity
    /// </summary>
    [Activity(Label = "Blue Screen", MainLauncher = true, Icon = "@drawable/icon", Theme = "@android:style/Theme.NoTitleBar", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        #region Fields
        private RadioButton _lnxRadioButton;
        private Spinner _secondSpinner;
        private RadioButton _win20RadioButton;
        private RadioButton _win7RadioButton;
        private RadioButton _win8RadioButton;
        private RadioButton _win95RadioButton;
        private View _adView;
        #endregion
        #region Methods
        /// <summary>
        /// Called when [create].
        /// </summary>
        /// <param name="bundle">The bundle.</param>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //Set the layout
            SetContentView(Resource.Layout.Main);

            //Get the radio buttons
            _win95RadioButton = FindViewById<RadioButton>(Resource.Id.win95RadioButton);
            _win20RadioButton = FindViewById<RadioButton>(Resource.Id.win20RadioButton);
            _win7RadioButton = FindViewById<RadioButton>(Resource.Id.win7RadioButton);
            _win8RadioButton = FindViewById<RadioButton>(Resource.Id.win8RadioButton);
            _lnxRadioButton = FindViewById<RadioButton>(Resource.Id.lnxRadioButton);

            _secondSpinner = FindViewById<Spinner>(Resource.Id.secondsSpinner);

            //Get the start button
            var startButton = FindViewById<Button>(Resource.Id.ShowScreenButton);
            startButton.Click += delegate
            {
                //Get the selected OS
                var whichOs = (OSesEnum)0;
                // These are independent checks, so if several were checked the last one tested
                // (Linux) would win.
                if (_win95RadioButton.Checked)
                {
                    whichOs = OSesEnum.Windows95;
                }
                if (_win20RadioButton.Checked)
                {
                    whichOs = OSesEnum.Windows2K;
                }
                if (_win7RadioButton.Checked)
                {
                    whichOs = OSesEnum.Windows7;
                }
                if (_win8RadioButton.Checked)
                {
                    whichOs = OSesEnum.Windows8;
                }
                if (_lnxRadioButton.Checked)
                {
                    whichOs = OSesEnum.Linux;
                }
                
                //Start the blue screen
                var intent = new Intent(this, typeof(ShowScreenActivity));

                var bundle2 = new Bundle();
                bundle2.PutInt("which", (int) whichOs);
                // Sends the spinner's item id as an index, not as seconds: the display screen
                // turns 1 to 5 into 10, 20, 30, 45 or 60 seconds of delay, and any other value
                // into an immediate show.
                bundle2.PutInt("second", (int) _secondSpinner.SelectedItemId);

                intent.PutExtras(bundle2);

                StartActivity(intent);
            };

            var tv = FindViewById<TextView>(Resource.Id.infoTextView);
            // Touch is raised for each motion event of a gesture, so one tap can show the toast
            // more than once.
            tv.Touch += delegate
            {
                Toast.MakeText(this, "Sam Carter (@samcarter) :)", ToastLength.Short).Show();
            };

            // Kept in a field so OnDestroy can release the same view.
            _adView = this.FindViewById(Resource.Id.adView);
            AdMobHelper.LoadAd(_adView);
        }

        /// <summary>
        /// Called when [destroy].
        /// </summary>
        protected override void OnDestroy()
        {
            // FindViewById yields null when the layout lacks that id, and the check then skips the
            // JNI call.
            if (_adView != null)
            {
                AdMobHelper.Destroy(_adView);
            }

            // Ad teardown runs before the base call, while the activity is still intact.
            base.OnDestroy();
        }
        #endregion
    }
}
