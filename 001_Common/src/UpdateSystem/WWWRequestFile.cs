/*
 * Uploads text as a multipart form file with UnityWebRequest and reports the outcome through an
 * optional callback. Each upload runs as its own coroutine, tracked by an increasing integer id.
 * WWWRequest_BISystem forwards its posts to WWWRequest and passes the reply to a callback that
 * does nothing with it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using FileSystem;
using UnityEngine.Networking;
using System;

namespace UpdateSystem
{
	public class WWWRequestFile : Common.SharedSingletonBehaviour<WWWRequestFile>
	{
		private int m_guid;
		private Dictionary<int, Coroutine> m_RequestCoroutine = new Dictionary<int, Coroutine>();


		IEnumerator PostFile(int guid, string url, int timeout, string content, string fileName, string withStampStr, Dictionary<string, string> headers, Dictionary<string, string> body, Action<string, string> callback = null)
		{
			string error = null;
			string result = null;
			// Only the exact string "true" stamps the file name, which prefixes the local time as
			// yyMMddHHmmssfff followed by an underscore.
			if (withStampStr == "true")
			{
				fileName = string.Format("{0}_{1}", DateTime.Now.ToString("yyMMddHHmmssfff"), fileName);
			}
			// The body that Post sets is replaced below by a raw upload handler holding the
			// hand-built multipart text.
			UnityWebRequest www = UnityWebRequest.Post(url, "POST");
			var b = UnityWebRequest.GenerateBoundary();
			var boundaryString = Encoding.UTF8.GetString(b);
			var lineEnd = "Content-Disposition: form-data;";
			var dataBegin = "--" + boundaryString;
			var dataEnd = dataBegin + "\r\n" + lineEnd;
			var s = "b" + dataEnd;
			// Each body pair becomes a form field followed by the next part's boundary and
			// disposition. The file part comes last, and the text ends with the closing boundary.
			foreach (var item in body)
			{
				s += string.Format("name=\"{0}\"\r\n\r\n{1}\r\n{2}", item.Key, item.Value, dataEnd);
			}
			s += string.Format("name=\"file\"; filename = \"{0}\"\r\n\r\n{1}\n\n\r\n{2}--\r\n", fileName, content, dataBegin);
			var contentType = "multipart/form-data; boundary=" + boundaryString;
			// headers and body are enumerated directly, so both must be non-null.
			foreach (var item in headers)
			{
				www.SetRequestHeader(item.Key, item.Value);
			}
			www.SetRequestHeader("Content-Type", contentType);
			www.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(s));
			www.timeout = timeout;
			yield return www.SendWebRequest();
			// On success the callback gets the file name, stamped if requested; otherwise it gets
			// the response text with the handler's error appended.
			if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, true))
			{
				result = fileName;
			}
			else
			{
				result = www.downloadHandler.text + " err:" + www.downloadHandler.error;
			}
			if (WWWRequest.enableLog)
			{
				Debug.LogFormat("UnityWebRequest.Post url={0} error={1} end", url, string.IsNullOrEmpty(error) ? "" : error);
			}
			if (error != null)
			{
				Debug.LogErrorFormat("UnityWebRequest.Post error is :{0}", error);
			}
			// The Add in UploadFileContent runs before this Remove, because the coroutine first
			// yields at SendWebRequest.
			m_RequestCoroutine.Remove(guid);
			if (callback != null)
			{
				callback(result, error);
			}
		}
		public int UploadFile(string url, string fileName, int timeout, string filePath, string withStampStr, string contentTitle, Dictionary<string, string> headers, Dictionary<string, string> body, Action<string, string> callback = null)
		{
			// A missing file returns -1 and sends an error to the callback without starting a
			// request.
			if (!FileHelper.IsFileExists(filePath))
			{
				if (callback != null)
				{
					callback("", "file not exits");
				}
				return -1;
			}
			string content = FileHelper.ReadFileText(filePath, true);
			return UploadFileContent(url, fileName, timeout, content, withStampStr, contentTitle, headers, body, callback);
		}
		public int UploadFileContent(string url, string fileName, int timeout, string content, string withStampStr, string contentTitle, Dictionary<string, string> headers, Dictionary<string, string> body, Action<string, string> callback = null)
		{
			// Ids start at 1 and grow by one per upload, which keeps them apart from the -1
			// failure value.
			m_guid++;
			var result = StartCoroutine(PostFile(m_guid, url, timeout, content, fileName, withStampStr, headers, body, callback));
			m_RequestCoroutine.Add(m_guid, result);
			return m_guid;
		}
	}

	public class WWWRequest_BISystem : Common.SharedSingletonBehaviour<WWWRequest_BISystem> 
	{
		public void HttpPostRequest(string url, Dictionary<string, string> postData)
		{
			Common.SharedSingletonBehaviour<WWWRequest>.Instance.HttpPostRequest(url, postData, BISystem_Callback);
		}

		void BISystem_Callback(string result, string error)
		{
		}
	}
}
