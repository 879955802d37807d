// Stand-in for the Android activity (UnityPlayer's currentActivity): dialogs, tips, network state and MM billing.
// It answers as UnitySendMessage does: to the named object's method. Billing answers "cancel" (unpaid) unless a test sets Paid.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// the device's network
		public static bool NetworkOn = true;
		// only a test's own call sets it
		public static bool Paid;
		static string m_Handle;
		// the dialog waiting for a button: callback and result
		static string[] m_Dialog;

		internal static void Reset()
		{
			NetworkOn = true;
			Paid = false;
			m_Dialog = null;
		}

		public void Call(string method, params object[] args)
		{
			switch (method)
			{
			case "setHandleName":
				m_Handle = (string)args[0];
				break;
			case "showDialog":
				Debug.Log("[dialog] " + args[0] + ": " + args[1] + " [" + args[3] + "] [" + args[4] + "]");
				m_Dialog = new string[] { (string)args[2], (string)args[5] };
				break;
			case "showInputDialog":
				Debug.Log("[input dialog] " + args[0] + ": " + args[1] + " (" + args[2] + ") [" + args[4] + "] [" + args[5] + "]");
				m_Dialog = new string[] { (string)args[3], (string)args[2] };
				break;
			case "ShowTips":
				Debug.Log("[tip] " + args[0]);
				break;
			case "GetNetworkState":
			case "UpdateNetWorkState":
				Send("NetOn", NetworkOn ? "true" : "false");
				break;
			case "SetNetWorkState":
				Debug.Log("[network settings opened]");
				break;
			case "MmIAPPay":
				Debug.Log("[pay] " + args[0] + (Paid ? " paid" : " cancelled"));
				Send((string)args[2], Paid ? (string)args[3] : "cancel");
				break;
			}
		}

		// the user presses a button of the dialog shown
		public static void Answer(bool sure)
		{
			string[] dialog = m_Dialog;
			m_Dialog = null;
			if (dialog != null)
				Send(dialog[0], sure ? dialog[1] : "cancel");
		}

		public static void SetNetwork(bool on)
		{
			NetworkOn = on;
			Send("NetOn", on ? "true" : "false");
		}

		static void Send(string method, string arg)
		{
			GameObject o = GameObject.Find(m_Handle);
			if (o != null)
				o.SendMessage(method, arg);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
	}
}
