/*
 * Image that can swap its material for a grey one and back, and shift a texture offset on
 * whichever material is current. SetGray keeps the previous m_Material in m_OrginalMaterial while
 * grey and restores it when ungreyed. The grey material is _grayMat, or GUIConfig's uiGrayMat when
 * that is empty.
 */
using VELNOZO;
using UnityEngine;
using UnityEngine.UI;

public class ImageEx : Image
{
  public bool _gray;
  public Material _grayMat;

  bool m_IsGray;
  Material m_OrginalMaterial;

  protected override void Awake()
  {
    // Without a GUIConfig instance, Awake returns early and the serialized _gray is not applied.
    if (GUIConfig.Instance == null) return;

    if (_grayMat == null)
    {
      _grayMat = GUIConfig.Instance.uiGrayMat;
    }

    SetGray(_gray);
  }

  protected override void OnDestroy()
  {
    base.OnDestroy();
  }

  public void SetGray(bool gray)
  {
    if (_grayMat == null)
    {
      _grayMat = GUIConfig.Instance?.uiGrayMat;
    }

    // m_IsGray starts false, so SetGray(false) does nothing at first. A repeated SetGray(true)
    // returns here before it can overwrite m_OrginalMaterial with the grey material.
    if (m_IsGray == gray)
    {
      return;
    }

    m_IsGray = gray;
    _gray = gray;

    if (gray)
    {
      m_OrginalMaterial = m_Material;
      m_Material = _grayMat;
    }
    else
    {
      m_Material = m_OrginalMaterial;
    }

    UpdateMaterial();
  }

  // offsetY 火焰动画偏移量
  public void SetJueXingFire(float yOffset)
  {
    // 设置 MaskTex 的偏移值
    SetTextureOffset("_MaskTex", new Vector2(0, yOffset));
  }

  /// <summary>
  /// 设置mat中指定属性名为name的Texture偏移值为value
  /// </summary>
  public void SetTextureOffset(string name, Vector2 value)
  {
    //更改材质球属性前，先判断是否存在该属性
    //多个使用相同材质球的角色（士兵）中，部分预制体可能没有该属性，如果不判断，会导致log报错
    if (m_Material.HasProperty(name)) m_Material.SetTextureOffset(name, value);
  }
}
