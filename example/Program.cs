// The start: plays Unity's part for the scene.
using System;
using System.Linq;
using System.Reflection;
using Firebase.Messaging;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args) => new Scene().Play(args[0]);
}

class Scene
{
    const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance;

    GameObject selection = new(), passwordLoginPanel = new() { activeSelf = false }, loginPanel, activationCodeLoginPanel = new() { activeSelf = false }, welcomePanel = new() { activeSelf = false };
    Button passwordLoginButton = new(), activationCodeLoginButton = new(), loginButton = new();
    TMP_InputField password = new();
    TMP_Text errorMessages = new();
    Toggle rememberMeToggle = new();

    public void Play(string server)
    {
        // The scripts' loginPanel field gets the password panel itself, so hiding one hides the
        // other.
        loginPanel = passwordLoginPanel;
        var login = new PasswordLogin { gameObject = passwordLoginPanel, phpScriptURL = server + "loginscript.php" };
        MonoBehaviour[] scripts = { new LoginSelection { gameObject = selection }, login, new UserDataManager { completedInfoURL = server + "completedinfo.php" }, new FirebaseSDK(), new ScreenshotBySpace() };
        // Each SerializeField field of a script gets the Scene field of the same name, as the
        // editor would wire references, so both point to the same objects.
        foreach (var script in scripts)
            foreach (var field in script.GetType().GetFields(Members).Where(f => f.IsDefined(typeof(SerializeField))))
                field.SetValue(script, GetType().GetField(field.Name, Members).GetValue(this));
        loginButton.onClick.AddListener(login.OnLoginButtonClicked);
        // Every script gets Awake before any script gets Start, as in Unity.
        Call("Awake"); Call("Start");

        // Each input line is one frame: its command acts, every Update runs, then the state line
        // is printed, and the end of input ends play.
        for (string line; (line = Console.ReadLine()) != null; )
        {
            string word = line.Split(' ')[0], rest = line[word.Length..].Trim();
            // This is reset on every line, so GetKeyDown sees a space press only during this
            // frame's Update.
            Input.keyDown = word == "space" ? KeyCode.Space : KeyCode.None;
            if (word == "password") passwordLoginButton.onClick.Invoke();
            if (word == "activation") activationCodeLoginButton.onClick.Invoke();
            // A bare login sends empty text, and while the button is not interactable the command
            // is ignored.
            if (word == "login" && loginButton.interactable) { password.text = rest; loginButton.onClick.Invoke(); }
            if (word == "remember") rememberMeToggle.isOn ^= true;
            if (word == "token") FirebaseMessaging.TokenReceived(null, new() { Token = rest });
            // Title is the text before the first '|' and Body the text after the last:
            // "Hello|World" gives Hello and World, and text without '|' fills both.
            if (word == "push") FirebaseMessaging.MessageReceived(null, new() { Message = new() { Notification = new() { Title = rest.Split('|')[0], Body = rest.Split('|')[^1] } } });
            Call("Update");
            Console.WriteLine($"[selection:{selection.activeSelf} password:{passwordLoginPanel.activeSelf} activation:{activationCodeLoginPanel.activeSelf} welcome:{welcomePanel.activeSelf} remember:{rememberMeToggle.isOn} error:{errorMessages.text}]");
        }

        void Call(string name)
        {
            // Scripts lacking the method are skipped through the null-conditional call.
            foreach (var script in scripts)
                script.GetType().GetMethod(name, Members)?.Invoke(script, null);
        }
    }
}
