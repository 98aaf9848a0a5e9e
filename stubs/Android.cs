// Stand-in for the phone's Java side, reached through the engine's AndroidJavaClass and
// AndroidJavaObject: the activity's sound pool, analytics and billing. Every call is recorded in
// Engine.log with its arguments and answers the type's default. Billing answers unpaid: a purchase
// request grants nothing unless a test's own call has set billingPaid; then, as the billing plugin
// would, it sends OnPurchaseSuccess to the object that the request names.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		/// <summary>Set only by a test: purchases are then paid.</summary>
		public static bool billingPaid;

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Engine.log.Add(methodName + "(" + string.Join(", ", args) + ")");
			if (methodName == "requestPurchase" && billingPaid)
				GameObject.Find((string)args[1]).SendMessage("OnPurchaseSuccess");
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		/// <summary>
		/// A static field of the class: here the activity, a new handle to the phone's Java side.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject();
		}
	}
}
