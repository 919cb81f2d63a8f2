// Stand-in for Unity's Java bridge (AndroidJavaClass, AndroidJavaObject) and the Android activity
// that hosts the game. The activity is a billing and ad host that can't run here: each call prints
// "activity <method>(<args>)" and returns the default, so `buy` answers unpaid and nothing comes back.
// A grant reaches the game only as the activity's message (SetVivo, VideoHandleAds), sent by the host.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string label;

        internal AndroidJavaObject(string label) { this.label = label; }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine(label + " " + methodName + "(" + string.Join(", ", args) + ")");
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(ReturnType);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly AndroidJavaObject activity = new AndroidJavaObject("activity");
        readonly string className;

        public AndroidJavaClass(string className) : base(className) { this.className = className; }

        /// <summary>UnityPlayer's currentActivity is the activity; nothing else is reachable.</summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" && activity is FieldType a) return a;
            return default(FieldType);
        }
    }
}
