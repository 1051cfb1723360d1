using System.Collections.Generic;

namespace ConfigData
{
    /// <summary>
    /// A row of the body or attachment config as an attachment slot loads it: its asset bundle,
    /// animator, material, shader, skin, hang points, face, components, effects, drop nodes,
    /// placeholders and transform.
    /// </summary>
    public interface IAttachment
    {
        int GetID();

        string GetABName();

        string GetAnimName();

        string GetMatName();

        string GetShaderName();

        string GetSkinName();

        string GetHPName();

        int GetFaceID();

        List<int> GetComponents();

        List<strIntData> GetEffects();

        List<string> GetDropNodes();

        List<int> GetGUIPlaceHolder();

        List<int> GetScenePlaceHolder();

        string GetHideOther();

        List<float> GetPosition();

        List<float> GetRotation();

        List<float> GetScale();

        bool IsMaterialListAsset();
    }
}
