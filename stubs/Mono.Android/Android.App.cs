// Stand-in for Android's activities, intents and bundles as Xamarin's Mono.Android binds them: the
// members the app calls, and the phone's part that starts, stacks and finishes activities.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        #region The phone
        /// <summary>
        /// The open activities; the last one is on top.
        /// </summary>
        public static readonly List<Activity> BackStack = new List<Activity>();

        /// <summary>
        /// The one lock for all UI work.
        /// </summary>
        public static readonly object UiLock = new object();

        /// <summary>
        /// Starts the app's [Activity(MainLauncher = true)] class, as the phone's launcher does.
        /// </summary>
        public static Activity Launch(Assembly app)
        {
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return Start(new Intent(null, launcher));
        }

        /// <summary>
        /// Creates the intent's activity and puts it on top once its OnCreate has run.
        /// </summary>
        static Activity Start(Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(intent.Activity);
            activity.Intent = intent;
            activity.OnCreate(null);
            BackStack.Add(activity);
            return activity;
        }
        #endregion

        public Intent Intent { get; set; }

        /// <summary>
        /// The root of the view tree that SetContentView inflated.
        /// </summary>
        public View ContentView { get; private set; }

        public void StartActivity(Intent intent) => Start(intent);

        public void Finish()
        {
            if (BackStack.Remove(this))
            {
                OnDestroy();
            }
        }

        public void RunOnUiThread(Action action)
        {
            lock (UiLock)
            {
                action();
            }
        }

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(this, layoutResID);

        public View FindViewById(int id) => ContentView?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void OnBackPressed() => Finish();

        public virtual bool DispatchTouchEvent(MotionEvent ev) => OnTouchEvent(ev);

        public virtual bool OnTouchEvent(MotionEvent e) => false;
    }
}

namespace Android.Content
{
    public abstract class Context
    {
        #region The app's resources
        /// <summary>
        /// A class of the app's R, such as Layout or Drawable.
        /// </summary>
        Type R(string kind) => GetType().Assembly.GetTypes().First(t => t.Name == "Resource").GetNestedType(kind);

        internal string ResourceName(string kind, int id) =>
            R(kind).GetFields().First(f => (int)f.GetRawConstantValue() == id).Name;

        internal int ResourceId(string kind, string name) => (int)R(kind).GetField(name).GetRawConstantValue();

        /// <summary>
        /// A path under the Resources folder that ships beside the app.
        /// </summary>
        internal string ResourcePath(string folder, string file = "") =>
            Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Resources", folder, file);
        #endregion
    }

    public class Intent
    {
        internal readonly Type Activity;
        readonly Dictionary<string, int> _extras = new Dictionary<string, int>();

        public Intent(Context packageContext, Type type)
        {
            Activity = type;
        }

        public void PutExtras(Bundle extras)
        {
            foreach (var extra in extras.Ints)
            {
                _extras[extra.Key] = extra.Value;
            }
        }

        public int GetIntExtra(string name, int defaultValue) => _extras.TryGetValue(name, out var value) ? value : defaultValue;
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}

namespace Android.OS
{
    public class Bundle
    {
        internal readonly Dictionary<string, int> Ints = new Dictionary<string, int>();

        public void PutInt(string key, int value) => Ints[key] = value;
    }
}
