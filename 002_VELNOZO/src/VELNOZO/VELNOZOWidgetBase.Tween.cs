/*
 * Gives widgets index-based control over their child nodes: each method resolves a child through
 * GetChildTransform, GetChildImage, GetChildText or GetChildGraphic, fetches one component from it
 * and forwards the call. The largest group starts tweens and returns the resulting tween proxy, so
 * the caller can keep configuring it. Other groups wire DOTweenAnimation events, adjust materials,
 * colors and raycast flags, clone subtrees, and pass drag, HUD-flow and follow callbacks to helper
 * components. The two reparenting methods take their nodes from the window stored by
 * SetParentWindowLua, so that call has to come first; until it does, both do nothing.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using Lua;
using DG.Tweening;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;

namespace VELNOZO
{
    public partial class VELNOZOWidgetBase : VELNOZOResourceLoader, ILuaTableReceiver
    {
        /// <summary>
        /// Collects the DOTweenAnimation components to wire, then adds action to the one event that
        /// opCode selects. With no id, only the first DOTweenAnimation that GetComponent returns is
        /// used, and if that one is not valid the call ends at once. With an id, every valid
        /// component on the child whose id matches is used; when none match, the list stays empty
        /// and nothing is wired. A tween gets the listener only if its matching hasOn flag is set.
        /// An opCode outside the listed cases changes nothing.
        /// </summary>
        public void SetChildDOTweenAnimation_Listener(int index,string id = null, int opCode = (int)DoTweenEvent.ANIMATION_CONMPLETE_ONCE, bool clean = true, UnityAction action = null)
        {
            List<DOTweenAnimation> TweenBuffers = new List<DOTweenAnimation>();
            if (string.IsNullOrEmpty(id))
            {
                DOTweenAnimation single = GetChildTransform(index).GetComponent<DOTweenAnimation>();
                if (!single.isValid)
                    return;
                TweenBuffers.Add(single);

            }
            else
            {
                DOTweenAnimation[] animations = GetChildTransform(index).GetComponents<DOTweenAnimation>();
                for (int i = 0; i < animations.Length; i++)
                {
                    // Ids are compared with string ==, which is ordinal and case-sensitive.
                    // Several components that share the id all receive the action.
                    if (id == animations[i].id)
                    {
                        DOTweenAnimation tween = animations[i];
                        if (tween.isValid)
                            TweenBuffers.Add(tween);
                    }
                }
            }

            // clean applies only to the chosen event. RemoveAllListeners on a UnityEvent drops
            // listeners added from script but keeps the ones set up in the Inspector. So
            // clean=true replaces earlier script listeners, while clean=false stacks them: calling
            // twice with the same action then runs it twice.
            switch (opCode)
            {
                case (int)DoTweenEvent.ANIMATION_START_ONCE:
                    foreach (DOTweenAnimation tween in TweenBuffers)
                    {
                        if (tween.hasOnStart)
                        {
                            if (clean)
                                tween.onStart.RemoveAllListeners();
                            tween.onStart.AddListener(action);
                        }
                    }
                    break;
                case (int)DoTweenEvent.ANIMATION_PLAY_ONCE:
                    foreach (DOTweenAnimation tween in TweenBuffers)
                    {
                        if (tween.hasOnPlay)
                        {
                            if (clean)
                                tween.onPlay.RemoveAllListeners();
                            tween.onPlay.AddListener(action);
                        }
                    }

                    break;
                case (int)DoTweenEvent.ANIMATION_UPDATE_ONCE:
                    foreach (DOTweenAnimation tween in TweenBuffers)
                    {
                        if (tween.hasOnUpdate)
                        {
                            if (clean)
                                tween.onUpdate.RemoveAllListeners();
                            tween.onUpdate.AddListener(action);
                        }
                    }

                    break;
                case (int)DoTweenEvent.ANIMATION_STEP_COMPLETE_ONCE:
                    foreach (DOTweenAnimation tween in TweenBuffers)
                    {
                        if (tween.hasOnStepComplete)
                        {
                            if (clean)
                                tween.onStepComplete.RemoveAllListeners();
                            tween.onStepComplete.AddListener(action);
                        }
                    }

                    break;
                case (int)DoTweenEvent.ANIMATION_CONMPLETE_ONCE:
                    foreach (DOTweenAnimation tween in TweenBuffers)
                    {
                        if (tween.hasOnComplete)
                        {
                            if (clean)
                                tween.onComplete.RemoveAllListeners();
                            tween.onComplete.AddListener(action);
                        }
                    }
                    break;
                case (int)DoTweenEvent.ANIMATION_REWIND_ONCE:
                    {
                        foreach (DOTweenAnimation tween in TweenBuffers)
                        {
                            if (tween.hasOnRewind)
                            {
                                if (clean)
                                    tween.onRewind.RemoveAllListeners();
                                tween.onRewind.AddListener(action);
                            }
                        }
                    }
                    break;
                case (int)DoTweenEvent.ANIMATION_CREATED_ONCE:
                    {
                        foreach (DOTweenAnimation tween in TweenBuffers)
                        {
                            if (tween.hasOnTweenCreated)
                            {
                                if (clean)
                                    tween.onTweenCreated.RemoveAllListeners();
                                tween.onTweenCreated.AddListener(action);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns null when the child has no VELNOZOWidgetList.
        /// </summary>
        public VELNOZOWidgetList GetChildWidgetList(int index)
        {
            return GetChildTransform(index).GetComponent<VELNOZOWidgetList>();
        }

        /// <summary>
        /// Stores the window whose child indices SetSelfChildWithParentTransform and
        /// SetChildWithParentTransform use to find the node to move. Until this is called, both
        /// methods do nothing.
        /// </summary>
        public void SetParentWindowLua(Lua.VELNOZOWindowLua parent)
        {
            mParentLua = parent;
        }

        /// <summary>
        /// parentIdx indexes the parent window's children, not this widget's. The node found there
        /// is moved under this widget, its anchoredPosition is zeroed so it sits on its anchors,
        /// and its scale is reset to one. The node must carry a RectTransform.
        /// </summary>
        public void SetSelfChildWithParentTransform(int parentIdx)
        {
            if (mParentLua != null)
            {
                Transform parentTrans =  mParentLua.GetChildTransform(parentIdx);
                // SetParent keeps the world position by default. The position and scale resets
                // therefore have to come after it; otherwise the node would keep its old on-screen
                // spot along with a compensating scale.
                parentTrans.SetParent(transform);
                parentTrans.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                parentTrans.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// Same move as SetSelfChildWithParentTransform, but under this widget's child at index, and
        /// it resets localPosition instead of anchoredPosition.
        /// </summary>
        public void SetChildWithParentTransform(int parentIdx, int index)
        {
            if (mParentLua != null)
            {
                Transform parentTrans = mParentLua.GetChildTransform(parentIdx);
                Transform childTrans = GetChildTransform(index);

                parentTrans.SetParent(childTrans);
                // Zeroing localPosition puts the node's pivot on the new parent's pivot. This does
                // not have to match the anchor-based placement that the self version uses.
                parentTrans.localPosition = Vector3.zero;
                parentTrans.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// Adds the component only when it is missing, so repeated calls reuse one NewBieComponent
        /// and just overwrite its id.
        /// </summary>
        public void SetChildNewBieComponentId(int index, string id)
        {
            Transform child = GetChildTransform(index);
            Framework.NewBieComponent newBie = child.GetComponent<Framework.NewBieComponent>();
            if (newBie == null)
                newBie = child.gameObject.AddComponent<Framework.NewBieComponent>();
            newBie.SetComponentId(id);
        }

        /// <summary>
        /// Uses the same add-if-missing rule, so each child keeps a single
        /// VELNOZOWeakGuideComponent holding the latest id.
        /// </summary>
        public void SetChildWeakGuideComponentId(int index, string id)
        {
            Transform child = GetChildTransform(index);
            VELNOZOWeakGuideComponent weakGuide = child.GetComponent<VELNOZOWeakGuideComponent>();
            if (weakGuide == null)
                weakGuide = child.gameObject.AddComponent<VELNOZOWeakGuideComponent>();
            weakGuide.SetComponentId(id);
        }

        /// <summary>
        /// Does nothing when the child lacks a UITrendsText. In that case action is never handed
        /// on, so a caller waiting for it gets no call.
        /// </summary>
        public void SetChildTrendsTextPlay(int index, string txt, float speed, UnityAction action)
        {
            UITrendsText text = GetChildTransform(index).GetComponent<UITrendsText>();
            if(text!= null)
            {
                text.Play(txt, speed, action);
            }
        }

        /// <summary>
        /// Also skipped silently when the component is absent.
        /// </summary>
        public void SetChildTrendsTextStop(int index)
        {
            UITrendsText text = GetChildTransform(index).GetComponent<UITrendsText>();
            if (text != null)
            {
                text.Stop();
            }
        }

        /// <summary>
        /// Toggles this widget's own GameObject rather than one of its children.
        /// </summary>
        public void SetSelfActive(bool active)
        {
            gameObject.SetActive(active);
        }

        public GameObject GetChildGameObject(int index)
        {
            Transform child = GetChildTransform(index);
            return child.gameObject;
        }

        /// <summary>
        /// Returns null when the child has no VELNOZOWindowLua.
        /// </summary>
        public Lua.VELNOZOWindowLua GetChildWindowLua(int index)
        {
            Transform child = GetChildTransform(index);
            return child.GetComponent<Lua.VELNOZOWindowLua>();
        }

        /// <summary>
        /// Writes a shader property on the material that the child Image reports. The key has to
        /// name a float property of that material's shader for the change to show.
        /// </summary>
        public void SetChildWidgetMaterialFloat(int index, string key, float value)
        {
            Image image = GetChildImage(index);
            image.material.SetFloat(key, value);
        }

        [APILevel(2, null, null)]
        public void SetChildWidgetMaterialVector4(int index ,string key, Vector4 value)
        {
            // Vector4 counterpart of the float setter, written with SetVector.
            Image image = GetChildImage(index);
            image.material.SetVector(key, value);
        }

        public string GetChildTextText(int index)
        {
            Text text = GetChildText(index);
            return text.text;
        }

        /// <summary>
        /// Searches the Image and its active descendants for ImageMaterialSetter components. Every
        /// one whose m_PropertyKey equals property exactly is updated; others are skipped, and no
        /// match means no change. tweenedByAnimationCurve is passed unchanged to each setter.
        /// </summary>
        public void SetChildImageMaterial(int index, string property, float value, bool tweenedByAnimationCurve)
        {
            Image image = GetChildImage(index);

            ImageMaterialSetter[] setters = image.GetComponentsInChildren<ImageMaterialSetter>();
            foreach (var cSetter in setters)
            {
                if (cSetter.m_PropertyKey != property)
                    continue;

                cSetter.SetProperty(value, tweenedByAnimationCurve);
            }
        }

        /// <summary>
        /// Works on any Graphic on the child, turning raycast hits on or off for that single
        /// element.
        /// </summary>
        public void SetChildImageRaycast(int index,bool enable)
        {
            Graphic image = GetChildTransform(index).GetComponent<Graphic>();
            image.raycastTarget = enable;
        }

        /// <summary>
        /// Affects the whole subtree under the CanvasGroup. The child must already have one, unlike
        /// SetChildCanvasGroupAlpha, which adds it.
        /// </summary>
        public void SetChildCanvasGroupRaycast(int index,bool enable)
        {
            CanvasGroup canvasGroup = GetChildTransform(index).GetComponent<CanvasGroup>();
            canvasGroup.blocksRaycasts = enable;
        }

        /// <summary>
        /// Adds a CanvasGroup when one is missing, so alpha can be set on any child. An added group
        /// keeps Unity's defaults, which means it is interactable and blocks raycasts.
        /// </summary>
        public void SetChildCanvasGroupAlpha(int index, float alpha)
        {
            Transform trans = GetChildTransform(index);
            CanvasGroup canvasGroup = trans.GetComponent<CanvasGroup>();
            if (canvasGroup == null)
            {
                canvasGroup = trans.gameObject.AddComponent<CanvasGroup>();
            }
            canvasGroup.alpha = alpha;
        }

        /// <summary>
        /// Converts the four hex strings with TransStringToColor and pushes them, together with the
        /// direction flags, to the child's GradientMeshEffect. A string of the wrong length falls
        /// back to TransStringToColor's default color instead of failing. HtoV is capped only from
        /// above: 1.5 becomes 1.0, while -0.5 passes through unchanged.
        /// </summary>
        public void SetChildGradientColor(int index, string TopColor = "#FFFFFFFF", string BottomColor = "#000000FF", string LeftColor = "#FFFFFFFF", string RightColor = "#FFFFFFFF",
            bool IsHorizontal = false, bool IsVertical = true, float HtoV = 1.0f)
        {
            var component = GetChildTransform(index).GetComponent<GradientMeshEffect>();
            string[] ColorBuffer = new string[4] { TopColor, BottomColor, LeftColor, RightColor };
            Color[] ColorEffectBuffer = new Color[4];
            for (int i = 0; i < 4; i++)
            {
                ColorEffectBuffer[i] = TransStringToColor(ColorBuffer[i]);
            }
            if (HtoV > 1.0f)
                HtoV = 1.0f;
            component.topColor = ColorEffectBuffer[0];
            component.bottomColor = ColorEffectBuffer[1];
            component.leftColor = ColorEffectBuffer[2];
            component.rightColor = ColorEffectBuffer[3];
            component.isHorizontal = IsHorizontal;
            component.isVertical = IsVertical;
            component.HtoV = HtoV;
        }

        /// <summary>
        /// Accepts strings of length 7 or 9 only. The first character is skipped without any check,
        /// and each following pair is parsed as a hex byte, so a non-hex pair throws a
        /// FormatException. Length 7 gives full alpha, while length 9 reads alpha from the last
        /// pair. Example: "#FF8000" gives r=255, g=128, b=0, a=255, which becomes (1.0, 0.502, 0.0,
        /// 1.0).
        /// </summary>
        public Color TransStringToColor(string ColorString)
        {
            // Length 8, or any length outside 7 to 9, returns a Color built with 255 in every
            // channel, not 1.0.
            if (ColorString.Length < 7 || ColorString.Length > 9 || ColorString.Length == 8)
                return new Color(255, 255, 255, 255);
            //RGB 显示颜色
            byte r = byte.Parse(ColorString.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
            byte g = byte.Parse(ColorString.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
            byte b = byte.Parse(ColorString.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
            byte a = 255;
            if (ColorString.Length == 9)
            {
                a = byte.Parse(ColorString.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
            }
            // Dividing by 255 maps each byte into the 0 to 1 range that Unity's Color uses.
            float R = r / 255.0f;
            float G = g / 255.0f;
            float B = b / 255.0f;
            float A = a / 255.0f;

            return new Color(R, G, B, A);
        }

        /// <summary>
        /// Copies the three values straight into the child's UIHsvModifier with no range checks.
        /// The child must have that component.
        /// </summary>
        public void SetChildHSV(int index, float h, float s, float v)
        {
            var component = GetChildTransform(index).GetComponent<Coffee.UIExtensions.UIHsvModifier>();
            component.hue = h;
            component.saturation = s;
            component.value = v;
        }

        /// <summary>
        /// Flips only the behaviour's enabled flag; the GameObject stays active either way.
        /// </summary>
        public void SetChildShaderEffect(int index,bool enableEffect)
        {
            var component = GetChildTransform(index).GetComponent<UIShaderEffect>();
            component.enabled = enableEffect;
        }

        /// <summary>
        /// Instantiates the child under the node at index parent. keepPosition is used as
        /// worldPositionStays: true keeps the world placement, and false applies the source's local
        /// values under the new parent. The clone's transform is returned.
        /// </summary>
        public Transform CloneChildTransform(int index, int parent, bool keepPosition, bool autoPlayEffect)
        {
            Component child = GetChildTransform(index);
            Transform parentTran = GetChildTransform(parent);
            Transform clone = GameObject.Instantiate(child.gameObject, parentTran, keepPosition).transform;
            // Both arrays come from hierarchies of the same shape, listed in the same depth-first
            // order. Index i in the clone therefore pairs with index i in the original.
            Transform[] allObjTran = clone.GetComponentsInChildren<Transform>();
            Transform[] orginalObjTran = child.gameObject.GetComponentsInChildren<Transform>();
            for (int i = 0; i < allObjTran.Length; i++)
            {
                Transform tran = allObjTran[i];
                if (tran != null)
                {
                    Image image = tran.GetComponent<Image>();
                    if (image)
                    {
                        // overrideSprite is runtime state that Instantiate does not carry over, so
                        // each cloned Image copies it from its matching source node. That source
                        // node must also hold an Image.
                        image.overrideSprite = orginalObjTran[i].GetComponent<Image>().overrideSprite;
                    }

                    VELNOZOEffect effect = tran.GetComponent<VELNOZOEffect>();
                    // Effects play only when requested, and only on nodes that carry a
                    // VELNOZOEffect, using each effect's own id.
                    if(autoPlayEffect && effect)
                    {
                        effect.PlayEffect(effect.EffectID);
                    }
                }
            }
            return clone;
        }

        /// <summary>
        /// Returns null when the child lacks a VELNOZOEllipseList.
        /// </summary>
        public VELNOZOEllipseList GetChildList(int index)
        {
            return GetChildTransform(index).GetComponent<VELNOZOEllipseList>();
        }

        /// <summary>
        /// Hands the curved move entirely to UIBezierUtility. onComplete goes to that utility
        /// rather than being attached here.
        /// </summary>
        public TweenerProxy SetChildDoMovePath(int index, Vector3 byValue, TweenCallback onComplete = null)
        {
            return UIBezierUtility.SetChildDoMovePath(GetChildTransform(index), byValue, onComplete);
        }

        /// <summary>
        /// Same delegation, with the slider values, duration and rate passed through unchanged.
        /// </summary>
        public TweenerProxy SetChildDoMovePathWithSlider(int index,Vector3 byValue, Vector2 orginSlider, Vector2 endSlider, float duration, float rate, TweenCallback onComplete = null)
        {
            return UIBezierUtility.SetChildDoMovePathWithSlider(GetChildTransform(index),byValue, orginSlider, endSlider, duration, rate, onComplete);
        }

        /// <summary>
        /// Every tween wrapper from here on has this shape: resolve the child, build the tween
        /// through DOTweenProxyExtensions, attach onComplete and return the proxy for further
        /// chaining. onComplete defaults to null and is handed to OnComplete as it is.
        /// </summary>
        public TweenerProxy SetChildDOBlendableLocalMoveBy(int index, Vector3 byValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOBlendableLocalMoveBy(GetChildTransform(index), byValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOBlendableLocalRotateBy(int index,Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast, TweenCallback onComplete = null)
        {
            // mode is passed through, with RotateMode.Fast used when the caller gives none. The
            // world-space versions of these By tweens follow below.
            TweenerProxy tween = DOTweenProxyExtensions.DOBlendableLocalRotateBy(GetChildTransform(index), byValue, duration, mode);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOBlendableMoveBy(int index,Vector3 byValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOBlendableMoveBy(GetChildTransform(index), byValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOBlendableRotateBy(int index,Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOBlendableRotateBy(GetChildTransform(index), byValue, duration, mode);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOBlendableScaleBy(int index,Vector3 byValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOBlendableScaleBy(GetChildTransform(index), byValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        /// <summary>
        /// Absolute move toward endValue: world space here, and local space for the DOLocalMove
        /// family after it.
        /// </summary>
        public TweenerProxy SetChildDOMove(int index,Vector3 endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOMove(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOLocalMove(int index,Vector3 endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOLocalMove(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        /// <summary>
        /// The single-axis versions change only that axis and leave the other two as they are.
        /// </summary>
        public TweenerProxy SetChildDOLocalMoveX(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOLocalMoveX(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOLocalMoveY(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOLocalMoveY(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOLocalMoveZ(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOLocalMoveZ(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOLocalRotate(int index,Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOLocalRotate(GetChildTransform(index), endValue, duration, mode);
            tween.OnComplete(onComplete);
            return tween;
        }



        /// <summary>
        /// Takes a single float, so all three axes are tweened toward the same value. The axis
        /// variants below each touch one axis only.
        /// </summary>
        public TweenerProxy SetChildDOScale(int index, float endValue, float duration, TweenCallback onComplete = null)
        {
            Transform child = GetChildTransform(index);
            TweenerProxy tween = DOTweenProxyExtensions.DOScale(child, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOScaleX(int index, float endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOScaleX(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOScaleY(int index, float endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOScaleY(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOScaleZ(int index, float endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOScaleZ(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDORotate(int index, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DORotate(GetChildTransform(index), endValue, duration, mode);
            tween.OnComplete(onComplete);
            return tween;
        }

        /// <summary>
        /// Jump tweens come back as SequenceProxy rather than TweenerProxy. OnComplete is attached
        /// to the whole sequence, so it fires once, after all numJumps hops.
        /// </summary>
        public SequenceProxy SetChildDOLocalJump(int index, Vector3 endValue, float jumpPower, int numJumps, float duration, TweenCallback onComplete = null)
        {
            SequenceProxy tween = DOTweenProxyExtensions.DOLocalJump(GetChildTransform(index), endValue,  jumpPower, numJumps,  duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public SequenceProxy SetChildDOJump(int index, Vector3 endValue, float jumpPower, int numJumps, float duration, TweenCallback onComplete = null)
        {
            SequenceProxy tween = DOTweenProxyExtensions.DOJump(GetChildTransform(index), endValue, jumpPower, numJumps, duration);
            tween.OnComplete(onComplete);
            return tween;
        }



        /// <summary>
        /// The Text and Image color tweens get their target through GetChildText and GetChildImage,
        /// not through a GetComponent call on the transform.
        /// </summary>
        public TweenerProxy SetChildTextDOColor(int index, Color endValue, float duration, TweenCallback onComplete = null)
        {
            Text text = GetChildText(index);
            TweenerProxy tween = DOTweenProxyExtensions.DOColor(text, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildImageDOColor(int index,Color endValue, float duration, TweenCallback onComplete = null)
        {
            Image image = GetChildImage(index);
            TweenerProxy tween = DOTweenProxyExtensions.DOColor(image, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildTextDOFade(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            Text text = GetChildText(index);
            TweenerProxy tween = DOTweenProxyExtensions.DOFade(text, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        [APILevel(80, "SetChildSpriteRendererDOFade devuser 20240717", null)]
        public TweenerProxy SetChildSpriteRendererDOFade(int index, float endValue, float duration, TweenCallback onComplete = null)
        {
            // The SpriteRenderer variants pass the transform itself to the proxy, which looks up
            // the renderer. No component lookup happens in this method.
            TweenerProxy tween = DOTweenProxyExtensions.DOTransformSpriteRendererFade(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        [APILevel(80, "SetChildSpriteRendererDOColor devuser 20240717", null)]
        public TweenerProxy SetChildSpriteRendererDOColor(int index, Color endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOTransformSpriteRendererColor(GetChildTransform(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildImageDOFade(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            // Fades through GetChildGraphic, so despite the name it accepts whatever Graphic that
            // helper returns, not only an Image.
            TweenerProxy tween = DOTweenProxyExtensions.DOFade(GetChildGraphic(index), endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildCanvasGroupDOFade(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            // The CanvasGroup is fetched but not added when missing, unlike in
            // SetChildCanvasGroupAlpha. Fading a group changes the effective alpha of everything
            // under it.
            CanvasGroup canvasGroup = GetChildTransform(index).GetComponent<CanvasGroup>();
            TweenerProxy tween = DOTweenProxyExtensions.DOFade(canvasGroup, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildTextMeshProUGUIDOFade(int index, float endValue, float duration, TweenCallback onComplete = null)
        {
            Component child = GetChildTransform(index);
            // Looks up the TextMeshProUGUI component directly on the child transform.
            TMPro.TextMeshProUGUI tmp = child.GetComponent<TMPro.TextMeshProUGUI>();
            TweenerProxy tween = DOTweenProxyExtensions.DOFade(tmp, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildImageDOFillAmount(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            Image image = GetChildImage(index);
            // fillAmount runs from 0 to 1 and shows only when the Image uses the Filled type.
            TweenerProxy tween = DOTweenProxyExtensions.DOFillAmount(image, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        /// <summary>
        /// Makes the same DORotate call as SetChildDORotate, so the two methods behave identically.
        /// </summary>
        public TweenerProxy SetChildDORotation(int index, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DORotate(GetChildTransform(index), endValue, duration, mode);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOPunchPosition(int index, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1, TweenCallback onComplete = null)
        {
            // Punch tweens shake around the current value and settle back on it. vibrato defaults
            // to 10 and elasticity to 1 when they are omitted.
            TweenerProxy tween = DOTweenProxyExtensions.DOPunchPosition(GetChildTransform(index), punch, duration, vibrato, elasticity);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOPunchRotation(int index, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOPunchRotation(GetChildTransform(index), punch, duration, vibrato, elasticity);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOPunchScale(int index, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOPunchScale(GetChildTransform(index), punch, duration, vibrato, elasticity);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOAnchorPosX(int index, float endValue, float duration,TweenCallback onComplete = null)
        {
            // The as cast yields null when the child has a plain Transform, so the anchor and size
            // tweens need a RectTransform child.
            TweenerProxy tween = DOTweenProxyExtensions.DOAnchorPosX(GetChildTransform(index) as RectTransform, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOAnchorPosY(int index,float endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOAnchorPosY(GetChildTransform(index) as RectTransform, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOAnchorPos(int index, Vector2 endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOAnchorPos(GetChildTransform(index) as RectTransform, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOAnchorPos3D(int index, Vector3 endValue, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOAnchorPos3D(GetChildTransform(index) as RectTransform, endValue, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOSizeDelta(int index, Vector2 size, float duration, TweenCallback onComplete = null)
        {
            TweenerProxy tween = DOTweenProxyExtensions.DOSizeDelta(GetChildTransform(index) as RectTransform, size, duration);
            tween.OnComplete(onComplete);
            return tween;
        }

        public TweenerProxy SetChildDOGraphicColor(int index, Color endValue, float durationn, TweenCallback onComplete = null)
        {
            // Color tween on whatever Graphic GetComponent finds on the child; durationn is the
            // tween duration.
            TweenerProxy tween = DOTweenProxyExtensions.DOColor(GetChildTransform(index).GetComponent<Graphic>(), endValue, durationn);
            tween.OnComplete(onComplete);
            return tween;
        }

        public void InitDragItem(int wIndex, int cIndex, System.Action<int, Vector3> beginEvent, System.Action<int, Vector3> dragEvent, System.Action<int, Vector3> endEvent)
        {
            // Finds the VELNOZODragItemBase on child wIndex and passes it cIndex with the three
            // callbacks. cIndex is not resolved as a child here; it reaches Init as a plain int.
            var baseWidget = GetChildTransform(wIndex).GetComponent<VELNOZODragItemBase>();
            baseWidget.Init(cIndex, beginEvent, dragEvent, endEvent);
        }

        public void InitDragView(int wIndex, System.Action<int, Vector3> beginEvent, System.Action<int, Vector3> dragEvent, System.Action<int, Vector3> endEvent)
        {
            // Registers the begin, drag and end callbacks on the VELNOZODragViewBase found on
            // child wIndex.
            var baseWidget = GetChildTransform(wIndex).GetComponent<VELNOZODragViewBase>();
            baseWidget.Init(beginEvent, dragEvent, endEvent);
        }

        public void AddDragViewItemPos(int wIndex, int index, int x, int y)
        {
            // Forwards index, x and y to AddGridAndCountPos. This reaches the same component that
            // InitDragView set up only when both calls use the same wIndex.
            var baseWidget = GetChildTransform(wIndex).GetComponent<VELNOZODragViewBase>();
            baseWidget.AddGridAndCountPos(index, x, y);
        }

        public VELNOZOWidgetBase GetDragViewItem(int wIndex, int index)
        {
            // Returns whatever GetItemWidget gives for index; no bounds check is done in this
            // method.
            var baseWidget = GetChildTransform(wIndex).GetComponent<VELNOZODragViewBase>();
            return baseWidget.GetItemWidget(index);
        }

        public void SetChildUIDragEvent(int index, int id, System.Action<int, Vector2> beginDragDelegate, System.Action<int, Vector2> endDragDelegate, System.Action<int, Vector2, float> dragDelegate)
        {
            var uiWidget = GetChildTransform(index).GetComponent<VELNOZODragEvent>();
            // Init takes the callbacks in the order begin, end, then drag, and only the drag
            // callback receives an extra float.
            uiWidget.Init(id, beginDragDelegate, endDragDelegate, dragDelegate);
        }

        public Vector2 GetChildScreenPointToLocalPointRectangle(int index)
        {
            Transform trans;
            // A negative index selects this widget itself instead of a child.
            if (index < 0){
                trans = transform;
            }
            else{
                trans = GetChildTransform(index);
            }
            Vector2 result;
            // GetComponentInParent also checks trans itself, so a node that carries its own Canvas
            // uses that one. The node's world position is projected to the screen with the
            // canvas's worldCamera, then mapped into the canvas rectangle's local space. The
            // Canvas therefore needs a worldCamera, as in Screen Space - Camera or World Space
            // mode.
            Canvas canvas = trans.GetComponentInParent<Canvas>();
            RectTransformUtility.ScreenPointToLocalPointInRectangle(
                canvas.transform as RectTransform,
                canvas.worldCamera.WorldToScreenPoint(trans.position),
                canvas.worldCamera,
                out result);
            return result;
        }

        public int SetChildGenFlowObj(int index, int typo, float normal, float stayTime, 
            Vector3 startPos, Vector3 dir,  System.Action<VELNOZOWidgetBase> onSpwanAcion, System.Action<VELNOZOWidgetBase> onDespwanAcion)
        {
            // Forwards every spawn setting to the child's UIHUDFlow.Create and returns its int
            // result. The spawn and despawn actions are handed on for that component to invoke.
            return GetChildTransform(index).GetComponent<UIHUDFlow>().Create(typo,  normal, stayTime, startPos, dir, onSpwanAcion, onDespwanAcion);
        }

        public void SetChildStopFlowObj(int index, int id)
        {
            // Passes id to UIHUDFlow.Stop on the child at index.
            GetChildTransform(index).GetComponent<UIHUDFlow>().Stop(id);
        }

        public void SetChildFollowEntity(int index, int guid, Vector3 offset)
        {
            // This method only locates the VELNOZOFollowEntity; guid and offset are handled by its
            // SetEntity.
            GetChildTransform(index).GetComponent<VELNOZOFollowEntity>().SetEntity(guid, offset);
        }

        public void SetChildFollowEntitySlot(int index, int guid, string slot, Vector3 offset)
        {
            // Slot variant: also passes a slot name to VELNOZOFollowEntitySlot.SetFollow.
            GetChildTransform(index).GetComponent<VELNOZOFollowEntitySlot>().SetFollow(guid, slot, offset);
        }

        public void SetChildFollowPointUI(int index, GameObject cameraGo, int child, Transform target, Vector3 wOffset, Vector3 lOffset)
        {
            VELNOZOFollowPointUI UIComponent = GetChildTransform(index).GetComponent<VELNOZOFollowPointUI>();
            // child is a second index on this widget, cast to RectTransform and passed to
            // SetTarget together with the camera object, target and both offsets. A child without
            // a RectTransform arrives there as null.
            RectTransform rect = GetChildTransform(child) as RectTransform;
            UIComponent.SetTarget(cameraGo, rect, target, wOffset, lOffset);
        }
    }
}
