/*
 * Drives one item slot widget: an icon, a quality frame, name and count text, and optional flags,
 * texts, animations, effects and a cooldown, each built from the GUIConfig item template only when
 * it is first shown. Lua sets state as key/value pairs. ParseLuaTableKeyValue reads them off the
 * Lua stack, while SetDataProp and SetDataPropArray pass boxed values to SetDataValue. Negative
 * keys go to per-child widget setters and other keys go to the SetDataKeyValue overloads, which
 * call the public setters. The m_HasComponent bitmask records which optional children exist, so
 * clearing calls such as ClearItem never create children just to hide them.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace VELNOZO
{
	/// <summary>
	/// The pointer up and down handlers are empty virtual hooks for subclasses. Only the click
	/// handler does work.
	/// </summary>
	public class VELNOZOItemBase : VELNOZOWidgetBase, IPointerClickHandler, IPointerUpHandler, IPointerDownHandler
	{
		/// <summary>
		/// -1 means no item. ClearItem restores -1, and this value is what both click delegates
		/// receive.
		/// </summary>
		[NonSerialized]
		public int itemId = -1;
		[NonSerialized]
		public long series = -1;
		/// <summary>
		/// Set by SetLockFlag: true whenever the lock sprite index is zero or more, false for
		/// negative.
		/// </summary>
		[NonSerialized]
		public bool isLock;
		/// <summary>
		/// When assigned and its IsScrolling is true, OnPointerClick drops the click so a drag in a
		/// scroll list does not select an item.
		/// </summary>
		[NonSerialized]
		public ICSGUIItemBaseScroller scroller;

		/// <summary>
		/// Each value is both a bit position in m_HasComponent and an index into
		/// m_RuntimeGraphicChildren and the template's m_templateGameObject array. Max sizes the
		/// runtime array, so new slots must stay below Max and keep the template array in the same
		/// order.
		/// </summary>
		public enum ChildComponentIndex
		{
			None = 0,
			QualityAnimation = 1,
			CenterText = 2,
			CenterFlag = 3,
			BottomLeftFlag = 4,
			BottomRightFlag = 5,
			TopLeftFlag = 6,
			TopRightFlag = 7,
			TopAnimation = 8,
			Effect = 9,
			TopMaskFlag = 10,//选中或强调都用这个
			MaskFlag = 11,
			BottomCenterText = 12,
			OverLayerCenterFlag = 13,
			OverLayerBottomLeftFlag = 14,
			OverLayerBottomRightFlag = 15,
			OverLayerTopLeftFlag = 16,
			OverLayerTopRightFlag = 17,
			OverLayerTopAnimation = 18,
			CoolDownFlag = 19,
			TopLeftText = 20,
			TopRightText = 21,
			BottomLeftText = 22,
			BottomRightText = 23,
			ShaderEffect = 24,
			Max = 25,
		}

        /// <summary>
        /// When true, SetIconQuality also turns qualityImage on and off. When false only its
        /// overrideSprite changes and the image stays enabled.
        /// </summary>
        public bool useQualityImageAsBackground = false;
        
        /// <summary>
        /// Tests whether the child for a ChildComponentIndex slot has been created. For example,
        /// with m_HasComponent = 8 (binary 1000) only index 3, CenterFlag, returns true.
        /// </summary>
        private bool CheckChildTransform(int index)
        {
            return (m_HasComponent & (1 << index)) != 0;
        }

        /// <summary>
        /// Index into GUIConfig.Instance.coolDownPrefabTemplates, read only the first time
        /// SetCoolDown runs. It must be set to a valid entry before any cooldown is shown.
        /// </summary>
        public int coolDownIndex = -1;

        public VELNOZOImage iconImage;
        public Image qualityImage;
        public Text nameText;
        public Text countText;
        public Image countBackground;
        public Color darkColor;

        /// <summary>
        /// Selects the GUIConfig.Instance.ItemTemplate entry that supplies child prefabs, flag
        /// sprite configs and quality sprites. Changing it after children exist does not rebuild
        /// them.
        /// </summary>
        public int templateIndex = 0;

        /// <summary>
        /// Tri-state caches: null means the referenced component has not been checked yet. After
        /// the first check they hold whether it exists, so later calls skip the null test or return
        /// at once.
        /// </summary>
        protected bool? m_HasNameText;
        protected bool? m_HasCountText;
        protected bool? m_HasCountBackground;
        /// <summary>
        /// Becomes true when the cooldown prefab is instantiated. ClearItem resets the cooldown
        /// only after that, so clearing never creates one.
        /// </summary>
        bool m_HasCoolDown = false;
        VELNOZOCoolDown m_CoolDown = null;

        /// <summary>
        /// At most one of these two delegates is set at a time, because SetClickEvent and
        /// SetClickEventEx each null the other.
        /// </summary>
        protected OnPointerVELNOZOItemBaseDelegate m_PointerClickDelegate = null;
        internal OnPointerVELNOZOItemBaseDelegateEx m_PointerClickDelegateEx = null;
        
        /// <summary>
        /// Bit n is set once the child for ChildComponentIndex n has been instantiated. Bits are
        /// never cleared, so a created child is reused and only hidden afterwards.
        /// </summary>
        protected int m_HasComponent = 0;

        protected SpriteAnimationPlayer m_QualityAnimation;

        /// <summary>
        /// Allocated with Max entries on the first child creation. Slots for children never created
        /// stay null.
        /// </summary>
        protected Component[] m_RuntimeGraphicChildren;

		/// <summary>
		/// Filled once by PlayShaderEffect from the whole hierarchy. Until then StopShaderEffect
		/// does nothing.
		/// </summary>
		protected UIShaderEffect[] m_UIShaderEffect;

        /// <summary>
        /// Alias for the base widgetID. Lua changes it through the eClearItem key.
        /// </summary>
        public int itemIndex
        {
            get { return widgetID; }
            internal set { widgetID = value; }
        }
        /// <summary>
        /// Returns the child for a slot and creates it on first request. The new prefab instance is
        /// placed so the sibling order follows the template's siblingIndex values, whatever order
        /// the slots are first used in. The result is the stored component cast with as T, so
        /// asking for a type other than the one stored at creation yields null.
        /// </summary>
        protected T GetRuntimeGraphicChild<T>(int index) where T : Component
        {
            int mask = (1 << index);
            if ((m_HasComponent & mask) == 0)
            {
                if(m_RuntimeGraphicChildren == null)
                {
                    m_RuntimeGraphicChildren = new Component[(int)ChildComponentIndex.Max];
                }

                // Snapshot of the mask taken before the new bit is added, so the loop below visits
                // only children that already existed.
                int compIndex = m_HasComponent;
                m_HasComponent |= mask;
                var templateConfig = GUIConfig.Instance.ItemTemplate[templateIndex].m_templateGameObject;

                VELNOZOItemTemplate.ItemConfig config = templateConfig[index];

                int siblingIndex = transform.childCount;
                // Shifts the snapshot right one bit per pass while i counts the bit position,
                // stopping when no set bits remain. With a snapshot of 34 (binary 100010), slots 1
                // and 5 are examined.
                for (int i = 0; compIndex != 0; compIndex = compIndex >> 1)
                {
                    if ((compIndex & 1) != 0)
                    {
                        // Among existing children whose template order is later than the new one,
                        // keep the smallest current sibling index. For example, with childCount 6
                        // and later-ordered children now at positions 4 and 2, the new child is
                        // inserted at 2, ahead of both. If none are later, it goes at the end.
                        if (templateConfig[i].siblingIndex > config.siblingIndex)
                        {
                            var idy = m_RuntimeGraphicChildren[i].transform.GetSiblingIndex();
                            if(idy<siblingIndex)
                            {
                                siblingIndex = idy;
                            }
                        }
                    }
                    i = i + 1;
                }

                // parentIndex 0 places the child under the item root. Any other value places it
                // under the icon image.
                GameObject go = GameObject.Instantiate(config.gameObject, (int)config.parentIndex == 0 ? transform : iconImage.transform, false);
                go.transform.SetSiblingIndex(siblingIndex);
                m_RuntimeGraphicChildren[index] = go.GetComponent<T>();
            }

            if (index < 0 || index >= m_RuntimeGraphicChildren.Length)
                return null;

            return m_RuntimeGraphicChildren[index] as T;
        }

        /// <summary>
        /// An empty name hides the icon and turns off its shader effect. A non-empty name
        /// reactivates it. The name is passed to iconImage.SetIcon in both cases.
        /// </summary>
        public virtual void SetIcon(string iconName)
        {
            if (string.IsNullOrEmpty(iconName))
            {
                iconImage.gameObject.SetActive(false);
                iconImage.EnableShaderEffect(false);
            }
            else
            {
                iconImage.gameObject.SetActive(true);
            }
            iconImage.SetIcon(iconName);
        }

        public void EnableIconShaderEffect(bool enableEffect)
        {
            iconImage.EnableShaderEffect(enableEffect);
        }

        /// <summary>
        /// Counts of 1 or less clear the text. Counts from 2 to 9999 show as digits. From 10000 up
        /// the count is divided by 10000 with integer truncation and the localized "money_wan"
        /// string is appended, so 25999 becomes "2" plus that string.
        /// </summary>
        public void SetItemCount(int count)
        {
            if (count > 1)
            {
                if (count >= 10000)
                {
                    int value = count / 10000;
                    string countStr = value.ToString() + Language.Get("money_wan");
                    SetItemCountString(countStr);
                    return;
                }

                SetItemCountString(count.ToString());
            }
            else
            {
                SetItemCountString(null);
            }
        }
        
        /// <summary>
        /// Null or empty clears the text and hides the background image. Any other string is shown
        /// with the background enabled, if a background is assigned.
        /// </summary>
        public void SetItemCountString(string str)
        {
            if (m_HasCountText==false)
                return;

            if(m_HasCountText == null)
            {
                m_HasCountText = (countText != null);
                if (m_HasCountText == false)
                {
                    return;                    
                }
            }

            if (!m_HasCountBackground.HasValue)
            {
                m_HasCountBackground = (countBackground != null);
            }


            // Both the count text and background presence are now cached, so only the displayed
            // state changes below.
            if (string.IsNullOrEmpty(str))
            {
                countText.text = "";

                if(m_HasCountBackground == true)
                {
                    countBackground.enabled = false;
                }
            }
            else
            {
                countText.text = str;
                if (m_HasCountBackground == true)
                {
                    countBackground.enabled = true;
                }
            }
        }

        /// <summary>
        /// Null is shown as empty text. An unassigned nameText makes this and every later call
        /// return at once.
        /// </summary>
        public virtual void SetItemName(string text)
        {
            if (m_HasNameText == false)
                return;

            if(m_HasNameText == null)
            {
                m_HasNameText = (nameText != null);
                if (m_HasNameText == false)
                {
                    return;
                }
            }

            if(text == null)
            {
                nameText.text = "";
                return;
            }

            nameText.text = text;
        }

        /// <summary>
        /// A negative quality removes the override sprite, so the image falls back to its own
        /// sprite, and hides it in background mode. Otherwise the sprite is looked up by
        /// templateIndex and quality.
        /// </summary>
        public void SetIconQuality(int quality)
        {
            if (quality < 0)
            {
                qualityImage.overrideSprite = null;
                if(useQualityImageAsBackground)
                {
                    qualityImage.enabled = false;
                }
                return;
            }

            Sprite sprite = GUIConfig.GetQualitySprite(templateIndex, quality);
            // On a failed lookup the quality animation is cleared and an error logged, but the
            // previous override sprite stays on screen.
            if(sprite == null)
            {
                SetAnimation((int)ChildComponentIndex.QualityAnimation, null);
                Debug.LogErrorFormat("unable to find quality {0}", quality);
                return;
            }

            qualityImage.overrideSprite = sprite;
            if (useQualityImageAsBackground)
            {
                qualityImage.enabled = true;
            }
        }

        public void SetActiveSlot(bool b)
        {
            gameObject.SetActive(b);
        }

        public void SetItemID(int id)
        {
            itemId = id;
        }

        public int GetItemID()
        {
            return itemId;
        }
        
        public void SetSeries(long series)
        {
            this.series = series;
        }

        /// <summary>
        /// Returns the slot to its empty look. The flag, text and animation setters return early
        /// for children never created, so clearing instantiates nothing except through SetIconGray
        /// and the cooldown reset, which runs only when a cooldown exists.
        /// </summary>
        public virtual void ClearItem()
        {
            SetSeries(-1);
            SetItemID(-1);

            SetIcon(null);
            SetItemName(null);
            SetIconQuality(-1);
            SetAnimation((int)ChildComponentIndex.QualityAnimation, null);
            SetItemCountString(null);            
            SetCommonFlag((int)ChildComponentIndex.CenterFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.BottomLeftFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.BottomRightFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.TopLeftFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.TopRightFlag, -1);

			SetCommonFlag((int)ChildComponentIndex.MaskFlag, -1);

            SetCommonFlag((int)ChildComponentIndex.TopMaskFlag, -1);

            SetCommonText((int)ChildComponentIndex.CenterText, null);

            SetCommonText((int)ChildComponentIndex.BottomLeftText, null);
            SetCommonText((int)ChildComponentIndex.BottomRightText, null);
            SetCommonText((int)ChildComponentIndex.TopLeftText, null);
            SetCommonText((int)ChildComponentIndex.TopRightText, null);

            SetAnimation((int)ChildComponentIndex.TopAnimation, null);
            
            // Also hides OverLayerCenterFlag, the same child the lock flag uses, and clears
            // isLock.
            SetLockFlag(-1);

            // An empty string behaves like null here because SetCommonText tests IsNullOrEmpty.
            SetCommonText((int)ChildComponentIndex.BottomCenterText, "");

            SetIconGray(false);

            SetCommonFlag((int)ChildComponentIndex.OverLayerCenterFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.OverLayerBottomLeftFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.OverLayerBottomRightFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.OverLayerTopLeftFlag, -1);
            SetCommonFlag((int)ChildComponentIndex.OverLayerTopRightFlag, -1);

            SetAnimation((int)ChildComponentIndex.OverLayerTopAnimation, null);

			StopAllShaderEffect();

            if(m_HasCoolDown)
            {
                SetCoolDown(-1, -1);
            }
        }

        #region CLASS LUAOPERATION
        /// <summary>
        /// A negative spriteIndex hides the flag, or returns without creating anything if the child
        /// does not exist yet. Zero or more creates the child if needed, applies the template
        /// sprite config, optionally resizes to native size, and shows it.
        /// </summary>
        public void SetCommonFlag(int index, int spriteIndex)
        {
            if(spriteIndex<0 && !CheckChildTransform(index))
            {
                return;
            }

            Image image = GetRuntimeGraphicChild<Image>(index);
            if (spriteIndex < 0)
            {
                image.enabled = false;
            }
            else
            {
                VELNOZOItemSpriteTemplateData spriteData = GUIConfig.Instance.ItemTemplate[templateIndex].GetSpriteConfig(spriteIndex);
                image.overrideSprite = spriteData.sprite;
                if (spriteData.isSetNativeSize)
                {
                    image.SetNativeSize();
                }
                image.enabled = true;
            }
        }

        /// <summary>
        /// Empty text returns early when no child exists. Otherwise the child is created if needed
        /// and the text assigned, including null or empty, which blanks an existing label.
        /// </summary>
        public void SetCommonText(int index, string text)
        {
            if (string.IsNullOrEmpty(text) && !CheckChildTransform(index))
            {
                return;
            }

            Text txt = GetRuntimeGraphicChild<Text>(index);
            txt.text = text;
        }

		/// <summary>
		/// Shares the OverLayerCenterFlag child with the eItemOverLayerCenterFlag key, so whichever
		/// call comes last decides what that child shows.
		/// </summary>
		public void SetLockFlag(int index)
		{
			isLock = (index >= 0);
			SetCommonFlag((int)ChildComponentIndex.OverLayerCenterFlag, index);
		}

        /// <summary>
        /// If the icon has an ImageEx, its shader effect is switched off for both gray and normal
        /// before the gray state is set. The quality image is grayed too when it carries an
        /// ImageEx.
        /// </summary>
        public void SetIconGray(bool b)
        {
            ImageEx imageEx = iconImage.GetComponent<ImageEx>();
            if(imageEx)
            {
                EnableIconShaderEffect(false);
            }

            if (imageEx)
            {
                imageEx.SetGray(b);
            }

            imageEx = qualityImage.GetComponent<ImageEx>();
            if (imageEx)
            {
                imageEx.SetGray(b);
            }
        }

        /// <summary>
        /// Acts only on children that already exist. It adds an ImageGray component on first use,
        /// then toggles it with isGray.
        /// </summary>
        public void SetIconGrayByIndex(int index, bool isGray)
        {
            if (!CheckChildTransform(index))
            {
                return;
            }

            var image = GetRuntimeGraphicChild<Image>(index);
            ImageGray imageGray = image.transform.GetComponent<ImageGray>();
            if (imageGray == null)
            {
                imageGray = image.gameObject.AddComponent<ImageGray>();
            }
            imageGray.enabled = isGray;
        }

		/// <summary>
		/// Writes the same TopMaskFlag child as SetTopMaskFlag and the eItemTopMask key.
		/// </summary>
		public void SetSelectFlag(int flag)
		{
			SetCommonFlag((int)ChildComponentIndex.TopMaskFlag, flag);
		}

        public void SetCenterText(string text)
        {
            SetCommonText((int)ChildComponentIndex.CenterText, text);
        }

        public void SetCenterFlag(int flag)
        {
            SetCommonFlag((int)ChildComponentIndex.CenterFlag, flag);
        }

        public void SetBottomLeftFlag(int flag)
        {
			SetCommonFlag((int)ChildComponentIndex.BottomLeftFlag, flag);
        }

        public void SetBottomRightFlag(int flag)
        {
			SetCommonFlag((int)ChildComponentIndex.BottomRightFlag, flag);
        }

        public void SetTopLeftFlag(int flag)
        {
            SetCommonFlag((int)ChildComponentIndex.TopLeftFlag, flag);
        }

        public void SetTopRightFlag(int flag)
        {
            SetCommonFlag((int)ChildComponentIndex.TopRightFlag, flag);
        }

		public void SetTopMaskFlag(int flag)
		{
            SetCommonFlag((int)ChildComponentIndex.TopMaskFlag, flag);
		}

		/// <summary>
		/// An empty name stops the player and deactivates its object, doing nothing if it was never
		/// created. A non-empty name creates the player if needed and activates it before Load.
		/// </summary>
		public void SetAnimation(int index, string animationName)
        {
            bool empty = string.IsNullOrEmpty(animationName);
            if (empty && !CheckChildTransform(index))
            {
                return;
            }

            SpriteAnimationPlayer player = GetRuntimeGraphicChild<SpriteAnimationPlayer>(index);

			if (empty)
			{
                player.DisableVisible();
                player.gameObject.SetActive(false);
			}
			else
			{
				player.gameObject.SetActive(true);
                player.Load(animationName);
			}
        }

        /// <summary>
        /// The Effect child is created even when the call only stops effects. Ids above zero play
        /// and zero or below stop.
        /// </summary>
        public void PlayEffect(int effectID)
        {
            var effect = GetRuntimeGraphicChild<VELNOZOEffect>((int)ChildComponentIndex.Effect);

            if (effectID > 0)
            {
                effect.PlayEffect(effectID);
            }
            else
            {
                effect.StopEffect(0);
            }
        }

        public void StopAllShaderEffect()
        {
            StopShaderEffect(0);
        }

        /// <summary>
        /// Id 0 stops every cached effect. Any other id stops only effects whose shaderEffectID
        /// matches.
        /// </summary>
        public void StopShaderEffect(int effectID)
        {
            if ((m_UIShaderEffect == null)||(m_UIShaderEffect.Length == 0))
                return;

            if (effectID == 0)
            {
                foreach (var effect in m_UIShaderEffect)
                {
                    effect.StopEffect(0);
                }
                return;
            }

            foreach (var effect in m_UIShaderEffect)
            {
                if(effect.shaderEffectID == effectID)
                {
                    effect.StopEffect(0);
                }
            }
        }

        /// <summary>
        /// The hierarchy is scanned on the first call only, so shader effects in children created
        /// later are not in the cache.
        /// </summary>
        public void PlayShaderEffect(int effectID)
        {
            if (m_UIShaderEffect == null)
            {
                m_UIShaderEffect = GetComponentsInChildren<UIShaderEffect>();
            }

            if (m_UIShaderEffect.Length == 0)
                return;

            foreach (var effect in m_UIShaderEffect)
            {
                if (effect.shaderEffectID == effectID)
                {
                    effect.PlayEffect(0);
                }
            }
        }

		/// <summary>
		/// Installs a click handler that receives only itemId and drops any extended handler.
		/// </summary>
		public void SetClickEvent(OnPointerVELNOZOItemBaseDelegate e)
		{
            m_PointerClickDelegateEx = null;
			m_PointerClickDelegate = e;
		}

        /// <summary>
        /// Installs the extended handler, which also gets this item and the click count, and drops
        /// the plain one.
        /// </summary>
        internal void SetClickEventEx(OnPointerVELNOZOItemBaseDelegateEx e)
        {
            m_PointerClickDelegate = null;
            m_PointerClickDelegateEx = e;
        }

		#region LUA PROP

		public virtual void OnPointerUp(PointerEventData eventData)
		{
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
		}

		/// <summary>
		/// Clicks are ignored while the owning scroller is scrolling. Whichever delegate is set is
		/// then called with the current itemId.
		/// </summary>
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (scroller != null && scroller.IsScrolling)
				return;

			if (m_PointerClickDelegate != null)
			{
				m_PointerClickDelegate(itemId);
			}

			if(m_PointerClickDelegateEx != null)
			{
				m_PointerClickDelegateEx(itemId, this, eventData.clickCount);
			}
		}	
		
        /// <summary>
        /// Each pair goes through SetDataValue, so negative keys reach the child widget setters as
        /// they do from Lua.
        /// </summary>
        public void SetDataProp(Lua.DataProp dataProp)
		{
			foreach (var kv in dataProp)
			{
				SetDataValue(kv.Key, kv.Value);
			}
        }

        /// <summary>
        /// Expects a flat array of alternating key and value, such as {key1, value1, key2, value2},
        /// so the index steps by two.
        /// </summary>
        public void SetDataPropArray(object[] propValue)
        {
            for (int i = 0; i < propValue.Length; i += 2)
            {
                SetDataValue(Convert.ToInt32(propValue[i]), propValue[i + 1]);
            }
        }
		#endregion
				
        /// <summary>
        /// On first use the cooldown prefab is instantiated under the root when parentIndex is 0,
        /// under qualityImage when it is Quality, or under the icon otherwise. A negative src then
        /// resets the cooldown, and any other src starts it with src and end.
        /// </summary>
        public void SetCoolDown(float src, float end)
        {
            if(!m_HasCoolDown)
            {
                VELNOZOItemTemplate.ItemConfig config = GUIConfig.Instance.coolDownPrefabTemplates[coolDownIndex];

                Transform parent = null;
                if ((int)config.parentIndex == 0)
                {
                    parent = transform;
                }
                else if(config.parentIndex == VELNOZOItemTemplate.ParentIndex.Quality)
                {
                    parent = qualityImage.transform;
                }
                else
                {
                    parent = iconImage.transform;
                }
                GameObject go = GameObject.Instantiate(config.gameObject, parent, false);
                // Unlike GetRuntimeGraphicChild, the configured sibling index is applied directly,
                // with no adjustment for other children.
                go.transform.SetSiblingIndex(config.siblingIndex);
                m_CoolDown = go.GetComponent<VELNOZOCoolDown>();
                m_HasCoolDown = true;
            }


            if(src<0f)
            {
                m_CoolDown.Reset();
                return;
            }


            m_CoolDown.SetCoolDown(src, end);
        }
        #endregion

        #region LuaOperation
        /// <summary>
        /// Reads the key as an int. Negative keys are consumed by SetWidgetData. Otherwise the key
        /// decides which type is read from the value slot, so a new key must be listed under the
        /// case matching the type Lua sends, because the default reads an int.
        /// </summary>
        internal override void ParseLuaTableKeyValue(LuaInterface.LuaState luaState, int keyPos, int valuePos, object userData)
        {
			int k = luaState.CheckValue<int>(keyPos);
			if (SetWidgetData(luaState, k, valuePos))
				return;

			switch ((Lua.DataPropKey)k)
			{
			case Lua.DataPropKey.eItemIcon:
			case Lua.DataPropKey.eItemCount:
			case Lua.DataPropKey.eItemName:
                case Lua.DataPropKey.eItemCenterText:
			case Lua.DataPropKey.eItemTopAnimation:
			case Lua.DataPropKey.eBottomCenterText:
			case Lua.DataPropKey.eItemOverLayerTopAnimation:
			case Lua.DataPropKey.eItemQualityEffectName:
			case Lua.DataPropKey.eCoolDownFlag:
				case Lua.DataPropKey.eTopLeftText:
				case Lua.DataPropKey.eTopRightText:
				case Lua.DataPropKey.eBottomLeftText:
				case Lua.DataPropKey.eBottomRightText:
                SetDataKeyValue(k, luaState.CheckValue<string>(valuePos));
					break;
			case Lua.DataPropKey.eItemGray:
			case Lua.DataPropKey.eItemActive:
	                SetDataKeyValue(k, luaState.CheckValue<bool>(valuePos));
					break;
			case Lua.DataPropKey.eItemSeries:
	                SetDataKeyValue(k, luaState.CheckValue<long>(valuePos));
					break;
			// Clears the slot and then adopts the value as itemIndex only when it is zero or more.
			// A negative value keeps the old index.
			case Lua.DataPropKey.eClearItem:
					ClearItem();
                    int intValue = luaState.CheckValue<int>(valuePos);
					if (intValue >= 0)
					{
                        itemIndex = intValue;
					}
					break;
                case Lua.DataPropKey.eEnableIconShaderEffect:
                    SetDataKeyValue(k, luaState.CheckValue<bool>(valuePos));
					break;
			default:
	                SetDataKeyValue(k, luaState.CheckValue<int>(valuePos));
					break;
			}
        }

		protected bool SetWidgetData(LuaInterface.LuaState luaState, int tkey, int valuePos)
		{
			// Negative keys are widget keys in the form property * 1000 + child index. Returning
			// true tells the caller the key was consumed, even when no case matched. Here i is
			// the absolute remainder, so -2003 gives i = 3.
			if (tkey < 0)
			{
				int i = System.Math.Abs(tkey % 1000);
				// Integer division truncates toward zero before the float conversion, so -2003 /
				// 1000 gives -2 and Floor leaves it unchanged.
				int key = Mathf.FloorToInt((float)(tkey / 1000));
				switch ((Lua.DataPropKey)key)
				{
					case Lua.DataPropKey.eWidgetIcon:
						{
							SetChildIcon(i, luaState.CheckValue<string>(valuePos),false);
							break;

						}
					case Lua.DataPropKey.eWidgetActive:
                        {
                            SetChildActive(i, luaState.CheckValue<bool>(valuePos));
                            break;
                        }
					case Lua.DataPropKey.eWidgetText:
						{
							SetChildText(i, luaState.CheckValue<string>(valuePos));
							break;
						}
					case Lua.DataPropKey.eWidgetQuality:
						{
                            SetChildQulaity(i, luaState.CheckValue<int>(valuePos));
							break;
						}
					case Lua.DataPropKey.eWidgetQualityEx:
						{
                            int qualityContext = luaState.CheckValue<int>(valuePos);
                            // Splits a packed value into its last two digits and the rest. For
                            // example, 305 gives quality 5 and templateIndex 3.
                            int quality = qualityContext % 100;
                            int templateIndex = Mathf.FloorToInt((float)(qualityContext / 100));
                            SetChildQulaityEx(i, templateIndex, quality);
							break;
						}
					case Lua.DataPropKey.eWidgetIconNative:
						{
                            SetIconNative(i, luaState.CheckValue<bool>(valuePos));
							break;
						}
                    case Lua.DataPropKey.eWidgetQualityEffect:
						{
							SetChildQualityEffect(i, luaState.CheckValue<int>(valuePos));
							break;
						}	
					case Lua.DataPropKey.eWidgetGray:
						{
							SetChildImageExGray(i, luaState.CheckValue<bool>(valuePos));
							break;
						}
					case Lua.DataPropKey.eWidgetClick:
						{
							SetChildButtonClick(i, luaState.CheckValue<UnityAction<int>>(valuePos));
							break;
						}
				}
				return true;
			}
			return false;
		}
			
        /// <summary>
        /// Handles int-valued keys from ParseLuaTableKeyValue. Keys not listed are ignored without
        /// a message.
        /// </summary>
        protected void SetDataKeyValue(int key, int value)
        {
            switch ((Lua.DataPropKey)key)
            {
                case Lua.DataPropKey.eItemID:
                    this.itemId = value;
                    break;

                case Lua.DataPropKey.eItemEffect:
					PlayEffect(value);
                    break;

                case Lua.DataPropKey.eItemTopMask:
					SetTopMaskFlag(value);
                    break;

                case Lua.DataPropKey.eItemMask:
					SetCommonFlag((int)ChildComponentIndex.MaskFlag, value);
                    break;

                case Lua.DataPropKey.eItemExpire:
					SetCenterFlag( value);
                    break;

                case Lua.DataPropKey.eItemQuality:
                    SetIconQuality(value);
                    break;

                // A positive id becomes the animation name as its decimal string, so 12 loads
                // "12". Zero or below hides the quality animation.
                case Lua.DataPropKey.eItemQualityEffect:
                    SetAnimation((int)ChildComponentIndex.QualityAnimation, ((value > 0) ? value.ToString() : null));
                    break;

                case Lua.DataPropKey.eItemCenterFlag:
                    SetCenterFlag(value);
                    break;

                case Lua.DataPropKey.eItemBottomLeftFlag:
					SetBottomLeftFlag( value);
                    break;

                case Lua.DataPropKey.eItemBottomRightFlag:
					SetBottomRightFlag(value);
                    break;

                case Lua.DataPropKey.eItemTopLeftFlag:
					SetTopLeftFlag(value);
                    break;

                case Lua.DataPropKey.eItemTopRightFlag:
					SetTopRightFlag(value);
                    break;

                case Lua.DataPropKey.eItemSelectFlag:
                    SetSelectFlag(value);
                    break;

                case Lua.DataPropKey.eItemLockFlag:
					SetLockFlag(value);
                    break;

                case Lua.DataPropKey.eItemOverLayerCenterFlag:
					SetCommonFlag((int)ChildComponentIndex.OverLayerCenterFlag, value);
                    break;

                case Lua.DataPropKey.eItemOverLayerBottomLeftFlag:
					SetCommonFlag((int)ChildComponentIndex.OverLayerBottomLeftFlag, value);
					break;

                case Lua.DataPropKey.eItemOverLayerBottomRightFlag:
					SetCommonFlag((int)ChildComponentIndex.OverLayerBottomRightFlag, value);
                    break;

                case Lua.DataPropKey.eItemOverLayerTopLeftFlag:
					SetCommonFlag((int)ChildComponentIndex.OverLayerTopLeftFlag, value);
                    break;

			case Lua.DataPropKey.eItemOverLayerTopRightFlag:
					SetCommonFlag((int)ChildComponentIndex.OverLayerTopRightFlag, value);
                    break;			
            }
        }
        
        /// <summary>
        /// Handles string-valued keys from ParseLuaTableKeyValue. A null or empty string generally
        /// hides or blanks the target.
        /// </summary>
        protected void SetDataKeyValue(int key, string value)
        {
            switch ((Lua.DataPropKey)key)
            {
                case Lua.DataPropKey.eItemIcon:
                    SetIcon(value);
                    break;

                case Lua.DataPropKey.eItemCount:
                    SetItemCountString(value);
                    break;

                case Lua.DataPropKey.eItemName:
                    SetItemName(value);
                    break;

                case Lua.DataPropKey.eItemCenterText:
                    SetCenterText(value);
                    break;

                case Lua.DataPropKey.eItemQualityEffectName:
                    SetAnimation((int)ChildComponentIndex.QualityAnimation, value);
                    break;

                case Lua.DataPropKey.eItemTopAnimation:
                    SetAnimation((int)ChildComponentIndex.TopAnimation, value);
                    break;

                case Lua.DataPropKey.eBottomCenterText:
                    SetCommonText((int)ChildComponentIndex.BottomCenterText, value);
                    break;

                case Lua.DataPropKey.eItemOverLayerTopAnimation:
                    SetAnimation((int)ChildComponentIndex.OverLayerTopAnimation, value);
                    break;

			// Expects "src:end", parsed with the invariant culture so a dot is always the decimal
			// mark. For example, "0.5:10" calls SetCoolDown(0.5, 10). An empty value resets the
			// cooldown.
			case Lua.DataPropKey.eCoolDownFlag:
				{
					string command = value;
					if (string.IsNullOrEmpty(command))
					{
						SetCoolDown(-1, -1);
					}
					else
					{
						string[] array = command.Split(':');
						SetCoolDown(float.Parse(array[0], CultureInfo.InvariantCulture), float.Parse(array[1], CultureInfo.InvariantCulture));
					}
				}
				break;

			case Lua.DataPropKey.eTopLeftText:
					SetCommonText((int)ChildComponentIndex.TopLeftText, value);
					break;

			case Lua.DataPropKey.eTopRightText:
					SetCommonText((int)ChildComponentIndex.TopRightText, value);
					break;

			case Lua.DataPropKey.eBottomLeftText:
					SetCommonText((int)ChildComponentIndex.BottomLeftText, value);
					break;

			case Lua.DataPropKey.eBottomRightText:
					SetCommonText((int)ChildComponentIndex.BottomRightText, value);
					break;
            }
        }

        /// <summary>
        /// Handles bool-valued keys from ParseLuaTableKeyValue and ignores any others.
        /// </summary>
        protected void SetDataKeyValue(int key, bool value)
        {
			switch ((Lua.DataPropKey)key)
			{
				case Lua.DataPropKey.eItemGray:
					SetIconGray(value);
					break;

				case Lua.DataPropKey.eItemActive:
					SetActiveSlot(value);
					break;

				case Lua.DataPropKey.eEnableIconShaderEffect:
					EnableIconShaderEffect(value);
					break;
			}
        }

        protected void SetDataKeyValue(int key, long value)
        {
            switch ((Lua.DataPropKey)key)
            {
                case Lua.DataPropKey.eItemSeries:
                    SetSeries(value);
                    break;
            }
        }

        /// <summary>
        /// Reads the Image on the item root itself, not a child, and toggles whether it receives
        /// raycasts.
        /// </summary>
        public void SetRaycastFlag(bool bFlag)
        {
            Graphic graphic = gameObject.GetComponent<Image>();
            graphic.raycastTarget = bFlag;
        }

        /// <summary>
        /// Clearing the Lua-driven state means clearing the visible item.
        /// </summary>
        public override void ClearLuaTable()
        {
            ClearItem();
        }

		/// <summary>
		/// Routes the action through SetClickEvent, so it receives the item id and replaces any
		/// extended click handler. A null action removes both handlers.
		/// </summary>
		public void SetChildButtonClick(int index, UnityAction<int> action, bool removeAllListeners = true)
		{
			if (action != null)
			{
				SetClickEvent((int itemId) =>
				{
					action(itemId);
				});
			}
			else
			{
				SetClickEvent(null);
			}
		}
		
        //覆盖父类 新增 点击参数返回
		public override void SetTouchEvent(UnityEngine.Events.UnityAction<VELNOZOEvent, int, VELNOZOWidgetBase> touchEVT, VELNOZOEvent flags)
		{
			// Either click flag installs an extended handler that reports TOUCH_CLICK_EVT with the
			// click count and this item. Other flags leave the handlers unchanged.
			if ((flags & VELNOZOEvent.TOUCH_CLICK_EVT) == VELNOZOEvent.TOUCH_CLICK_EVT
                || (flags & VELNOZOEvent.BUTTON_CLICK_EVT) == VELNOZOEvent.BUTTON_CLICK_EVT)
			{
                SetClickEventEx((int itemId, VELNOZOItemBase item, int clickCount) =>
				{
					touchEVT(VELNOZOEvent.TOUCH_CLICK_EVT, clickCount, item);
				});
			}
		}

		/// <summary>
		/// Uses the same negative-key decoding as SetWidgetData. For example, -5002 gives compIndex
		/// 2 and key -5. Keys of zero or more go to the object overload of SetDataKeyValue.
		/// </summary>
		public void SetDataValue(int ky, object k_value)
		{
			if (ky < 0)
			{
				int compIndex = System.Math.Abs(ky % 1000);
				int Key = Mathf.FloorToInt((float)(ky / 1000));
				SetWidgetKeyValue(Key, k_value, compIndex);
			}
			else
				SetDataKeyValue(ky, k_value);
		}

		/// <summary>
		/// Boxed-value counterpart of SetWidgetData, using Convert for each type. eWidgetClick
		/// casts directly, so its value must already be a UnityAction&lt;int&gt;.
		/// </summary>
		public void SetWidgetKeyValue(int key, object k_value, int compIndex)
		{
			switch ((Lua.DataPropKey)key)
			{
				case Lua.DataPropKey.eWidgetIcon:
						{
							SetChildIcon(compIndex, Convert.ToString(k_value), false);
							break;
						}
				case Lua.DataPropKey.eWidgetActive:
						{
                            SetChildActive(compIndex, Convert.ToBoolean(k_value));
							break;
						}
				case Lua.DataPropKey.eWidgetText:
						{
							SetChildText(compIndex, Convert.ToString(k_value));	
							break;
						}
				case Lua.DataPropKey.eWidgetQuality:
						{
							SetChildQulaity(compIndex, Convert.ToInt32(k_value));
							break;
						}
				case Lua.DataPropKey.eWidgetQualityEx:
						{
							int qualityContext = Convert.ToInt32(k_value);
						    int quality = qualityContext % 100;
						    int templateIndex = Mathf.FloorToInt((float)(qualityContext / 100));
							SetChildQulaityEx(compIndex, templateIndex, quality);
							break;
						}
				case Lua.DataPropKey.eWidgetIconNative:
						{
							SetIconNative(compIndex, Convert.ToBoolean(k_value));
							break;
						}
                    case Lua.DataPropKey.eWidgetQualityEffect:
						{
							SetChildQualityEffect(compIndex, Convert.ToInt32(k_value));
							break;
						}	
					case Lua.DataPropKey.eWidgetGray:
						{
							SetChildImageExGray(compIndex, Convert.ToBoolean(k_value));
							break;
						}	
					case Lua.DataPropKey.eWidgetClick:
						{
							SetChildButtonClick(compIndex, (UnityAction<int>)k_value);
							break;
						}
			}
		}

		/// <summary>
		/// Handles boxed values from SetDataProp and SetDataPropArray, converting each to the type
		/// its setter needs. Unknown keys are logged as errors here, unlike in the typed overloads.
		/// </summary>
		public void SetDataKeyValue(int key, object value)
		{
			switch ((Lua.DataPropKey)key)
			{
				case Lua.DataPropKey.eItemID:
						this.itemId = Convert.ToInt32(value);
						break;

				case Lua.DataPropKey.eItemIcon:
						// as string yields null for a non-string value, which hides the icon, as
						// an empty name does.
						SetIcon(value as string);
						break;

				case Lua.DataPropKey.eItemCount:
					SetItemCountString(value.ToString());
					break;

                case Lua.DataPropKey.eItemCountEX:
                    // Unboxes with a direct cast, so the value must be a boxed int, not another
                    // numeric type, unlike the Convert calls used for the other keys.
                    SetItemCount((int)value);
                    break;

				case Lua.DataPropKey.eItemName:
						SetItemName(value as string);
						break;

				case Lua.DataPropKey.eItemQuality:
						SetIconQuality(Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemQualityEffect:
					SetAnimation((int)ChildComponentIndex.QualityAnimation, ((Convert.ToInt32(value) > 0) ? Convert.ToInt32(value).ToString() : null));
						break;

				case Lua.DataPropKey.eItemQualityEffectName:
					SetAnimation((int)ChildComponentIndex.QualityAnimation, value as string);
					break;

				case Lua.DataPropKey.eItemGray:
						SetIconGray(Convert.ToBoolean(value));
						break;

				case Lua.DataPropKey.eItemSeries:
						SetSeries(Convert.ToInt64(value));
						break;

				case Lua.DataPropKey.eItemActive:
					SetActiveSlot(Convert.ToBoolean(value));
						break;

				case Lua.DataPropKey.eItemEffect:
						PlayEffect(Convert.ToInt32(value));
						break;
				case Lua.DataPropKey.eItemTopMask:
						SetTopMaskFlag(Convert.ToInt32(value));
					break;
				case Lua.DataPropKey.eItemExpire:
						SetCenterFlag(Convert.ToInt32(value));
						break;

                    case Lua.DataPropKey.eItemCenterText:
                        SetCenterText(value as string);
                        break;

				case Lua.DataPropKey.eItemCenterFlag:
						SetCenterFlag(Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemBottomLeftFlag:
						SetBottomLeftFlag(Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemBottomRightFlag:
						SetBottomRightFlag(Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemTopLeftFlag:
						SetTopLeftFlag(Convert.ToInt32(value));
						break;
				case Lua.DataPropKey.eItemTopRightFlag:
						SetTopRightFlag(Convert.ToInt32(value));
						break;
				case Lua.DataPropKey.eItemTopAnimation:
					SetAnimation((int)ChildComponentIndex.TopAnimation, value as string);
						break;
				case Lua.DataPropKey.eItemSelectFlag:
						SetSelectFlag(Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemLockFlag:
						SetLockFlag(Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemOverLayerCenterFlag:
						SetCommonFlag((int)ChildComponentIndex.OverLayerCenterFlag, Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemOverLayerBottomLeftFlag:
						SetCommonFlag((int)ChildComponentIndex.OverLayerBottomLeftFlag, Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemOverLayerBottomRightFlag:
						SetCommonFlag((int)ChildComponentIndex.OverLayerBottomRightFlag, Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemOverLayerTopLeftFlag:
						SetCommonFlag((int)ChildComponentIndex.OverLayerTopLeftFlag, Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemOverLayerTopRightFlag:
						SetCommonFlag((int)ChildComponentIndex.OverLayerTopRightFlag, Convert.ToInt32(value));
						break;

				case Lua.DataPropKey.eItemOverLayerTopAnimation:
					SetAnimation((int)ChildComponentIndex.OverLayerTopAnimation, value as string);
						break;

				// Same "src:end" format as the string overload. A non-string value becomes null
				// and resets the cooldown.
				case Lua.DataPropKey.eCoolDownFlag:
				{
					string command = value as string;
					if(string.IsNullOrEmpty(command))
					{
						SetCoolDown(-1,-1);
					}
					else
					{
						string[] array = command.Split(':');
						SetCoolDown(float.Parse(array[0], CultureInfo.InvariantCulture),float.Parse(array[1], CultureInfo.InvariantCulture));
					}
				}
				break;
				default:
					Debug.LogErrorFormat("undefined key {0}", (Lua.DataPropKey)key);
					break;
			}
		}
        #endregion
    }
}
