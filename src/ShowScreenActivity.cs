using System;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Views.InputMethods;
using LANBEREX.BlueScreen.Android.Helpers;
using System.Timers;
using Android.Content;

namespace LANBEREX.BlueScreen.Android
{
    /// <summary>
    /// ShowScreenActivity
    /// </summary>
    [Activity(Label = "", Theme = "@android:style/Theme.NoTitleBar.Fullscreen", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class ShowScreenActivity : Activity, GestureDetector.IOnGestureListener
    {
        #region Fields
        /// <summary>
        /// Represents the main layout
        /// </summary>
        private LinearLayout _mainLinearLayout;

        /// <summary>
        /// The timer
        /// </summary>
        private Timer _tmr;
        /// <summary>
        /// The touch count
        /// </summary>
        private int _touchCount;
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
            SetContentView(Resource.Layout.ShowScreenLayout);

            //Get the main layout
            _mainLinearLayout = FindViewById<LinearLayout>(Resource.Id.mainLayout);

            //Get the selected os through intent
            var selOs = (OSesEnum)Intent.GetIntExtra("which", (int)OSesEnum.Windows95);

            //Get the after seconds through intent
            var afterSeconds = GetSeconds(Intent.GetIntExtra("second", 0));

            // A missing "second" extra defaults to index 0, which GetSeconds turns into 0, so the
            // screen is shown at once.
            if (afterSeconds == 0)
            {
                ShowSelectedOs(selOs);
            }
            else
            {
                // The screen stays black until the timer fires.
                _mainLinearLayout.SetBackgroundColor(Color.Black);

                // Timer takes milliseconds; for example, 45 seconds gives an interval of 45000.
                _tmr = new Timer(TimeSpan.FromSeconds(afterSeconds).TotalMilliseconds);

                // Elapsed runs on a worker thread, so the view change is posted to the UI thread.
                _tmr.Elapsed += (sender, args) =>
                {
                    RunOnUiThread(() => ShowSelectedOs(selOs));
                    // System.Timers.Timer repeats by default; stopping it makes the screen be set
                    // only once.
                    _tmr.Stop();
                };
                _tmr.Start();
            }
        }

        /// <summary>
        /// Shows the selected os.
        /// </summary>
        /// <param name="whichOs">The which os.</param>
        private void ShowSelectedOs(OSesEnum whichOs)
        {
            // Any value that is not one of the four Windows members, including 0, shows the Linux
            // screen.
            switch (whichOs)
            {
                case OSesEnum.Windows95:
                    _mainLinearLayout.SetBackgroundResource(Resource.Drawable.windows95);
                    break;
                case OSesEnum.Windows2K:
                    _mainLinearLayout.SetBackgroundResource(Resource.Drawable.windows2000);
                    break;
                case OSesEnum.Windows7:
                    _mainLinearLayout.SetBackgroundResource(Resource.Drawable.windows7);
                    break;
                case OSesEnum.Windows8:
                    _mainLinearLayout.SetBackgroundResource(Resource.Drawable.windows8);
                    break;
                default:
                    _mainLinearLayout.SetBackgroundResource(Resource.Drawable.linux);
                    break;
            }
        }

        /// <summary>
        /// Gets the seconds.
        /// </summary>
        /// <param name="idx">The idx.</param>
        /// <returns>System.Int32.</returns>
        private static int GetSeconds(int idx)
        {
            // The delay choices are indexes 1 to 5; 0 and anything outside that range mean no
            // delay.
            switch (idx)
            {
                case 1:
                    return 10;
                case 2:
                    return 20;
                case 3:
                    return 30;
                case 4:
                    return 45;
                case 5:
                    return 60;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Called when [down].
        /// </summary>
        /// <param name="e">The e.</param>
        /// <returns>System.Boolean.</returns>
        public bool OnDown(MotionEvent e)
        {
            return false;
        }

        /// <summary>
        /// Called when [fling].
        /// </summary>
        /// <param name="e1">The e1.</param>
        /// <param name="e2">The e2.</param>
        /// <param name="velocityX">The velocity x.</param>
        /// <param name="velocityY">The velocity y.</param>
        /// <returns>System.Boolean.</returns>
        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return false;
        }

        /// <summary>
        /// Called when [long press].
        /// </summary>
        /// <param name="e">The e.</param>
        public void OnLongPress(MotionEvent e)
        {
        }

        /// <summary>
        /// Called when [scroll].
        /// </summary>
        /// <param name="e1">The e1.</param>
        /// <param name="e2">The e2.</param>
        /// <param name="distanceX">The distance x.</param>
        /// <param name="distanceY">The distance y.</param>
        /// <returns>System.Boolean.</returns>
        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return false;
        }

        /// <summary>
        /// Called when [show press].
        /// </summary>
        /// <param name="e">The e.</param>
        public void OnShowPress(MotionEvent e)
        {
            
        }

        /// <summary>
        /// Called when [single tap up].
        /// </summary>
        /// <param name="e">The e.</param>
        /// <returns>System.Boolean.</returns>
        public bool OnSingleTapUp(MotionEvent e)
        {
            return false;
        }

        /// <summary>
        /// Called when [destroy].
        /// </summary>
        protected override void OnDestroy()
        {
            // A screen closed before the delay ends must not be painted by its timer later.
            _tmr?.Dispose();

            base.OnDestroy();
        }

        /// <summary>
        /// Called when [back pressed].
        /// </summary>
        public override void OnBackPressed()
        {
        }

        /// <summary>
        /// Called when [touch event].
        /// </summary>
        /// <param name="e">The e.</param>
        /// <returns>System.Boolean.</returns>
        public override bool OnTouchEvent(MotionEvent e)
        {
            // Only finger-up counts, so one tap adds one, not one per down and move event.
            if (e.Action != MotionEventActions.Up)
            {
                return false;
            }
            _touchCount++;
            // The count is never reset, so the fifth release closes the screen, however far apart
            // the taps are.
            if (_touchCount < 5)
            {
                return false;
            }

            // Finish is the only way out of this screen, because Back does nothing.
            Finish();

            return true;
        }

        #endregion
    }
}
