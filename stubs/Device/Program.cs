// Stand-in for the phone: launches the app's launcher activity, reads taps as typed lines and
// prints the top activity and what its root view shows after each line.
using System;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;
using LANBEREX.BlueScreen.Android;

lock (Activity.UiLock)
{
    Activity.Launch(typeof(Resource).Assembly);
}
Show();
for (string line; Activity.BackStack.Count > 0 && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words.Length == 2 && words[0] == "wait")
        {
            Thread.Sleep(TimeSpan.FromSeconds(double.Parse(words[1])));
        }
        else
        {
            lock (Activity.UiLock)
            {
                Do(words, Activity.BackStack[^1]);
            }
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("can't: " + e.Message);
    }
    Show();
}
lock (Activity.UiLock)
{
    while (Activity.BackStack.Count > 0)
    {
        Activity.BackStack[^1].Finish();
    }
}

static void Do(string[] words, Activity top)
{
    switch (words.Length > 0 ? words[0] : "")
    {
        case "tap" when words.Length == 2:
            var view = Find(top, words[1]);
            if (view is Button)
            {
                view.PerformClick();
            }
            else
            {
                view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
            }
            break;
        case "select" when words.Length == 3:
            ((Spinner)Find(top, words[1])).SetSelection(int.Parse(words[2]));
            break;
        case "touch" when words.Length == 1:
            top.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
            top.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
            break;
        case "back" when words.Length == 1:
            top.OnBackPressed();
            break;
        default:
            throw new ArgumentException("unknown command; use tap <id>, select <id> <position>, touch, back, wait <seconds> or quit");
    }
}

/// <summary>
/// The view on the top screen with this id name from Resource.Id.
/// </summary>
static View Find(Activity top, string name)
{
    var field = typeof(Resource.Id).GetField(name);
    return (field == null ? null : top.FindViewById((int)field.GetRawConstantValue()))
        ?? throw new ArgumentException("no view " + name + " on " + top.GetType().Name);
}

static void Show()
{
    lock (Activity.UiLock)
    {
        var top = Activity.BackStack.Count > 0 ? Activity.BackStack[^1] : null;
        Console.WriteLine(top == null ? "no activity is open" : $"{top.GetType().Name} shows {top.ContentView?.Background ?? "nothing"}");
    }
}
