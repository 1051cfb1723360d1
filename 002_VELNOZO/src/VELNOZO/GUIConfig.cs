/*
 * Holds scene-assigned UI assets in one component that publishes itself through the static
 * Instance when it wakes and then survives scene loads. Static accessors return null until that
 * Awake has run. GetMaterial relies on the name-keyed table Awake builds. GetSoftMaskMat hands out
 * material copies cached per name, and the other getters index serialized arrays or search the
 * tween list by name.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace VELNOZO
{
    /// <summary>
    /// Pair of material copies made by GUIConfig.GetSoftMaskMat: one from the gray mask template
    /// and one from the plain mask template.
    /// </summary>
    public class SoftMaskMat 
    {
        public Material uiGrayMaskMat;
        public Material uiMaskMat;
    }

    [System.Serializable]
    public class ColorPageData
    {
        [SerializeField]
        public List<Sprite> colorList;
    }

    public class GUIConfig : MonoBehaviour
    {
        public static GUIConfig Instance;

        [SerializeField]
        public string[] QualityColorFMT;

        [SerializeField]
        public Material uiGrayMat;

        [SerializeField]
        public Material uiMaskGrayMat;

        [SerializeField]
        public Material uiMaskMat;

        [SerializeField]
        public Material uiSpineMat;

        [SerializeField]
        public Material uiSpineMatTintBlack;

        [SerializeField]
        public Material uiSpineMatNoGroup;

        [SerializeField]
        public Material uiSpineMatTintBlackNoGroup;

        [SerializeField]
        public Material uiSpineGrayMat;

        [SerializeField]
        public Material uiSpineGrayMatTintBlack;

        [SerializeField]
        public Material uiSpineGrayMatNoGroup;

        [SerializeField]
        public Material uiSpineGrayMatTintBlackNoGroup;

        [SerializeField]
        public Material spirteMat;

        [SerializeField]
        public Material DefaultWebMaterial;

        [SerializeField]
        public Material AndroidWebMaterial;

        [SerializeField]
        public Material iOSVideoMaterial;

        [SerializeField]
        public Material iOSWebMaterial;

        [SerializeField]
        public VELNOZOItemTemplate[] ItemTemplate;

        [SerializeField]
        public VELNOZOItemTemplate.ItemConfig[] coolDownPrefabTemplates;

        [SerializeField]
        public UIChildItem[] UIChildClonePrefab;

        [SerializeField]
        public string[] QualitySpriteAnimationName;

        [SerializeField]
        public ColorPageData[] QualitySprite;

        [SerializeField]
        public List<DOTweenInfo> mDOTweenInfo = new List<DOTweenInfo>();

        /// <summary>
        /// Materials that GetMaterial looks up by asset name, after Awake has copied them into the
        /// dictionary below.
        /// </summary>
        public Material[] UIMaterials;

        private Dictionary<string, Material> m_UIMaterialsDictionary;

        /// <summary>
        /// Cache for GetSoftMaskMat, keyed by the name the caller passes; entries are created on
        /// first request and are not removed here.
        /// </summary>
        private readonly Dictionary<string, SoftMaskMat> m_SoftMaskMatDict = new Dictionary<string, SoftMaskMat>();
        public void Awake()
        {
            // The static accessors read this, so a GUIConfig that wakes later replaces the earlier
            // one as Instance.
            Instance = this;
            m_UIMaterialsDictionary = new Dictionary<string, Material>();
            if (UIMaterials != null)
            {
                foreach (Material mat in UIMaterials)
                {
                    // Keys are material names, so two materials with the same name make Add throw.
                    m_UIMaterialsDictionary.Add(mat.name, mat);
                }
            }
            Object.DontDestroyOnLoad(this);
        }

        public DOTweenInfo GetDOTweenInfo(string id)
        {
            // Linear search in which the first entry whose name equals id wins; null means no
            // entry matched.
            for (int i = 0; i < mDOTweenInfo.Count; i++)
            {
                DOTweenInfo info = mDOTweenInfo[i];
                if (info.name == id)
                {
                    return info;
                }
            }
            return null;
        }

        private Sprite _GetQualitySprite(int templateIndex, int index) 
        {
            // Neither index is range-checked, so callers must pass a valid QualitySprite slot and
            // a valid position in its colorList.
            return QualitySprite[templateIndex].colorList[index];
        }
        public static Sprite GetQualitySprite(int templateIndex, int index)
        {
            if (Instance == null)
            {
                return null;
            }
            return Instance._GetQualitySprite(templateIndex, index);
        }

        public static string GetQualitySpriteAnimation(int index)
        {
            if (Instance == null)
            {
                return null;
            }
            // The index must lie within QualitySpriteAnimationName, because it is not checked.
            return Instance.QualitySpriteAnimationName[index];
        }

        public bool GetMaterial(string name, out Material mat)
        {
            // Works only after Awake has built the dictionary; for an unknown name the result is
            // false and mat is null.
            return m_UIMaterialsDictionary.TryGetValue(name, out mat);
        }

        public SoftMaskMat GetSoftMaskMat(string name)
        {
            SoftMaskMat sm = null;
            // The first request for a name creates fresh copies of uiMaskGrayMat and uiMaskMat, so
            // edits to them leave the templates and other names untouched; later requests return
            // the same pair.
            if (!m_SoftMaskMatDict.TryGetValue(name, out sm))
            {
                sm = new SoftMaskMat();
                sm.uiGrayMaskMat = new Material(uiMaskGrayMat);
                sm.uiMaskMat = new Material(uiMaskMat);
                m_SoftMaskMatDict.Add(name, sm);
            }
            return sm;
        }

        public UIChildItem _GetUIChildClonePrefab(int index)
        {
            // Only the upper bound is checked, so index must be non-negative; a missing array or
            // too large an index yields null.
            if (UIChildClonePrefab != null && UIChildClonePrefab.Length > index)
            {
                return UIChildClonePrefab[index];
            }
            return null;
        }

        public static UIChildItem GetUIChildClonePrefab(int index)
        {
            if (Instance == null)
            {
                return null;
            }
            return Instance._GetUIChildClonePrefab(index);
        }
    }
}
