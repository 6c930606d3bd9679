using UnityEngine;
using UnityEngine.UI;

public class LoginSelection : MonoBehaviour
{
    [SerializeField] private GameObject passwordLoginPanel; // (Sifreli giris paneli)
    [SerializeField] private GameObject activationCodeLoginPanel; // Aktivasyon kodu paneli
    [SerializeField] private Button passwordLoginButton; // Sifreli giris butonu
    [SerializeField] private Button activationCodeLoginButton; // Aktivasyon kodu butonu

    /// <summary>
    /// Listeners are added once here, since Start never reruns when this panel is later re-enabled,
    /// so they are not duplicated.
    /// </summary>
    private void Start()
    {
        // Buton tiklama olaylari
        passwordLoginButton.onClick.AddListener(OnPasswordLoginSelected);
        activationCodeLoginButton.onClick.AddListener(OnActivationCodeLoginSelected);
    }

    private void OnPasswordLoginSelected()
    {
        // Sifreli giris paneli aktif edilir, bu panel kapatilir
        passwordLoginPanel.SetActive(true);
        // Hiding this panel leaves only the chosen login panel visible.
        gameObject.SetActive(false); // Bu paneli kapat
    }

    private void OnActivationCodeLoginSelected()
    {
        // Aktivasyon kodu paneli aktif edilir, giri?i kapat
        activationCodeLoginPanel.SetActive(true);
        gameObject.SetActive(false); // Bu paneli kapat
    }
}
