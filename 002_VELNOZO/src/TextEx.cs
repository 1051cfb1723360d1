/*
 * A Text that switches between a gray material and the material it started with. Init records the
 * original only once, and SetGray calls Init first, so it also works before Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextEx : Text
{
    public bool _gray = false;
    public Material _grayMat = null;
    private Material _orgMaterial = null;
    private bool _init = false;
    protected override void Start()
    {
        base.Start();
        Init();
        if (_grayMat == null)
            _grayMat = VELNOZO.GUIConfig.Instance.uiGrayMat;
        SetGray(_gray);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    internal void Init()
    {
        if (_init == false)
        {
            _init = true;
            // The stored material falls back to the default UI material only when the label has
            // none of its own.
            _orgMaterial = m_Material;
            if (_orgMaterial == null)
                _orgMaterial = s_DefaultUI;
        }
    }

    public void SetGray(bool gray)
    {
        Init();
        _gray = gray;
        if (_gray)
        {
            m_Material = _grayMat;
        }
        else
        {
            m_Material = _orgMaterial;
        }
        // Pushes the swapped m_Material to the canvas renderer.
        this.UpdateMaterial();
    }
}
