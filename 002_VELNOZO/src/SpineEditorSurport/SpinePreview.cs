/*
 * Builds editor previews of Spine skeletons whose displayed skin is merged from a main skin plus
 * extra skins taken from other skeleton data assets. SpineMecanimPreview merges skins onto an
 * existing SkeletonMecanim, while SpinePreview rebuilds its whole child hierarchy. In
 * SpinePreview, Create clears the children, CreateSpineCom spawns either a UI SkeletonGraphic or a
 * world SkeletonAnimation, and the skins are then copied attachment by attachment into one new
 * skin, matched to the displayed skeleton by slot name. The protected interface fields set in
 * CreateSpineCom are what the later skin, animation and callback steps read.
 */
using UnityEngine;

using Spine.Unity;
using Spine;
using System.Collections.Generic;


namespace SpineEditorSurport
{
    #region   预览组件
    /// <summary>
    /// Merges the SkeletonMecanim's initial skin with the listed extra skins into one skin when
    /// Rebuild is called; it creates or destroys no objects.
    /// </summary>
    public class SpineMecanimPreview : MonoBehaviour
    {
        public SkeletonMecanim skeletonMecanim;
        public List<ComSpineSkinData> comSkins;

        /// <summary>
        /// Falls back to a SkeletonMecanim on the same GameObject and stops with an error when
        /// there is none. Extra entries with no asset, an empty skin name or a skin that is not
        /// found are skipped silently; only a missing initial skin is logged.
        /// </summary>
        public void Rebuild()
        {
            if (skeletonMecanim == null)
            {
                skeletonMecanim = this.GetComponent<SkeletonMecanim>();
            }

            if (skeletonMecanim == null)
            {
                Debug.LogError("请先添加SkeletonMecanim组件");
                return;
            }

            Skin skin = new Skin("base_skin");
            string initialSkinName = skeletonMecanim.initialSkinName;
            if (!string.IsNullOrEmpty(initialSkinName))
            {
                Skin initSkin = skeletonMecanim.skeletonDataAsset.GetSkeletonData(false).FindSkin(initialSkinName);
                if (initSkin != null)
                {
                    skin.AddSkin(initSkin);
                }
                else
                {
                    Debug.LogError("Spine[" + skeletonMecanim.skeletonDataAsset.name + "],不存在Skin[" + initialSkinName +
                                   "]");
                }
            }

            if (comSkins.Count > 0)
            {
                for (int i = 0; i < comSkins.Count; i++)
                {
                    ComSpineSkinData data = comSkins[i];
                    if (data.skeletonDataAsset != null && !string.IsNullOrEmpty(data.skinName))
                    {
                        // Skin.AddSkin keeps each attachment under its slot index unchanged, so an
                        // extra skin from another asset only lines up when that asset's slots are
                        // in the same order; SpinePreview remaps by slot name instead.
                        Skin comSkin = data.skeletonDataAsset.GetSkeletonData(false).FindSkin(data.skinName);
                        if (comSkin != null)
                        {
                            skin.AddSkin(comSkin);
                        }
                    }
                }
            }

            // Resetting to null first makes the setter treat the combined skin as a fresh
            // assignment rather than a change from the previous skin.
            skeletonMecanim.skeleton.Skin = null;
            skeletonMecanim.skeleton.Skin = skin;
        }
    }

    /// <summary>
    /// Pairs a skeleton data asset with one skin name inside it. The SpineSkin attribute finds its
    /// data source through the field name "skeletonDataAsset", so renaming that field breaks the
    /// inspector's skin picker.
    /// </summary>
    [System.Serializable]
    public class ComSpineSkinData
    {
        [UnityEngine.SerializeField]
        public SkeletonDataAsset skeletonDataAsset;

        [SpineSkin("", "skeletonDataAsset", true, false, true)]
        [SerializeField]
        public string skinName;
       
    }

    /// <summary>
    /// ExecuteInEditMode lets Awake, and so Create, run in the editor as well as in play mode.
    /// </summary>
    [ExecuteInEditMode]
    public class SpinePreview : MonoBehaviour
    {
        [SerializeField]
        public SkeletonDataAsset mainBody;

        /// <summary>
        /// These Spine attributes look up their data through the field name "mainBody", so that
        /// field must keep its name.
        /// </summary>
        [UnityEngine.SerializeField]
        [SpineSkin("", "mainBody", true, false, true)]
        public string bodySkin;

        [UnityEngine.SerializeField]
        [SpineAnimation("", "mainBody", true, false )]
        public string enterStateName;

        [UnityEngine.SerializeField]
        [SpineAnimation("", "mainBody", true, false )]
        public string loopStateName;
        public List<ComSpineSkinData> comSkins;
        [SerializeField]
        public bool isUI;

        private string root_Tag = "spine_Root";
        /// <summary>
        /// Both fields are assigned together by CreateSpineCom to the same spawned component. They
        /// stay null until mainBody is set and Create has run.
        /// </summary>
        protected ISkeletonComponent m_ISkeletonComponent;
        protected IAnimationStateComponent m_IAnimationStateComponent ;
        /// <summary>
        /// Holds the spawned Spine GameObject. CreateSpineCom destroys the previous one before
        /// making a new one.
        /// </summary>
        protected GameObject targetComponent;
        
        
        private void Awake()
        {
            Create();
        }
        /// <summary>
        /// Position and rotation go to the spawned Spine child, but the scale is applied to this
        /// preview's own transform, which scales the child along with it. Nothing happens before a
        /// Spine child exists.
        /// </summary>
        public void SetTargetPosition(Vector3 Position,Vector3 scale,Vector3 euler)
        {
            if (targetComponent != null)
            {
                targetComponent.transform.position = Position;
                targetComponent.transform.localEulerAngles = euler;
                this.transform.localScale = scale;
            }
        }

        /// <summary>
        /// An override must set targetComponent and both interface fields, because Create and the
        /// skin and animation methods read them right after this call.
        /// </summary>
        protected virtual void CreateSpineCom()
        {
            if (targetComponent != null)
            {
                GameObject.DestroyImmediate(targetComponent.gameObject);
                targetComponent = null;
            }
            if (isUI)
            {
                // Each call makes a new material instance from a shader found by name; Shader.Find
                // returns null when that shader is not available.
                var spineGraphic = SkeletonGraphic.NewSkeletonGraphicGameObject(mainBody, this.transform, new Material(Shader.Find("Spine/SkeletonGraphic")));
                spineGraphic.transform.localPosition = Vector3.zero;
                spineGraphic.allowMultipleCanvasRenderers = true;
                targetComponent = spineGraphic.gameObject;
                m_ISkeletonComponent = spineGraphic;
                m_IAnimationStateComponent = spineGraphic;
            }
            else
            {
                // The world-space object is built unparented, then attached here with its local
                // transform reset, so it sits at this object's origin with identity rotation and
                // unit scale.
                var spineAnimation = SkeletonAnimation.NewSkeletonAnimationGameObject(mainBody, false);
                spineAnimation.gameObject.name = "SpineNode";
                spineAnimation.gameObject.transform.SetParent(this.transform);
                spineAnimation.transform.localPosition = Vector3.zero;
                spineAnimation.transform.localEulerAngles = Vector3.zero;
                spineAnimation.transform.localScale = Vector3.one;
                targetComponent = spineAnimation.gameObject;
                
                m_ISkeletonComponent = spineAnimation;
                // FullUpdate keeps the skeleton animating even while its renderer is not visible.
                spineAnimation.updateWhenInvisible = Spine.Unity.UpdateMode.FullUpdate;
                m_IAnimationStateComponent = spineAnimation;
            }

        }


        /// <summary>
        /// Maps each slot's data name to that slot of the given skeleton. It only fills an empty
        /// dictionary, so a map built earlier is reused. Slots with empty names are left out, and
        /// Dictionary.Add would throw if two slots shared a name.
        /// </summary>
        protected void BuildSlotMap(Skeleton Skeleton, Dictionary<string, Slot> slopMat)
        {
            if (slopMat.Count <= 0)
            {
                var slots = Skeleton.Slots;
                var slotArrau = slots.Items;
                for (int i = 0, imax = slotArrau.Length; i < imax; i++)
                {
                    var slot = slotArrau[i];
                    var attachment = slot.Data.Name;
                    if (!string.IsNullOrEmpty(attachment))
                    {
                        slopMat.Add(attachment, slot);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the displayed skeleton's own data as the source, so it suits skins that already
        /// belong to that skeleton.
        /// </summary>
        protected void AddSkin(Skin newSkin, Skin attachSkin, Dictionary<string, Slot> slotMap)
        {
            AddSkin(newSkin, attachSkin, slotMap, m_ISkeletonComponent.Skeleton.Data);
        }

        /// <summary>
        /// Copies one skin into newSkin, re-targeting every attachment from sourceData's slot
        /// layout onto the displayed skeleton through slotMap.
        /// </summary>
        private void AddSkin(Skin newSkin, Skin attachSkin, Dictionary<string, Slot> slotMap, SkeletonData sourceData)
        {
            var bones = attachSkin.Bones;
            foreach (var b in bones)
            {
                // Bones and constraints are added once each, by reference, so merging several
                // skins that share them does not duplicate entries.
                if (!newSkin.Bones.Contains(b))
                {
                    newSkin.Bones.Add(b);
                }
            }

            var constraints = attachSkin.Constraints;
            foreach (var c in constraints)
            {
                if (!newSkin.Constraints.Contains(c))
                {
                    newSkin.Constraints.Add(c);
                }
            }

            var attachments = attachSkin.GetAttachments();
            foreach (var v in attachments)
            {
                Slot targetSlot = null;
                // The attachment's slot index refers to sourceData, so it is turned into a name
                // and then into the target slot's index. For example, a source slot "head" at
                // index 5 that is index 2 in the displayed skeleton is stored at index 2.
                // Attachments whose slot name the target lacks are logged and dropped.
                string slotName = sourceData.Slots.Items[v.SlotIndex].Name;
                if (slotMap.TryGetValue(slotName, out targetSlot))
                {
                    newSkin.SetAttachment(targetSlot.Data.Index, v.Name, v.Attachment);
                }
                else
                {
                    Debug.LogError("找不到插槽" + slotName);
                }
            }
        }
        /// <summary>
        /// Loops the named animation on track 0. Both interface fields are set together, so the
        /// null check on one also covers the other.
        /// </summary>
        public void PlayAnimation(string name)
        {
            if (m_ISkeletonComponent != null)
            {
                m_IAnimationStateComponent.AnimationState.SetAnimation(0, name, true, true);
            }
        }

        
        /// <summary>
        /// Every child of this transform is destroyed first, not just a previously spawned Spine
        /// object. Nothing more happens without mainBody. With neither bodySkin nor any extra skin,
        /// the Spine object is left with no skin set and no animation started.
        /// </summary>
        public void Create()
        {
           
            for (int i = this.transform.childCount - 1; i >= 0; --i)
            {
                GameObject.DestroyImmediate(this.transform.GetChild(i).gameObject);
            }

            if (mainBody != null)
            {
                CreateSpineCom();

                bool hashaveMainBodySkin = !string.IsNullOrEmpty(bodySkin);
                if (comSkins != null && comSkins.Count > 0 || hashaveMainBodySkin)
                {
                    // The map is built from the freshly spawned skeleton, so attachments from
                    // every source land on that skeleton's slot indices.
                    Dictionary<string, Slot> slotMap = new Dictionary<string, Slot>();
                    BuildSlotMap(m_ISkeletonComponent.Skeleton, slotMap);
                    Skin newSkin = new Skin("base_skin");
                    if (hashaveMainBodySkin)
                    {
                        // The body skin is merged first and the extra skins after it in list
                        // order. SetAttachment replaces an entry with the same slot and name, so a
                        // later skin wins.
                        Skin skin = this.mainBody.GetSkeletonData(false).FindSkin(this.bodySkin);
                        if (skin != null)
                        {
                            AddSkin(newSkin, skin, slotMap, this.mainBody.GetSkeletonData(false));
                        }
                    }
                    
                    for (int i = 0; i < comSkins.Count; i++)
                    {
                        ComSpineSkinData data = comSkins[i];
                        if (data.skeletonDataAsset != null && !string.IsNullOrEmpty(data.skinName))
                        {
                            Skin skin = data.skeletonDataAsset.GetSkeletonData(false).FindSkin(data.skinName);
                            if (skin != null)
                            {
                                AddSkin(newSkin, skin, slotMap, data.skeletonDataAsset.GetSkeletonData(false));
                            }
                        }
                    }

                    m_ISkeletonComponent.Skeleton.SetSkin(newSkin);
                    // With an enter animation, that animation plays once and the loop animation is
                    // chained on its Complete event; without one, the loop animation starts
                    // directly.
                    if (!string.IsNullOrEmpty(this.enterStateName))
                    {
                        var trackEntry = m_IAnimationStateComponent.AnimationState.SetAnimation(0, enterStateName, false, true);
                        if (!string.IsNullOrEmpty(this.loopStateName))
                        {
                            trackEntry.Complete += TrackEntryDelegate;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.loopStateName))
                        {
                            m_IAnimationStateComponent.AnimationState.SetAnimation(0, loopStateName, true, true);
                        }
                    }

                    m_IAnimationStateComponent.AnimationState.Update(0.1f);
                }
            }
        }

        /// <summary>
        /// Handler for the enter animation's Complete event; it switches track 0 to the looping
        /// loopStateName.
        /// </summary>
        private void TrackEntryDelegate(TrackEntry trackEntry)
        {
            if (m_IAnimationStateComponent != null)
            {
                this.m_IAnimationStateComponent.AnimationState.SetAnimation(0, loopStateName, true, true);
            }
        }
        
    }
    #endregion
}
