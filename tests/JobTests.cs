/*
 * Drives the scene through Program.Main with scripted console input and checks the printed state
 * lines, logs and files. The LoginServer fixture is shared by all tests in the class. It runs
 * PHP's built-in server on a local port over the stubs folder, deletes saved PlayerPrefs, and
 * waits a second before the tests run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class LoginServer : IDisposable
{
    Process php = Process.Start("php", "-S 127.0.0.1:8765 -t ../../../../stubs");
    public LoginServer()
    {
        File.Delete("PlayerPrefs.json");
        System.Threading.Thread.Sleep(1000);
    }

    public void Dispose() => php.Kill();
}

public class JobTests : IClassFixture<LoginServer>
{
    static string Play(string input, string url = "http://127.0.0.1:8765/components/")
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main(new[] { url });
        return output.ToString();
    }

    [Fact]
    public void LoginSelectionOpensTheChosenPanel()
    {
        Assert.Contains("selection:False password:True", Play("password\n"));
        Assert.Contains("[selection:False password:False activation:True", Play("activation\n"));
    }

    [Fact]
    public void SpaceSavesAScreenshot()
    {
        // A second frame follows the space press, yet exactly one screenshot line must appear, and
        // its name carries the stub's 1280x720 screen size.
        var shot = Assert.Single(Regex.Matches(Play("space\nremember\n"), @"Screenshot saved: (.*/Screenshots/iben_ss_1280x720_\d{8}_\d{6}\.png)\n"));
        Assert.True(File.Exists(shot.Groups[1].Value));
    }

    [Fact]
    public void FirebaseGetsTokensAndMessages()
    {
        var output = Play("token abc\npush Hello|World\n");
        Assert.Contains("Firebase + FCM ready.\nFCM token: abc\n", output);
        Assert.Contains("\nFCM msg: Hello / World\n", output);
    }

    [Fact]
    public void KnownCodeLogsInAndIsRemembered()
    {
        var output = Play("password\nremember\nlogin ABC123\n");
        Assert.Matches("Completed trainings: Fire safety, First aid\n.*password:False .* welcome:True remember:True", output);
        // A fresh Scene still shows remember on, so the choice outlives the Scene that set it.
        Assert.Contains("remember:True", Play("password\n"));
        // Against the server root the load must leave CompletedInfo null.
        var manager = new UserDataManager { completedInfoURL = "http://127.0.0.1:8765/" };
        manager.LoadCompletedInfo().Wait();
        Assert.Null(manager.CompletedInfo);
    }

    [Fact]
    public void LoginErrorsAreShown()
    {
        var output = Play("password\nlogin\nlogin 0000\n");
        Assert.Contains("error:Şifre gereklidir!]", output);
        Assert.Matches("welcome:False .* error:Invalid activation code]", output);
        // Port 1 on the local host is expected to refuse the connection, so both login attempts
        // report a network error.
        Assert.Equal(2, Regex.Matches(Play("password\nlogin 0000\nlogin 0000\n", "http://127.0.0.1:1/components/"), "\nNetwork Error: ").Count);
    }
}
