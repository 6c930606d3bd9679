/*
 * On start, awaits Firebase's dependency check and logs an error and stops if it fails; otherwise
 * it keeps the default app and logs each FCM token and notification it receives.
 */
using UnityEngine;
using Firebase; 
using Firebase.Messaging;
public class FirebaseSDK : MonoBehaviour
{
    FirebaseApp app;
    async void Start()
    {
        var depStatus = await FirebaseApp.CheckAndFixDependenciesAsync();
        if (depStatus != DependencyStatus.Available)
        {
            Debug.LogError($"Firebase deps not available: {depStatus}"); return;
        }
        app = FirebaseApp.DefaultInstance;

        // FCM token + mesaj yakalamalarý...
        FirebaseMessaging.TokenReceived += (s, e) => Debug.Log("FCM token: " + e.Token);
        // Null-conditional access means a message without a notification logs a blank title and
        // body instead of throwing.
        FirebaseMessaging.MessageReceived += (s, e) => Debug.Log("FCM msg: " + e.Message?.Notification?.Title + " / " + e.Message?.Notification?.Body);

        Debug.Log("Firebase + FCM ready.");
    }
}
