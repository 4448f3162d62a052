// Stand-in for the phone's native layer (channel SDK sign-in and billing, web view, Weibo,
// notifications, app store, device), which these machines lack. It keeps every call it is handed,
// in order, in Calls; the device is this machine; billing answers unpaid unless a test sets Paid.
using System;
using System.Collections.Generic;

namespace Platform
{
    public static class NativeLayer
    {
        public static readonly List<string> Calls = new List<string>();

        public static readonly string DeviceId = Environment.MachineName;

        public static bool Paid;

        public static void Call(string method, params object[] args)
        {
            Calls.Add(method + "(" + string.Join(", ", args) + ")");
        }

        public static string Pay(params object[] args)
        {
            Call("Pay", args);
            return Paid ? "paid" : "unpaid";
        }
    }
}
