/// <summary>
/// Notification permission states with explicit values: not determined, authorized, denied.
/// </summary>
public enum OSNotificationPermission
{
    NotDetermined = 0,
    Authorized = 1,
    Denied = 2
}
