// Stand-in for Simple Android Notifications (namespace Assets.SimpleAndroidNotifications). The
// game only imports the namespace; this holds the package's entry class so the namespace exists.
namespace Assets.SimpleAndroidNotifications
{
	public static class NotificationManager
	{
	}
}
