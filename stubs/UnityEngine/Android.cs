// Part of the stand-in for Unity's engine (UnityEngine): AndroidJavaClass / AndroidJavaObject, the bridge to the Java side of
// the platform SDKs. There is no Java side here: a static call returns what AndroidJavaClass.Answers holds for its class and
// method (the Player fills it from its setting, as that build's Java class would answer), else the default of its type.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal string m_className;
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args)
		{
			string value;
			if (m_className == null || !AndroidJavaClass.Answers.TryGetValue(m_className + "." + methodName, out value)) return default(T);
			return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		/// <summary>What the Java side answers, by "class.method".</summary>
		public static readonly Dictionary<string, string> Answers = new Dictionary<string, string>();
		public AndroidJavaClass(string className) { m_className = className; }
	}
}
