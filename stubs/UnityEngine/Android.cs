// Stand-in for UnityEngine's AndroidJavaClass and AndroidJavaObject, the Android device's Java side:
// calls are kept on the object; starting an activity shows the intent it got on standard output,
// and Settings$Secure.getString answers the values the host set (Host.secureSettings).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public readonly string className;
        readonly List<(string method, object[] args)> calls = new List<(string, object[])>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            if (methodName == "startActivity" && args[0] is AndroidJavaObject intent)
            {
                Console.WriteLine("startActivity " + intent.className + ": " + string.Join(", ", intent.calls.Select(c => c.method + "(" + string.Join(", ", c.args) + ")")));
            }
        }

        // A getter answers a new object; a setter answers this one, as the intent's builders do.
        public T Call<T>(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            object answer = methodName.StartsWith("get") ? new AndroidJavaObject(methodName.Substring(3)) : this;
            return (T)answer;
        }

        public T GetStatic<T>(string fieldName)
        {
            object answer = typeof(T) == typeof(string) ? className + "." + fieldName : new AndroidJavaObject(className + "." + fieldName);
            return (T)answer;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Host.secureSettings.TryGetValue(args.Last() as string ?? "", out string value);
            return className == "android.provider.Settings$Secure" && methodName == "getString" ? (T)(object)value : default;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
