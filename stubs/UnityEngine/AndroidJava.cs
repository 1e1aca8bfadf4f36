// Stand-in for Unity's Java bridge: a Java class name resolves to the stand-in class of the same
// full name in this project (see NativeAdSdk.cs), and a proxy's methods are called by reflection.
using System;
using System.Reflection;

namespace UnityEngine {
	public class AndroidJavaObject {}

	public class AndroidJavaClass : AndroidJavaObject {
		private Type type;

		public AndroidJavaClass (string className) {
			type = typeof (AndroidJavaClass).Assembly.GetType (className, true);
		}

		public void CallStatic (string methodName, params object[] args) {
			type.GetMethod (methodName).Invoke (null, args);
		}

		public T GetStatic<T> (string fieldName) {
			return (T) type.GetField (fieldName).GetValue (null);
		}
	}

	public class AndroidJavaProxy {
		public AndroidJavaProxy (string javaInterface) {}

		public virtual AndroidJavaObject Invoke (string methodName, object[] args) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, args);
			return null;
		}
	}
}
