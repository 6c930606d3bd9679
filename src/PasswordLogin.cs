using System.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.Networking;
using UnityEngine.UI;

public class PasswordLogin : MonoBehaviour
{
    [SerializeField] private GameObject welcomePanel;   // Karsilama paneli
    [SerializeField] private GameObject loginPanel;     // Giris paneli
    [Space]
    [SerializeField] private TMP_InputField password; // Sifre input field'i
    [SerializeField] private TMP_Text errorMessages;   // Hata mesajlarýný göstermek için
    [SerializeField] private Button loginButton;       // Ýleri butonu
    [SerializeField] private Toggle rememberMeToggle;  // Beni hatýrla checkbox

    public string phpScriptURL = "https://login-server.example/components/loginscript.php"; // PHP dosyasinin URL'si

    private void Start()
    {
        // A saved password fills the field and ticks the toggle, so leaving it unticked on the
        // next login deletes the saved entry.
        LoadLoginData();
    }

    // Oturum bilgilerini yükle
    private void LoadLoginData()
    {
        if (PlayerPrefs.HasKey("savedPassword"))
        {
            password.text = PlayerPrefs.GetString("savedPassword"); // Kaydedilmiþ þifreyi yükle
            rememberMeToggle.isOn = true; // Toggle'ý etkinleþtir
        }
        else
        {
            rememberMeToggle.isOn = false; // Hiçbir þey kaydedilmemiþsse toggle'ý kapalý tut
        }
    }

    // Ýleri butonuna basýldýðýnda çaðrýlacak fonksiyon
    public void OnLoginButtonClicked()
    {
        if (string.IsNullOrEmpty(password.text))
        {
            DisplayErrorMessage("Şifre gereklidir!");
            return;
        }

        // Stays disabled until the request finishes, so repeated clicks cannot start overlapping
        // login coroutines.
        loginButton.interactable = false; // Ýleri butonunu devre dýþý býrak
        StartCoroutine(Login());
    }

    private IEnumerator Login()
    {
        WWWForm form = new WWWForm();
        // The password is sent under the activationcode field name, along with app version and
        // device id.
        form.AddField("activationcode", password.text);
        form.AddField("version", Application.version);
        form.AddField("device_id", SystemInfo.deviceUniqueIdentifier);

        using (UnityWebRequest www = UnityWebRequest.Post(phpScriptURL, form))
        {
            yield return www.SendWebRequest();

            if (www.result != UnityWebRequest.Result.Success)
            {
                DisplayErrorMessage("Network Error: " + www.error);
            }
            else if (www.responseCode == 404)
            {
                DisplayErrorMessage("404 Not Found!");
            }
            else
            {
                Debug.Log("Server Response: " + www.downloadHandler.text);
                // The remember-me choice is applied for every response reaching here, whether the
                // body holds an error or a user ID.
                HandleLoginResponse(www.downloadHandler.text);

                // Beni hatýrla seçeneði iþaretliyse þifreyi kaydet
                if (rememberMeToggle.isOn)
                {
                    PlayerPrefs.SetString("savedPassword", password.text);
                }
                else
                {
                    PlayerPrefs.DeleteKey("savedPassword"); // Beni hatýrla kapalýysa kaydý sil
                }
                PlayerPrefs.Save(); // Deðiþiklikleri kaydet
            }

            // Reached after every branch, so the button is re-enabled whether the request failed
            // or succeeded.
            loginButton.interactable = true; // Ýþlem bittikten sonra butonu tekrar etkinleþtir
        }
    }

    /// <summary>
    /// Any body containing the text "error" is parsed as ErrorResponse; any other body, trimmed,
    /// becomes the user ID.
    /// </summary>
    private async void HandleLoginResponse(string responseText)
    {
        // JSON yanýtýný kontrol et
        if (responseText.Contains("error"))
        {
            ErrorResponse errorResponse = JsonUtility.FromJson<ErrorResponse>(responseText);
            DisplayErrorMessage(errorResponse.error);
        }
        else
        {
            string userID = responseText.Trim();

            // Giriþ paneli kapanýr, karþýlama paneli açýlýr
            loginPanel.SetActive(false);
            welcomePanel.SetActive(true);

            // Kullanýcý adýný kaydet
            UserDataManager.Instance.SetUserID(userID);

            // Eðitim bilgisini yükle
            await UserDataManager.Instance.LoadCompletedInfo();
        }
    }

    private void DisplayErrorMessage(string message) //Hata mesajý gösterme
    {
        errorMessages.text = message;
        Debug.LogError(message);
    }

    [System.Serializable]
    public class ErrorResponse // Hatalý mesaj dönmesini ele almak için
    {
        public string error;
    }
}
