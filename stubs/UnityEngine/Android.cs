// Stand-in for the Android device's Java bridge (AndroidJavaObject, AndroidJavaClass): it records
// the calls made on an object; startActivity logs the intent it was given, as the device's share
// sheet would show it, and java.io.File.exists answers from the file system.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		string className;
		object[] args;
		List<string> calls = new List<string> ();

		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			this.args = args;
		}

		public void Call (string methodName, params object[] args)
		{
			Record (methodName, args);
			if (methodName == "startActivity")
				Debug.Log ("startActivity: " + string.Join ("; ", ((AndroidJavaObject)args[0]).calls));
		}

		// An intent's setters hand the intent back, as Java's do.
		public T Call<T> (string methodName, params object[] args)
		{
			Record (methodName, args);
			return (T)(methodName == "exists" ? File.Exists ((string)this.args[0]) : (object)this);
		}

		public T GetStatic<T> (string fieldName) => (T)(typeof (T) == typeof (string) ? className + "." + fieldName : (object)new AndroidJavaObject (fieldName));

		public T CallStatic<T> (string methodName, params object[] args) => (T)(object)new AndroidJavaObject (className + "." + methodName, args);

		void Record (string methodName, object[] args) => calls.Add (methodName + " " + string.Join (", ", args));

		public override string ToString () => className + "(" + string.Join (", ", args) + ")";
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}
