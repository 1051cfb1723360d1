/*
 * Wraps FtpWebRequest to download, upload and list files on the server named by strFTPIP, using
 * the static user and password fields, which must be set before any call. Failures inside each
 * transfer are caught and passed as text to logCallback when one is set. They are reported through
 * the return value instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

public static class FTP
{
	public delegate void LogCallback(string msg);

	public static string strFTPIP;

	public static string strFTPUser;

	public static string strFTPPSW;

	public static LogCallback logCallback;

	/// <summary>
	/// Ensures the parent folder of a file path exists, cutting at the last '/' or '\' found.
	/// </summary>
	public static bool CheckFileSavePath(string path)
	{
		// For "a/b/c.txt" the folder is "a/b"; with no separator the whole path is treated as the
		// folder and created.
		string folder = path;
		int separatorIndex = Math.Max(path.LastIndexOf("/"), path.LastIndexOf("\\"));
		if (separatorIndex >= 0)
		{
			folder = path.Substring(0, separatorIndex);
		}
		return CheckDirection(folder);
	}

	public static bool CheckDirection(string path)
	{
		if (!Directory.Exists(path))
		{
			// Reports whether the folder now exists; a folder that already exists returns true
			// without being touched.
			if (Directory.CreateDirectory(path).Exists)
			{
				return true;
			}
			return false;
		}
		return true;
	}

	public static int Download(string filePath, string SaveFileName, string ftpPath, string parFileName)
	{
		string requestUriString = null;
		if (string.IsNullOrEmpty(ftpPath))
		{
			requestUriString = "ftp://" + strFTPIP + "/" + parFileName;
		}
		else
		{
			requestUriString = "ftp://" + strFTPIP + "/" + ftpPath + "/" + parFileName;
		}
		// The local path is joined with a backslash, and FileMode.Create below overwrites any file
		// already there.
		string path = filePath + "\\" + SaveFileName;
		CheckFileSavePath(path);
		FileStream fileStream = new FileStream(path, FileMode.Create);
		try
		{
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(requestUriString));
			request.Method = "RETR";
			request.UseBinary = true;
			request.Credentials = new NetworkCredential(strFTPUser, strFTPPSW);
			FtpWebResponse ftpWebResponse = (FtpWebResponse)request.GetResponse();
			Stream responseStream = ftpWebResponse.GetResponseStream();
			long contentLength = ftpWebResponse.ContentLength;
			int bufferSize = 2048;
			int readCount = 0;
			byte[] buffer = new byte[bufferSize];
			// Data is copied in 2048-byte chunks until Read returns 0, so the value returned on
			// success is always 0 and -1 marks failure.
			readCount = responseStream.Read(buffer, 0, bufferSize);
			while (readCount > 0)
			{
				fileStream.Write(buffer, 0, readCount);
				readCount = responseStream.Read(buffer, 0, bufferSize);
			}
			responseStream.Close();
			fileStream.Close();
			ftpWebResponse.Close();
			return readCount;
		}
		catch (Exception ex)
		{
			fileStream.Close();
			if (logCallback != null)
			{
				logCallback(ex.Message);
			}
			return -1;
		}
	}

	public static bool Upload(string filePath, string filename, string uploadName = null)
	{
		FileInfo fileInfo = new FileInfo(filename);
		string requestUriString = null;
		// An explicit uploadName is used as the whole remote path; otherwise the local file name
		// is placed in the root or under filePath.
		if (!string.IsNullOrEmpty(uploadName))
		{
			requestUriString = "ftp://" + strFTPIP + "/" + uploadName;
		}
		else if (string.IsNullOrEmpty(filePath))
		{
			requestUriString = "ftp://" + strFTPIP + "/" + fileInfo.Name;
		}
		else
		{
			requestUriString = "ftp://" + strFTPIP + "/" + filePath + "/" + fileInfo.Name;
		}
		try
		{
		FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(requestUriString));
		// Credentials are attached only when a user name is set; otherwise the request carries no
		// explicit credentials.
		if (!string.IsNullOrEmpty(strFTPUser))
		{
			request.Credentials = new NetworkCredential(strFTPUser, strFTPPSW);
		}
		request.KeepAlive = false;
		request.Method = "STOR";
		request.UseBinary = true;
		request.UsePassive = true;
		request.ContentLength = fileInfo.Length;
		int bufferSize = 2048;
		byte[] buffer = new byte[bufferSize];
		using FileStream fileStream = fileInfo.OpenRead();
			using (Stream requestStream = request.GetRequestStream())
			{
				int readCount = fileStream.Read(buffer, 0, bufferSize);
				while (readCount != 0)
				{
					requestStream.Write(buffer, 0, readCount);
					readCount = fileStream.Read(buffer, 0, bufferSize);
				}
			}
		}
		catch (Exception ex)
		{
			if (logCallback != null)
			{
				logCallback("Error\u00a0in\u00a0getting\u00a0the\u00a0Upload!" + ex.Message);
			}
			return false;
		}
		return true;
	}

	public static List<string> ListFiles(string filePath)
	{
		string requestUriString = null;
		if (string.IsNullOrEmpty(filePath))
		{
			requestUriString = "ftp://" + strFTPIP;
		}
		else
		{
			requestUriString = "ftp://" + strFTPIP + "/" + filePath;
		}
		try
		{
			List<string> list = new List<string>();
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(requestUriString));
			// NLST returns bare names one per line, which are read until the stream ends.
			request.Method = "NLST";
			request.Credentials = new NetworkCredential(strFTPUser, strFTPPSW);
			FtpWebResponse ftpWebResponse = (FtpWebResponse)request.GetResponse();
			Stream responseStream = ftpWebResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(responseStream);
			string path;
			while ((path = streamReader.ReadLine()) != null)
			{
				// Only entries whose file name starts with "@" are kept, but every line is logged.
				if (Path.GetFileName(path).StartsWith("@"))
				{
					list.Add(path);
				}
				if (logCallback != null)
				{
					logCallback("[dz-list]" + path);
				}
			}
			responseStream.Close();
			ftpWebResponse.Close();
			return list;
		}
		catch (Exception ex)
		{
			if (logCallback != null)
			{
				logCallback(ex.Message);
			}
			// Null signals a failed request, while an empty list means the listing worked but
			// nothing matched.
			return null;
		}
	}
}
