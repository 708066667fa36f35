// Stand-in for Unity's Java bridge and the Android player's ad plug-in behind it
// (com.unity3d.player.UnityPlayer), which are not here. It keeps which ad types are loaded; the
// viewer's answer to a shown ad comes back later as the player's message, OnAdsCompleted or
// OnAdsRejected, which whoever plays the game passes on.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        // The ad types (the int that crosses the bridge) loaded and not yet shown.
        static readonly HashSet<int> loaded = new HashSet<int>();

        public AndroidJavaClass(string className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Call(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)Call(methodName, args);
        }

        object Call(string methodName, object[] args)
        {
            int adsType = (int)args[0];
            switch (methodName)
            {
                case "requestAds":
                    loaded.Add(adsType);
                    return true;
                case "isAdsAvailable":
                    return loaded.Contains(adsType);
                case "showAds":
                    loaded.Remove(adsType);
                    Console.WriteLine("[ad plug-in] showing ad " + adsType + " (" + args[1] + ")");
                    return null;
                case "hideAds":
                    Console.WriteLine("[ad plug-in] hiding ad " + adsType);
                    return null;
            }
            throw new InvalidOperationException("UnityPlayer has no static method " + methodName);
        }

        public void Dispose()
        {
        }
    }
}
