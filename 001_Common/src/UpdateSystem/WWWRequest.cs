/*
 * Runs one-off HTTP GET and POST requests as coroutines on a shared behaviour and gives each
 * caller an integer id. Each public method bumps m_guid, starts a coroutine and records it under
 * that id so that CancelHttpRequest can stop it. Each coroutine removes its own id when it
 * finishes and then calls callback(text, error), where text is the response body on success and
 * null otherwise. A cancelled request is stopped mid-flight, so its callback never runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace UpdateSystem
{
	public class WWWRequest : Common.SharedSingletonBehaviour<WWWRequest>
	{
		public static bool enableLog = false;

		private int m_guid = 0;
		/// <summary>
		/// Running requests by id; an id leaves the map when its coroutine completes or is
		/// cancelled.
		/// </summary>
		Dictionary<int, Coroutine> m_RequestCoroutine = new Dictionary<int, Coroutine>();

		/// <summary>
		/// Form POST using the shared UpdateDefines.webRequestTimeout; a null postData sends an
		/// empty form.
		/// </summary>
		public int HttpPostRequest(string url, Dictionary<string, string> postData, Action<string, string> callback = null)
		{
			m_guid++;
			var coroutine = StartCoroutine(Post(m_guid, url, postData, callback));
			m_RequestCoroutine.Add(m_guid, coroutine);
			return m_guid;
		}

		/// <summary>
		/// Plain GET using the shared UpdateDefines.webRequestTimeout.
		/// </summary>
		public int HttpGetRequest(string url, Action<string, string> callback = null)
		{
			m_guid++;
			var coroutine = StartCoroutine(Get(m_guid, url, callback));
			m_RequestCoroutine.Add(m_guid, coroutine);
			return m_guid;
		}

		/// <summary>
		/// Plain GET with a timeout in seconds chosen by the caller instead of the shared default.
		/// </summary>
		public int HttpGetRequestEx(string url, int timeout, Action<string, string> callback = null)
		{
			m_guid++;
			var coroutine = StartCoroutine(GetEx(m_guid, url, timeout, callback));
			m_RequestCoroutine.Add(m_guid, coroutine);
			return m_guid;
		}

		/// <summary>
		/// GET with a JSON Content-Type header, extra headers and a timeout in seconds chosen by
		/// the caller.
		/// </summary>
		public int HttpJsonGetRequest(string url, int outtime, Dictionary<string, string> headers, Action<string, string> callback = null)
		{
			m_guid++;
			var coroutine = StartCoroutine(Get(m_guid, url, outtime, headers, callback));
			m_RequestCoroutine.Add(m_guid, coroutine);
			return m_guid;
		}

		/// <summary>
		/// POST of a JSON string body with extra headers, using the shared timeout.
		/// </summary>
		public int HttpJsonPostRequest(string url, Dictionary<string, string> headers, string json, Action<string, string> callback = null)
		{
			m_guid++;
			var coroutine = StartCoroutine(Post(m_guid, url, headers, json, callback));
			m_RequestCoroutine.Add(m_guid, coroutine);
			return m_guid;
		}
		/// <summary>
		/// Every postData pair becomes a form field. Errors are logged even when enableLog is off,
		/// and the id is removed before the callback runs.
		/// </summary>
		private IEnumerator Post(int guid, string url, Dictionary<string, string> postData, Action<string, string> callback = null)
		{
			string error = null;
			string textData = null;
			{
				var form = new WWWForm();
				if (postData != null)
				{
					foreach (var it in postData)
						form.AddField(it.Key, it.Value);
				}

				if (enableLog)
					Debug.LogFormat("UnityWebRequest.Post url={0} form={1} begin", url, form.ToString());

				using (UnityWebRequest www = UnityWebRequest.Post(url, form))
				{
					www.timeout = UpdateDefines.webRequestTimeout;
					yield return www.SendWebRequest();

					if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, true))
					{
						textData = www.downloadHandler.text;
					}
				}
				if (enableLog)
					Debug.LogFormat("UnityWebRequest.Post url={0} form={1} error={2} end", url, form.ToString(), string.IsNullOrEmpty(error) ? "" : error);
			}
			if (error != null)
			{
				Debug.LogErrorFormat("error is :{0}", error);
			}
			m_RequestCoroutine.Remove(guid);
			if (callback != null)
			{
				callback(textData, error);
			}
		}

		private IEnumerator Post(int guid, string url, Dictionary<string, string> headers, string jsondata, Action<string, string> callback = null)
		{
			string error = null;
			string textData = null;

			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Post url={0} form={1} begin", url, jsondata);

			// A null JSON body fails at once and no network request is made.
			if (jsondata == null)
			{
				error = "UnityWebRequest.Post fail by jsondata is null";
			}
			else
			{
				// The "POST" string only seeds the body; the raw UTF-8 JSON upload handler
				// assigned below replaces it.
				using (UnityWebRequest www = UnityWebRequest.Post(url, "POST"))
				{
					www.timeout = UpdateDefines.webRequestTimeout;

					www.SetRequestHeader("Content-Type", "application/json;");

					// Caller headers are applied after the default Content-Type, so a caller can
					// override it.
					if (headers != null)
					{
						foreach (var it in headers)
							www.SetRequestHeader(it.Key, it.Value);
					}

					www.uploadHandler = new UploadHandlerRaw(System.Text.Encoding.UTF8.GetBytes(jsondata));
					yield return www.SendWebRequest();

					if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, true))
					{
						textData = www.downloadHandler.text;
					}
				}
			}

			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Post url={0} form={1} error={2} end", url, jsondata, string.IsNullOrEmpty(error) ? "" : error);

			if (error != null)
			{
				Debug.LogErrorFormat("UnityWebRequest.Post error is :{0}", error);
			}
			m_RequestCoroutine.Remove(guid);
			if (callback != null)
			{
				callback(textData, error);
			}
		}

		/// <summary>
		/// Unlike the POST paths, an error here is not logged unless enableLog is set; it reaches
		/// the caller only through the callback.
		/// </summary>
		private IEnumerator Get(int guid, string url, Action<string, string> callback = null)  // 使用委托
		{
			string error = null;
			string textData = null;
			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Get url={0} begin", url);
			using (UnityWebRequest www = UnityWebRequest.Get(url))
			{
				www.timeout = UpdateDefines.webRequestTimeout;
				yield return www.SendWebRequest();

				if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, true))
				{
					textData = www.downloadHandler.text;
				}
			}
			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Get url={0} error={1} end", url, string.IsNullOrEmpty(error) ? "" : error);
			m_RequestCoroutine.Remove(guid);
			if (callback != null)
			{
				callback(textData, error);
			}
		}

		private IEnumerator GetEx(int guid, string url, int timeout, Action<string, string> callback = null)
		{
			string error = null;
			string textData = null;
			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Get url={0} begin", url);
			using (UnityWebRequest www = UnityWebRequest.Get(url))
			{
				www.timeout = timeout;
				yield return www.SendWebRequest();

				if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, true))
				{
					textData = www.downloadHandler.text;
				}
			}
			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Get url={0} error={1} end", url, string.IsNullOrEmpty(error) ? "" : error);
			m_RequestCoroutine.Remove(guid);
			if (callback != null)
			{
				callback(textData, error);
			}
		}

		private IEnumerator Get(int guid, string url, int timeout, Dictionary<string, string> headers, Action<string, string> callback = null)
		{
			string error = null;
			string textData = null;
			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Get url={0} begin", url);

			using (UnityWebRequest www = UnityWebRequest.Get(url))
			{
				www.timeout = timeout;

				www.SetRequestHeader("Content-Type", "application/json;");

				if (headers != null)
				{
					foreach (var it in headers)
						www.SetRequestHeader(it.Key, it.Value);
				}

				yield return www.SendWebRequest();

				if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, true))
				{
					textData = www.downloadHandler.text;
				}
			}
			if (enableLog)
				Debug.LogFormat("UnityWebRequest.Get url={0} error={1} end", url, string.IsNullOrEmpty(error) ? "" : error);
			m_RequestCoroutine.Remove(guid);
			if (callback != null)
			{
				callback(textData, error);
			}
		}

		/// <summary>
		/// Stops the coroutine and forgets the id, and the callback is not called; an unknown or
		/// finished id is ignored.
		/// </summary>
		public void CancelHttpRequest(int id)
		{
			Coroutine coroutine = null;
			if (m_RequestCoroutine.TryGetValue(id, out coroutine))
			{
				StopCoroutine(coroutine);
				m_RequestCoroutine.Remove(id);
			}
		}

		/// <summary>
		/// Stops every coroutine running on this behaviour, not only the tracked requests, and
		/// forgets all ids.
		/// </summary>
		public void CancelAllHttpRequest()
		{
			m_RequestCoroutine.Clear();
			StopAllCoroutines();
		}

	}
}
