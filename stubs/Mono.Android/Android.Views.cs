// Stand-in for Android's views, widgets, touch events and colours as Xamarin's Mono.Android binds
// them: the members the app calls, and the inflation of the app's Resources/layout/*.axml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace Android.Views
{
    public class View
    {
        public Context Context { get; internal set; }
        public int Id { get; set; }
        public ViewGroup Parent { get; internal set; }

        /// <summary>
        /// What the view shows: the name of its drawable or its colour.
        /// </summary>
        public string Background { get; private set; }

        /// <summary>
        /// The layout element and id the view was inflated from.
        /// </summary>
        internal string Source;

        public event EventHandler Click;
        public event EventHandler Touch;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        /// <summary>
        /// The MotionEvent is dropped and Touch gets EventArgs.Empty, unlike Xamarin, which passes
        /// the event in View.TouchEventArgs. A ViewGroup also never hands the event on to its
        /// children, as Android's does.
        /// </summary>
        public bool DispatchTouchEvent(MotionEvent e)
        {
            Touch?.Invoke(this, EventArgs.Empty);
            return Touch != null;
        }

        public void SetBackgroundResource(int resid)
        {
            var name = Context.ResourceName("Drawable", resid);
            if (!File.Exists(Context.ResourcePath("drawable", name + ".png")))
            {
                throw new FileNotFoundException("No drawable " + name);
            }
            Background = name;
        }

        /// <summary>
        /// Color here is an enum holding only Black, so Background becomes the name "Black", unlike
        /// Android, where a colour is an ARGB value.
        /// </summary>
        public void SetBackgroundColor(Color color) => Background = color.ToString();

        public virtual View FindViewById(int id) => Id == id ? this : null;

        public override string ToString() => Source;
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        public override View FindViewById(int id) =>
            base.FindViewById(id) ?? Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater
    {
        static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// Builds the layout's view tree: each element becomes the widget of its name, or a plain View.
        /// </summary>
        internal static View Inflate(Context context, int layoutResId) =>
            Create(context, XElement.Load(context.ResourcePath("layout", context.ResourceName("Layout", layoutResId) + ".axml")));

        static View Create(Context context, XElement element)
        {
            // An element with no Android.Widget class of that name, such as a fully qualified
            // custom view, becomes a plain View here, whereas Android would load that class.
            var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName) ?? typeof(View);
            var view = (View)Activator.CreateInstance(type);
            var id = (string)element.Attribute(Android + "id");
            view.Context = context;
            view.Source = $"{element.Name.LocalName} {id}";
            if (id != null)
            {
                view.Id = context.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            }
            var entries = (string)element.Attribute(Android + "entries");
            if (entries != null)
            {
                ((Spinner)view).Items = StringArray(context, entries.Substring(entries.IndexOf('/') + 1));
            }
            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(context, child));
            }
            return view;
        }

        static string[] StringArray(Context context, string name) =>
            Directory.GetFiles(context.ResourcePath("values"), "*.xml")
                .SelectMany(file => XElement.Load(file).Elements("string-array"))
                .First(array => (string)array.Attribute("name") == name)
                .Elements("item").Select(item => item.Value).ToArray();
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1
    }

    public class MotionEvent
    {
        public MotionEvent(MotionEventActions action)
        {
            Action = action;
        }

        public MotionEventActions Action { get; }
    }

    public class GestureDetector
    {
        public interface IOnGestureListener
        {
        }
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>
    /// The app imports this namespace and calls nothing in it.
    /// </summary>
    public class InputMethodManager
    {
    }
}

namespace Android.Graphics
{
    public enum Color
    {
        Black
    }
}

namespace Android.Widget
{
    public class TextView : Views.View
    {
    }

    public class Button : TextView
    {
    }

    public class RadioButton : Button
    {
        public bool Checked { get; set; }

        /// <summary>
        /// Checks this button and unchecks the rest of its RadioGroup.
        /// </summary>
        public override bool PerformClick()
        {
            if (Parent is RadioGroup group)
            {
                foreach (var button in group.Children.OfType<RadioButton>())
                {
                    button.Checked = false;
                }
            }
            Checked = true;
            return base.PerformClick();
        }
    }

    public class LinearLayout : Views.ViewGroup
    {
    }

    public class RadioGroup : LinearLayout
    {
    }

    public class Spinner : Views.View
    {
        internal string[] Items;
        int _position;

        public long SelectedItemId => _position;

        public void SetSelection(int position)
        {
            if (position < 0 || position >= Items.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(position), "The spinner has " + Items.Length + " items");
            }
            _position = position;
        }
    }

    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        readonly string _text;

        Toast(string text)
        {
            _text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>
        /// Writes the text to the console instead of showing it on screen as Android does.
        /// </summary>
        public void Show() => Console.WriteLine("toast: " + _text);
    }
}
