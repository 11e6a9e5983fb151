// Stand-in for UnityEngine.AndroidJavaObject (the phone's Java plug-in is not here): each call is logged, and kept in calls for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static List<string> calls = new List<string>();
        string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Debug.Log("AndroidJavaObject " + m_ClassName + "." + call);
            calls.Add(call);
        }
    }
}
