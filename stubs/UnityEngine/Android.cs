// Stand-in for the Unity engine's Android bridge (AndroidJavaClass, AndroidJavaObject): there is no
// Java here, so each call prints the Java call made and answers plainly.
using System;

namespace UnityEngine {

	public class AndroidJavaObject {
		protected readonly string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args) {
			Console.WriteLine ("Android: " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
			return Answer<T> ();
		}

		protected T Answer<T> () {
			if (typeof(T) == typeof(AndroidJavaObject)) {
				return (T)(object)new AndroidJavaObject (className);
			}
			return default(T);
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			return Call<T> (methodName, args);
		}

		public T GetStatic<T> (string fieldName) {
			Console.WriteLine ("Android: " + className + "." + fieldName);
			return Answer<T> ();
		}
	}
}
