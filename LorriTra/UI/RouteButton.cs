using LorriTra._Router;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// A button that opens m_Url when clicked, posting postValue1 under postKey1 when a key is
    /// set.
    /// </summary>
    [RequireComponent(typeof(Button))]
    public class RouteButton : MonoBehaviour
    {
        [SerializeField]
        private string m_Url = string.Empty;

        public string postKey1;

        public object postValue1;

        private void Awake()
        {
            GetComponent<Button>().onClick.AddListener(OnClick);
        }

        public void OnClick()
        {
            Request request = new Request(m_Url);
            if (!string.IsNullOrEmpty(postKey1))
            {
                request.SetPost(postKey1, postValue1);
            }
            Router.DispatchTo(request, true);
        }
    }
}
