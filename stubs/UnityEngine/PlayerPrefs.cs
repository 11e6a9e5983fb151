// Stand-in for UnityEngine.PlayerPrefs (the Unity engine is not here): the saved settings, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return s_Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return s_Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            s_Values[key] = value;
        }
    }
}
