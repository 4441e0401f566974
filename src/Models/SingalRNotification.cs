namespace PelvoNor.Models
{
    /// <summary>
    /// A notification pushed by the service over SignalR
    /// </summary>
    public class SingalRNotification
    {
        public NotificationType NotificationId { get; set; }
        public string ID { get; set; }
        public string Message { get; set; }
    }

    public enum NotificationType
    {
        ApplicationUpdate = 1
    }
}
