/*
 * Shows an image in this object's RawImage and keeps a cached copy of it on disk.
 * LoadRawImageByURL maps the source to a file of the same name under m_SaveDirectory, downloads
 * and writes it only when that file is missing, then loads the cached file as a texture;
 * LoadRawImageByLocalFile starts at the cache. Each load first stops this component's running
 * coroutines, nested ones included, so only the latest request finishes. A loaded texture replaces
 * the previous one, which is destroyed, even if it was assigned in the inspector.
 */
using System;
using System.Collections;
using System.IO;
using FileSystem;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class VELNOZOLoadWWW : MonoBehaviour
{
  public string DefaultPath;
  public bool IsNativeSize;

  private RawImage m_Image = null;

  private string m_LoadPath;
  private string m_SaveDirectory;

  private void Awake()
  {
    // The cache folder "loadImage" sits under a GamePath base chosen per platform.
    if (Application.platform == RuntimePlatform.Android)
      m_SaveDirectory = Path.Combine(GamePath.writableAssetUrl, "loadImage");
    else
      m_SaveDirectory = Path.Combine(GamePath.writablePath, "loadImage");
      // Must run after m_SaveDirectory is set, since LoadRawImageByURL builds its save path from
      // it.
      m_Image = gameObject.GetComponent<RawImage>();
      if ((m_Image != null) && !string.IsNullOrEmpty(DefaultPath))
      {
        LoadRawImageByURL(DefaultPath);
      }
  }

  private void Start()
  {
  }

  private void Update()
  {
  }

  void Test()
  {
    LoadRawImageByURL(DefaultPath);
  }

  public void LoadRawImageByURL(string srcPath)
  {
    // Uses the last path segment, so ".../icons/b.png" caches as "b.png" and two sources with the
    // same file name share one cache file.
    var fileName = Path.GetFileName(srcPath);
    var savePath = Path.Combine(m_SaveDirectory, fileName);
    StopAllCoroutines();
    StartCoroutine(_LoadRawImage(srcPath, savePath));
  }

  public void LoadRawImageByLocalFile(string fileName)
  {
    var path = Path.Combine(m_SaveDirectory, fileName);
    StopAllCoroutines();
    StartCoroutine(_LoadRawImageByLocalFile(path));
  }

  private IEnumerator _LoadRawImage(string inUrl, string inSavePath)
  {
    if (string.IsNullOrEmpty(inSavePath))
    {
      Debug.LogErrorFormat("savePath is null");
      yield break;
    }

    // A source with no extension and no matching local file resolves to empty and is logged as an
    // error.
    var url = GetFileWithExtra(inUrl);
    var savePath = GetFileWithExtra(inSavePath);
    if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(savePath))
    {
      Debug.LogErrorFormat("url:{0} or savePath:{1} is null input url:{2} savePath:{3}", url, savePath, inUrl, inSavePath);
      yield break;
    }

    // An existing cache file skips the network entirely.
    if (!File.Exists(savePath))
    {
      using (var www = UnityWebRequest.Get(url))
      {
        yield return www.SendWebRequest();

        if (www.result != UnityWebRequest.Result.Success)
        {
          Debug.LogErrorFormat("loadImage form path:{0} err:{1}", url, www.error);
          yield break;
        }

        var data = www.downloadHandler.data;

        // Checks again after the request completes, because the file may have been written while
        // this coroutine was waiting.
        if (!string.IsNullOrEmpty(savePath) && !File.Exists(savePath))
        {
           FileHelper.CheckFileSavePath(savePath);
           File.WriteAllBytes(savePath, data);
        }
      }
    }

    // Starts a separate coroutine and ends this one, which is why the load also has to be
    // stoppable through StopAllCoroutines.
    StartCoroutine(_LoadRawImageByLocalFile(savePath));
  }

  IEnumerator _LoadRawImageByLocalFile(string path)
  {
    if (!File.Exists(path))
    {
      Debug.LogErrorFormat("unload file:{0}", path);
      yield break;
    }

    using (UnityWebRequest www = UnityWebRequestTexture.GetTexture(path))
    {
      yield return www.SendWebRequest();

      if (www.result != UnityWebRequest.Result.Success)
      {
        Debug.LogErrorFormat("loadImage err:{0}", www.error);
      }
      else
      {
        Texture2D texture = DownloadHandlerTexture.GetContent(www);

        OnLoaded(texture);
      }
    }
  }

  private void OnLoaded(Texture2D texture)
  {
    if (texture == null)
    {
      return;
    }

    // Destroying the old texture releases it, because a replaced Texture2D would otherwise stay in
    // memory.
    if (m_Image.texture != null)
    {
      DestroyImmediate(m_Image.texture);
    }

    m_Image.texture = texture;
    // The image and its object may be hidden until a texture arrives, so both are switched on
    // here.
    m_Image.enabled = true;
    m_Image.gameObject.SetActive(true);

    if (IsNativeSize)
    {
      m_Image.SetNativeSize();
    }
  }

  private string GetFileWithExtra(string path)
  {
    var filePath = path.Replace("file://", string.Empty);
    if (File.Exists(filePath))
    {
      return filePath;
    }

    if (Path.HasExtension(filePath))
    {
      return filePath;
    }

    var fileWithPNG = filePath + ".png";
    if (File.Exists(fileWithPNG))
    {
      filePath = fileWithPNG;
      if (Application.platform == RuntimePlatform.Android)
        filePath = "file://" + fileWithPNG;
      return filePath;
    }

    var fileWithJPG = filePath + ".jpg";
    if (File.Exists(fileWithJPG))
    {
      filePath = fileWithJPG;
      if (Application.platform == RuntimePlatform.Android)
        filePath = "file://" + fileWithJPG;
      return filePath;
    }

    return string.Empty;
  }
}
