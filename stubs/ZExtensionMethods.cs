// Stand-in for Z.ExtensionMethods (not served here). Only the member the plug-in calls is here.
using System;

namespace Z.ExtensionMethods
{
    public static class ObjectExtensions
    {
        /// <summary>Runs the action on the object and hands the object back.</summary>
        public static T With<T>(this T obj, Action<T> action)
        {
            action(obj);
            return obj;
        }
    }
}
