// Stand-in for Firebase Analytics: logs what it is given, sends nothing.
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void SetAnalyticsCollectionEnabled(bool enabled)
        {
            Debug.Log("Firebase: collection " + (enabled ? "on" : "off"));
        }

        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            Debug.Log("Firebase: " + name + " " + parameterName + " " + parameterValue);
        }
    }
}
