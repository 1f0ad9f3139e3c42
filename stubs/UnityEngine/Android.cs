// Stand-in for the game's Android activity and its store, not Android: each call is printed; the
// store answers unpaid unless a test itself sets it paid.
using System;

namespace UnityEngine
{
    /// <summary>Stand-in for the activity: prints `currentActivity.method(args)`; 购买道具 asks the store.</summary>
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine($"currentActivity.{methodName}({string.Join(", ", args)})");
            if (methodName != "购买道具") return;
            Console.WriteLine(AndroidStore.Paid ? "store: paid" : "store: unpaid");
            // As UnitySendMessage does on a completed purchase.
            if (AndroidStore.Paid) GameObject.Find("激光")?.SendMessage("购买成功增加完美跳跃次数", args[0].ToString());
        }
    }

    /// <summary>Stand-in for AndroidJavaClass: UnityPlayer's currentActivity is the activity stand-in.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject => (T)new AndroidJavaObject();
    }

    /// <summary>Stand-in for the store behind the activity: unpaid; only a test's own call sets it paid.</summary>
    public static class AndroidStore
    {
        public static bool Paid;
    }
}
