// Stand-in for UnityEngine.WWWForm: form fields, sent form-encoded
// (application/x-www-form-urlencoded).
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace UnityEngine
{
    public partial class WWWForm
    {
        readonly StringBuilder m_Body = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (m_Body.Length > 0)
                m_Body.Append('&');
            m_Body.Append(WebUtility.UrlEncode(fieldName)).Append('=').Append(WebUtility.UrlEncode(value));
        }

        public byte[] data { get { return Encoding.UTF8.GetBytes(m_Body.ToString()); } }

        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }
    }
}
