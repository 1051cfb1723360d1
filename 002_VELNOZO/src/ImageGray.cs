/*
 * Greys a UI subtree while this component is enabled. OnEnable gives m_grayMat to every active
 * Image and Text under this object, or only to those on the object itself when isAllGray is false.
 * OnDisable sets the same targets' material to null. Null makes Unity use the default UI material,
 * so any custom material those graphics had before is not restored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ImageGray : MonoBehaviour
{
  public bool isAllGray = true;
  public Material m_grayMat = null;

  List<Image> m_ImageList = new List<Image>();
  List<Text> m_TextList = new List<Text>();

  void Awake()
  {
    if (m_grayMat == null)
    {
      // Needs GUIConfig.Instance when no material was assigned in the inspector.
      m_grayMat = VELNOZO.GUIConfig.Instance.uiGrayMat;
    }
  }

  void OnEnable()
  {
    //attribute is serializable
    SetGray(true, isAllGray);
  }

  /// <summary>
  /// Reads isAllGray as it is now, so if the flag changed while enabled, a different set of
  /// graphics is reset.
  /// </summary>
  void OnDisable()
  {
    SetGray(false, isAllGray);
  }

  void SetGray(bool isGray, bool isAllGary = true)
  {
    if (isAllGary)
    {
      SetAllGray(isGray);
    }
    else
    {
      SetRootGrayOnly(isGray);
    }
  }

  void SetAllGray(bool isGray)
  {
    m_ImageList.Clear();
    m_TextList.Clear();

    // Includes this object's own Image and skips inactive children; the fields let the lists be
    // reused on each call.
    transform.GetComponentsInChildren<Image>(m_ImageList);
    for (int i = 0; i < m_ImageList.Count; i++)
    {
      m_ImageList[i].material = isGray ? m_grayMat : null;
    }
    transform.GetComponentsInChildren<Text>(m_TextList);
    for (int i = 0; i < m_TextList.Count; i++)
    {
      m_TextList[i].material = isGray ? m_grayMat : null;
    }
  }

  void SetRootGrayOnly(bool isGray)
  {
    Image image = transform.GetComponent<Image>();
    if (image != null)
    {
      image.material = isGray ? m_grayMat : null;
    }
    Text text = transform.GetComponent<Text>();
    if (text != null)
    {
      text.material = isGray ? m_grayMat : null;
    }
  }

  /// <summary>
  /// Same effect as SetAllGray(false).
  /// </summary>
  void ResetMaterial()
  {
    m_ImageList.Clear();
    m_TextList.Clear();

    transform.GetComponentsInChildren<Image>(m_ImageList);
    for (int i = 0; i < m_ImageList.Count; i++)
    {
      m_ImageList[i].material = null;
    }
    transform.GetComponentsInChildren<Text>(m_TextList);
    for (int i = 0; i < m_TextList.Count; i++)
    {
      m_TextList[i].material = null;
    }
  }
}
