// Unity stand-in: UnityWebRequest, UI, TextMeshPro.
using System;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class DownloadHandler { public string text; }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { Success, ConnectionError, ProtocolError }
        public Result result;
        public long responseCode;
        public string error, url;
        public bool isDone;
        public DownloadHandler downloadHandler = new();
        WWWForm form;
        static HttpClient client = new();

        public static UnityWebRequest Post(string url, WWWForm form) => new() { url = url, form = form };
        public void Dispose() { }

        /// <summary>
        /// Blocks until the reply arrives here, whereas Unity's call returns an operation at once.
        /// </summary>
        public UnityWebRequest SendWebRequest()
        {
            try
            {
                var answer = client.PostAsync(url, new FormUrlEncodedContent(form)).Result;
                responseCode = (long)answer.StatusCode;
                downloadHandler.text = answer.Content.ReadAsStringAsync().Result;
                if (!answer.IsSuccessStatusCode) (result, error) = (Result.ProtocolError, answer.ReasonPhrase);
            }
            catch (AggregateException e)
            {
                (result, error) = (Result.ConnectionError, e.InnerException.Message);
            }
            isDone = true;
            return this;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button { public bool interactable = true; public ButtonClickedEvent onClick = new(); }
    /// <summary>
    /// With no listeners Invoke throws here, while Unity's does nothing.
    /// </summary>
    public class ButtonClickedEvent { Action listeners; public void AddListener(Action call) => listeners += call; public void Invoke() => listeners(); }
    public class Toggle { public bool isOn; }
}

namespace TMPro
{
    public class TMP_Text { public string text; }
    public class TMP_InputField : TMP_Text { }
}
