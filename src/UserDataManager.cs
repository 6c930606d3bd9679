/*
 * Holds the logged-in user's ID and, when asked, posts it as user_id to the completed-info URL and
 * keeps the reply text. Awake publishes the instance through the static Instance so other scripts
 * can reach it.
 */
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;

public class UserDataManager : MonoBehaviour
{
    public static UserDataManager Instance;
    public string completedInfoURL = "https://login-server.example/components/completedinfo.php";
    public string UserID, CompletedInfo; // Kullanici ve tamamladigi egitimler

    private void Awake() => Instance = this;
    public void SetUserID(string userID) => UserID = userID;

    // Egitim bilgisini sunucudan yukle
    public async Task LoadCompletedInfo()
    {
        WWWForm form = new WWWForm();
        form.AddField("user_id", UserID);
        using (UnityWebRequest www = UnityWebRequest.Post(completedInfoURL, form))
        {
            var operation = www.SendWebRequest();
            while (!operation.isDone) await Task.Yield();
            // On any failed result CompletedInfo keeps its previous value, which is null if
            // nothing was ever loaded.
            if (www.result != UnityWebRequest.Result.Success) return;
            CompletedInfo = www.downloadHandler.text;
            Debug.Log("Completed trainings: " + CompletedInfo);
        }
    }
}
