using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

/// <summary>
/// Static FTP helpers sharing one server address and credential set; failures are reported through
/// logCallback rather than thrown.
/// </summary>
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
		string text = path;
		int num = Math.Max(path.LastIndexOf("/"), path.LastIndexOf("\\"));
		if (num >= 0)
		{
			text = path.Substring(0, num);
		}
		return CheckDirection(text);
	}

	public static bool CheckDirection(string path)
	{
		if (!Directory.Exists(path))
		{
			if (Directory.CreateDirectory(path).Exists)
			{
				return true;
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Streams a remote file into filePath\SaveFileName in 2048-byte chunks; returns 0 once the
	/// stream is drained, or -1 on any exception.
	/// </summary>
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
		string path = filePath + "\\" + SaveFileName;
		CheckFileSavePath(path);
		// FileMode.Create truncates an existing local file before the request is even made, so a
		// failed download still leaves an emptied file.
		FileStream fileStream = new FileStream(path, FileMode.Create);
		try
		{
			FtpWebRequest obj = (FtpWebRequest)WebRequest.Create(new Uri(requestUriString));
			obj.Method = "RETR";
			obj.UseBinary = true;
			obj.Credentials = new NetworkCredential(strFTPUser, strFTPPSW);
			FtpWebResponse ftpWebResponse = (FtpWebResponse)obj.GetResponse();
			Stream responseStream = ftpWebResponse.GetResponseStream();
			long contentLength = ftpWebResponse.ContentLength;
			int num = 2048;
			int num2 = 0;
			byte[] array = new byte[num];
			num2 = responseStream.Read(array, 0, num);
			while (num2 > 0)
			{
				fileStream.Write(array, 0, num2);
				num2 = responseStream.Read(array, 0, num);
			}
			responseStream.Close();
			fileStream.Close();
			ftpWebResponse.Close();
			// The loop only exits on a zero-length read, so success always returns 0.
			return num2;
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

	/// <summary>
	/// uploadName, when given, replaces both the folder and the file name; otherwise the local
	/// file's name is kept under filePath.
	/// </summary>
	public static bool Upload(string filePath, string filename, string uploadName = null)
	{
		FileInfo fileInfo = new FileInfo(filename);
		string requestUriString = null;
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
		FtpWebRequest obj = (FtpWebRequest)WebRequest.Create(new Uri(requestUriString));
		// Credentials are skipped when no user is set, leaving the request to the platform's
		// default login.
		if (!string.IsNullOrEmpty(strFTPUser))
		{
			obj.Credentials = new NetworkCredential(strFTPUser, strFTPPSW);
		}
		obj.KeepAlive = false;
		obj.Method = "STOR";
		obj.UseBinary = true;
		obj.UsePassive = true;
		// The declared length must match the bytes written below or the transfer is rejected.
		obj.ContentLength = fileInfo.Length;
		int num = 2048;
		byte[] array = new byte[num];
		using FileStream fileStream = fileInfo.OpenRead();
			using (Stream requestStream = obj.GetRequestStream())
			{
				int num2 = fileStream.Read(array, 0, num);
				while (num2 != 0)
				{
					requestStream.Write(array, 0, num2);
					num2 = fileStream.Read(array, 0, num);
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

	/// <summary>
	/// Returns only entries whose file name starts with '@', but logs every line; null (not an
	/// empty list) signals failure.
	/// </summary>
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
			FtpWebRequest obj = (FtpWebRequest)WebRequest.Create(new Uri(requestUriString));
			obj.Method = "NLST";
			obj.Credentials = new NetworkCredential(strFTPUser, strFTPPSW);
			FtpWebResponse ftpWebResponse = (FtpWebResponse)obj.GetResponse();
			Stream responseStream = ftpWebResponse.GetResponseStream();
			StreamReader streamReader = new StreamReader(responseStream);
			string path;
			while ((path = streamReader.ReadLine()) != null)
			{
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
			return null;
		}
	}
}
