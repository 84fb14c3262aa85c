using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// A button that writes an e-mail: on click, the mail app opens on a mailto URL with the
    /// recipients, subject and body (each may be changed by a subclass).
    /// </summary>
    public class EmailShareButton : MonoBehaviour
    {
        [SerializeField]
        private string[] m_Tos = new string[0];

        [SerializeField]
        private string m_Subject = string.Empty;

        [SerializeField]
        private string m_Body = string.Empty;

        [SerializeField]
        private string m_HtmlBody = string.Empty;

        protected virtual string[] GetTos()
        {
            return m_Tos;
        }

        protected virtual string GetSubject()
        {
            return m_Subject;
        }

        protected virtual string GetBody()
        {
            return m_Body;
        }

        /// <summary>
        /// The body for mail apps that take HTML; a mailto URL carries the plain body.
        /// </summary>
        protected virtual string GetHtmlBody()
        {
            return m_HtmlBody;
        }

        public void OnClick()
        {
            string url = "mailto:" + string.Join(",", GetTos()) + "?subject=" + Uri.EscapeDataString(GetSubject() ?? string.Empty) + "&body=" + Uri.EscapeDataString(GetBody() ?? string.Empty);
            Application.OpenURL(url);
        }
    }
}
