// Stand-in for Xamarin's Java bridge: no Java runs here, so JNIEnv hands out class and method
// handles and reports each static call it is asked to make.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        /// <summary>
        /// What each handle stands for; a handle is its index here.
        /// </summary>
        static readonly List<string> Handles = new List<string> { null };

        static IntPtr Handle(string name)
        {
            lock (Handles)
            {
                Handles.Add(name);
                return (IntPtr)(Handles.Count - 1);
            }
        }

        public static IntPtr FindClass(string classname) => Handle(classname);

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) => Handle($"{Handles[(int)jclass]}.{name} {sig}");

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) =>
            Console.WriteLine($"JNI: {Handles[(int)jmethod]} ({string.Join(", ", parms)})");
    }

    public struct JValue
    {
        readonly object _value;

        public JValue(object value)
        {
            _value = value;
        }

        public override string ToString() => _value?.ToString();
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
