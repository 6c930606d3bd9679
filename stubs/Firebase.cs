// Firebase SDK stand-in: only what FirebaseSDK.cs calls.
using System;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available }

    public class FirebaseApp
    {
        public static FirebaseApp DefaultInstance = new();
        /// <summary>
        /// Always reports Available at once in this stub, whereas Firebase really checks and may
        /// repair dependencies.
        /// </summary>
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync() => Task.FromResult(DependencyStatus.Available);
    }
}

namespace Firebase.Messaging
{
    public class TokenReceivedEventArgs { public string Token; }
    public class MessageReceivedEventArgs { public FirebaseMessage Message; }
    public class FirebaseMessage { public FirebaseNotification Notification; }
    public class FirebaseNotification { public string Title, Body; }

    public static class FirebaseMessaging
    {
        public static EventHandler<TokenReceivedEventArgs> TokenReceived;
        public static EventHandler<MessageReceivedEventArgs> MessageReceived;
    }
}
