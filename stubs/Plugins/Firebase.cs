// Stand-in for the Firebase SDK (Firebase, Firebase.Analytics) as FirebaseAnalyticsHandler calls it.
// The dependencies are always available; analytics calls print the events they are given.
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase
{
	public enum DependencyStatus { Available, UnavailableOther }

	public class FirebaseApp
	{
		public static DependencyStatus CheckDependencies()
		{
			// Always Available here, while the real SDK can report Google Play services as missing
			// on the device.
			return DependencyStatus.Available;
		}

		public static Task FixDependenciesAsync()
		{
			return Task.CompletedTask;
		}
	}
}

namespace Firebase.Analytics
{
	public static class FirebaseAnalytics
	{
		public const string EventLogin = "login";
		public const string EventUnlockAchievement = "unlock_achievement";
		public const string UserPropertySignUpMethod = "sign_up_method";

		public static void SetAnalyticsCollectionEnabled(bool enabled)
		{
			Debug.Log("[analytics] collection " + (enabled ? "enabled" : "disabled"));
		}

		public static void SetUserProperty(string name, string property)
		{
			Debug.Log("[analytics] user property " + name + " = " + property);
		}

		public static void LogEvent(string name)
		{
			Debug.Log("[analytics] event " + name);
		}

		public static void LogEvent(string name, string parameterName, int parameterValue)
		{
			Debug.Log("[analytics] event " + name + " {" + parameterName + ": " + parameterValue + "}");
		}

		public static void LogEvent(string name, string parameterName, string parameterValue)
		{
			Debug.Log("[analytics] event " + name + " {" + parameterName + ": " + parameterValue + "}");
		}
	}
}
