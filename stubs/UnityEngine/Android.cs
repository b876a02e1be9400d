// Part of the stand-in for Unity's engine (UnityEngine): AndroidJavaClass / AndroidJavaObject, the bridge to the Java side of
// the platform SDKs. There is no Java side here: every call does nothing and returns the default of its type.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
