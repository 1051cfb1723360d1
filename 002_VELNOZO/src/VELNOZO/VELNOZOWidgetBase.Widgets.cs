/*
 * Gives callers one flat set of methods that find a child by an integer index through
 * GetChildTransform, or by a name through transform.Find, then fetch one component from that child
 * and forward the arguments to it. The parameters are only plain values, arrays and delegates, so
 * callers never handle component references themselves; GetItemWidgetByClonePool and
 * GetChildEnhanceScrollerLua return a component, and GetItemByClonePool returns a GameObject. The
 * VELNOZOImage methods share m_VELNOZOImageCache, which maps an index to the image found the first
 * time that index was used. No method checks whether the component exists, so a child without the
 * expected type fails at the first member access.
 */
using System;
using Common;
using DG.Tweening;
using Lua;
using GameLogic;
using Sirenix.OdinInspector;
using CustomCloud;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

namespace VELNOZO
{
    public partial class VELNOZOWidgetBase : VELNOZOResourceLoader, ILuaTableReceiver
    {
        #region UILIB(CsClone)
        /// <summary>
        /// Fetches the CloneGameObjectPool on the child at index and asks it to reorder its clones.
        /// The order of the siblings comes from the pool's SortSibling, not from this method.
        /// </summary>
        public void SetItemsSiblingByClonePool(int index)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            comp.SortSibling();
        }


        /// <summary>
        /// attachList is passed to ActiveItemList as one unchanged string. Any splitting or
        /// matching against items happens inside the pool.
        /// </summary>
        public void SetItemsActiveByClonePool(int index, string attachList)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            comp.ActiveItemList(attachList);
        }

        /// <summary>
        /// Removes one pooled clone, chosen by its guid, from the pool on the child at index.
        /// </summary>
        public void DeleteItemByClonePool(int index, int guid)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            comp.DeleteChildItem(guid);
        }

        /// <summary>
        /// Works like DeleteItemByClonePool, but chooses the clone by its attach string instead of
        /// by its guid.
        /// </summary>
        public void DeleteItemByClonePoolByAttach(int index, string attach)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            comp.DeleteChildItemByAttach(attach);
        }

        /// <summary>
        /// Returns whatever GetCloneItem gives for the guid, with no null check.
        /// GetItemWidgetByClonePool below adds that check before it reads a component.
        /// </summary>
        public GameObject GetItemByClonePool(int index, int guid)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            return comp.GetCloneItem(guid);
        }

        /// <summary>
        /// Does the same lookup as GetItemByClonePool, then narrows the result to
        /// VELNOZOWidgetBase. The returned clone then offers this same child-index API.
        /// </summary>
        public VELNOZOWidgetBase GetItemWidgetByClonePool(int index, int guid)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            var obj =comp.GetCloneItem(guid);
            // Returns null when the pool has no item for the guid. It also returns null when the
            // item has no VELNOZOWidgetBase.
            if(obj != null) return obj.GetComponent<VELNOZOWidgetBase>();
            return null;
        }

        /// <summary>
        /// Builds positions and parent transforms from parallel arrays, then hands everything to
        /// CreatItemList. posx, posy and parentIdx are read here at positions 0 to len-1, so each
        /// must hold at least len entries, or an IndexOutOfRangeException is thrown before any item
        /// is created. The other arrays are passed on unchecked. Example: len 2, posx {10,20}, posy
        /// {5,6}, parentIdx {3,3} gives positions (10,5,0) and (20,6,0), both parented under child
        /// 3.
        /// </summary>
        public void CreatItemByCloneListPool(
            int index,
            int len,
            string[] abName,
            string[] assetName,
            int[] parentIdx,
            int[] order,
            float[] posx,
            float[] posy,
            string[] attach,
            float[] showDelay,
            bool[] loadAvtive)
        {
            // This uses the list pool component, a different type from the CloneGameObjectPool
            // used by the methods above. The child at index must carry CloneGameObjectListPool.
            var comp = GetChildTransform(index).GetComponent<CloneGameObjectListPool>();
            var position = new Vector3[len];
            for (int i = 0; i < len; i++)
            {
                // The two-argument Vector3 constructor leaves z at 0, so every clone position
                // passed on lies on the z = 0 plane.
                position[i] = new Vector3(posx[i], posy[i]);
            }

            var parentTrans = new Transform[len];
            for (int i = 0; i < len; i++)
            {
                // Each parent is found through the same GetChildTransform lookup as the pool
                // itself, so parentIdx values use the same child numbering as index.
                parentTrans[i] = GetChildTransform(parentIdx[i]);
            }
            
            // The built arrays keep the order of the input arrays, so entry i of every array
            // describes the same new item.
            comp.CreatItemList(len,abName,assetName,parentTrans,order,position,attach,showDelay,loadAvtive);
        }


        #endregion

        #region ChatNotify
        /// <summary>
        /// Asks the CloneGameChatNotify on the child at index to rebuild its item list.
        /// </summary>
        public void FreshItemListByCloneGameChatNotify(int index)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotify>();
            comp.FreshItemList();
        }

        /// <summary>
        /// Asks the same CloneGameChatNotify to recompute its content size.
        /// </summary>
        public void FreshContentSizeByCloneGameChatNotify(int index)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotify>();
            comp.FreshContentSize();
        }
        /// <summary>
        /// Calls Fresh on the CloneGameChatNotify. What Fresh covers beyond the two methods above
        /// is decided by the component.
        /// </summary>
        public void FreshByCloneGameChatNotify(int index)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotify>();
            comp.Fresh();
        }


        /// <summary>
        /// Stores a callback that takes two floats on the CloneGameChatNotify. Whether it replaces
        /// or adds to an earlier callback is up to SetContentSizeFitterChangeAction.
        /// </summary>
        public void SetFitterChangeActionByCloneGameChatNotify(int index,UnityAction<float,float> action)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotify>();
            comp.SetContentSizeFitterChangeAction(action);
        }
        #endregion
        
        #region ChatNotifyTwo

        /// <summary>
        /// The Two variant takes a callback with an extra int as its first argument. The callback
        /// is otherwise forwarded just as in the ChatNotify region.
        /// </summary>
        public void SetFitterChangeActionByCloneGameChatNotifyTwo(int index,UnityAction<int,float,float> action)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotifyTwo>();
            comp.SetContentSizeFitterChangeAction(action);
        }
        /// <summary>
        /// attach names the target, and next is forwarded unchanged to JumpToAttach.
        /// </summary>
        public void JumpToAttachByCloneGameChatNotifyTwo(int index,string attach,bool next)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotifyTwo>();
            comp.JumpToAttach(attach,next);
        }

        /// <summary>
        /// Registers a callback that takes four floats through SetContentBeforeRebuildAction on the
        /// CloneGameChatNotifyTwo.
        /// </summary>
        public void SetFitterBeforeChangeActionByCloneGameChatNotifyTwo(int index, UnityAction<float, float, float, float> action)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotifyTwo>();
            comp.SetContentBeforeRebuildAction(action);
        }

        /// <summary>
        /// Switches layout on or off through the component's EnableLayout. The flag is passed as
        /// is.
        /// </summary>
        public void SetEnableLayoutByCloneGameChatNotifyTwo(int index, bool enable)
        {
            var comp = GetChildTransform(index).GetComponent<CloneGameChatNotifyTwo>();
            comp.EnableLayout(enable);
        }

        #endregion

        #region VELNOZOStarSlot   
        /// <summary>
        /// Looks up the child through the IStarLabel interface, so any component that implements it
        /// works here.
        /// </summary>
        public void SetChildStarLabel(int index, int starNum)
        {
            var star = GetChildTransform(index).GetComponent<IStarLabel>();
            star.SetStarNum(starNum);
        }

        /// <summary>
        /// Has the same body as SetChildStarLabel. Both call SetStarNum on the child's IStarLabel.
        /// </summary>
        public void SetChildStarNumber(int index, int starNum)
        {
            var star = GetChildTransform(index).GetComponent<IStarLabel>();
            star.SetStarNum(starNum);
        }

        /// <summary>
        /// Unlike the IStarLabel methods, this requires the concrete VELNOZOStarBase type on the
        /// child.
        /// </summary>
        public void SetChildGroundStarNum(int index , int starNum)
        {
            var trans = GetChildTransform(index);
            var baseComp = trans.gameObject.GetComponent<VELNOZOStarBase>();
            baseComp.SetGroundStarNum(starNum);
        }

        /// <summary>
        /// starNum and otherfalse go unchanged to SetSingleStar on the child's VELNOZOStarBase.
        /// </summary>
        public void SetChildSingleStar(int index , int starNum,bool otherfalse)
        {
            var comp = GetChildTransform(index);
            var baseComp = comp.gameObject.GetComponent<VELNOZOStarBase>();
            baseComp.SetSingleStar(starNum,otherfalse);
        }

        /// <summary>
        /// Works like SetChildSingleStar, but calls the ground variant SetSingleGroundStar.
        /// </summary>
        public void SetChildSingleGroundStar(int index , int starNum,bool otherfalse)
        {
            var comp = GetChildTransform(index);
            var baseComp = comp.gameObject.GetComponent<VELNOZOStarBase>();
            baseComp.SetSingleGroundStar(starNum,otherfalse);
        }

        /// <summary>
        /// totalStar and solidStar are passed in that order to SetStarLabel.
        /// </summary>
        public void SetChildStarLabelWithTemp(int index, int totalStar, int solidStar)
        {
            var star = GetChildTransform(index).GetComponent<IStarLabel>();
            star.SetStarLabel(totalStar, solidStar);
        }
        #endregion

        #region VELNOZOCheckBox

        public void SetChildCheckBox(int index, bool flag)
        {
            var cb = GetChildTransform(index).GetComponent<VELNOZOCheckBox>();
            cb.SetCheck(flag);
        }

        #endregion

        #region VELNOZOSlotItem
        /// <summary>
        /// Sets six properties in a fixed order on one VELNOZOSlotItemBase: icon, count text,
        /// quality, index text, item id and series. count arrives here as a string.
        /// </summary>
        public void InitChildSlotItem(int index, string icon, string count, int quality, string indextext, int itemId, long series)
        {
            var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOSlotItemBase>();
            slot.SetIcon(icon);
            slot.SetItemCount(count);
            slot.SetIconQuality(quality);
            slot.SetIndexText(indextext);
            slot.SetItemID(itemId);
            slot.SetSeries(series);
        }
        /// <summary>
        /// Sets only icon, count and quality. The index text, item id and series already on the
        /// slot stay as they were.
        /// </summary>
        public void SetChildSlotItem(int index, string icon, string count, int quality)
        {
            var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOSlotItemBase>();
            slot.SetIcon(icon);
            slot.SetItemCount(count);
            slot.SetIconQuality(quality);
        }

        /// <summary>
        /// Sets icon and count text like SetChildSlotItem, but takes an explicit count color
        /// instead of a quality.
        /// </summary>
        public void SetChildSlotItemInfo(int index, string icon, string countText, Color color)
        {
            var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOSlotItemBase>();
            slot.SetIcon(icon);
            slot.SetItemCount(countText);
            slot.SetItemCountColor(color);
        }

        /// <summary>
        /// Requires a VELNOZOStarItemSlot rather than the base slot type, because the stars are set
        /// through its SetStarlabel.
        /// </summary>
        public void SetChildStarSlot(int index, string icon, int quality, int totalNum, int solidNum)
        {
            var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOStarItemSlot>();
            slot.SetIcon(icon);
            slot.SetIconQuality(quality);
            slot.SetStarlabel(totalNum, solidNum);
        }

        /// <summary>
        /// Works on a BagGridItem and sets icon, count, quality and the bind icon, in that order.
        /// </summary>
        public void InitChildSlotBagGridIte(int index, string icon, string count, int quality, bool bindFlag, bool newFlag, bool upFlag)
        {
            var slot = GetChildTransform(index).gameObject.GetComponent<BagGridItem>();
            slot.SetIcon(icon);
            slot.SetItemCount(count);
            slot.SetIconQuality(quality);
            slot.SetBindIconActive(bindFlag);
        }

        /// <summary>
        /// Hands the delegate to the slot's SetClickEvent.
        /// </summary>
        public void SetChildSlotClick(int index, OnPointerEventDelegate action)
        {
            var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOSlotItemBase>();
            slot.SetClickEvent(action);
        }

        /// <summary>
        /// 设置CSGUISlotItemBase子Item显示隐藏
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="index"></param>
        /// <param name="which"></param>
        /// <param name="flag"></param>
        public void SetChildSlotItemActiveByTag(VELNOZOWindowLua comp, int index, int which, bool flag)
        {
            // which is cast to SlotActiveFlag, and any value not matched below falls to default
            // and does nothing. The first four cases read a VELNOZOStarItemSlot and the last four
            // a BagGridItem, so which value is passed decides the component the child must carry.
            switch ((SlotActiveFlag)which)
            {
                case SlotActiveFlag.eIcon:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOStarItemSlot>();
                    slot.SetIconActive(flag);
                    break;
                }
                case SlotActiveFlag.eCount:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOStarItemSlot>();
                    // Count, index and quality are toggled through the GameObject of the
                    // sub-element directly, while icon, lock and the other BagGridItem flags go
                    // through setters.
                    slot.txtCount.gameObject.SetActive(flag);
                    break;
                }
                case SlotActiveFlag.eIndex:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOStarItemSlot>();
                    slot.txtIndex.gameObject.SetActive(flag);
                    break;
                }
                case SlotActiveFlag.eQuality:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOStarItemSlot>();
                    slot.qualityIcon.gameObject.SetActive(flag);
                    break;
                }
                case SlotActiveFlag.eLock:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<BagGridItem>();
                    slot.SetIsLock(flag);
                    break;
                }
                case SlotActiveFlag.eUpIcon:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<BagGridItem>();
                    slot.SetUpIconActive(flag);
                    break;
                }
                case SlotActiveFlag.eBindIcon:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<BagGridItem>();
                    slot.SetBindIconActive(flag);
                    break;
                }
                case SlotActiveFlag.eNewFlag:
                {
                    var slot = GetChildTransform(index).gameObject.GetComponent<BagGridItem>();
                    slot.SetNewFlag(flag);
                    break;
                }
                default:
                    break;
            }
        }

        public void SetChildSlotItemText(int index, int which, string txt)
        {
            // txt is read differently per case: eIcon treats it as an icon name, eCount passes it
            // to SetItemCountString, and eIndex and eLock write it into a Text. Other flags,
            // eQuality among them, are ignored.
            switch ((SlotActiveFlag)which)
            {
                case SlotActiveFlag.eIcon:
                    {
                        var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOSlotItemBase>();
                        slot.SetIcon(txt);
                        break;
                    }
                case SlotActiveFlag.eCount:
                    {
                        var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOSlotItemBase>();
                        slot.SetItemCountString(txt);
                        break;
                    }
                case SlotActiveFlag.eIndex:
                    {
                        var slot = GetChildTransform(index).gameObject.GetComponent<VELNOZOSlotItemBase>();
                        // txtIndex must carry a UnityEngine.UI.Text. If it does not, GetComponent
                        // returns null and the assignment throws.
                        slot.txtIndex.GetComponent<Text>().text = txt;
                        break;
                    }
                case SlotActiveFlag.eLock:
                    {
                        var slot = GetChildTransform(index).gameObject.GetComponent<BagGridItem>();
                        // Writes the lock text on a BagGridItem, so this case needs that type on
                        // the child rather than VELNOZOSlotItemBase.
                        slot.lockText.GetComponent<Text>().text = txt;
                        break;
                    }

                default:
                    break;
            }
        }

        public void SetChildSlotItemNumber(VELNOZOWindowLua comp, int index, int which, int number)
        {
            // number is routed by flag: eQuality sets the icon quality, eCount sets the count, and
            // eIndex sets the item id rather than the index text. Other flags do nothing.
            switch ((SlotActiveFlag)which)
            {
                case SlotActiveFlag.eQuality:
                    {
                        var child = GetChildTransform(index);
                        var obj = child.gameObject;
                        var slot = obj.GetComponent<VELNOZOSlotItemBase>();
                        slot.SetIconQuality(number);
                        break;
                    }
                case SlotActiveFlag.eCount:
                    {
                        var child = GetChildTransform(index);
                        var obj = child.gameObject;
                        var slot = obj.GetComponent<VELNOZOSlotItemBase>();
                        slot.SetItemCount(number);
                        break;
                    }
                case SlotActiveFlag.eIndex:
                    {
                        var child = GetChildTransform(index);
                        var obj = child.gameObject;
                        var slot = obj.GetComponent<VELNOZOSlotItemBase>();
                        slot.SetItemID(number);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 属性设置浮动值
        /// </summary>
        public void SetChildAttrFloatValue(int index, float value, bool animated)
        {
            // Forwards the value and the animated flag to SetFloatValue on the child's
            // VELNOZOAttrField.
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            field.SetFloatValue(value, animated);
        }

        /// <summary>
        /// 属性设置名称和数值
        /// </summary>
        public void SetChildAttrLabelAndFloatValue(int index, string labelName, float value, bool animated)
        {
            // The value is set before the label. Both come from the same VELNOZOAttrField on the
            // child.
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            field.SetFloatValue(value, animated);
            field.SetLabel(labelName);
        }

        /// <summary>
        /// 属性初始值
        /// </summary>
        public void SetChildAttrInitValue(int index, float fBase, float fTarget)
        {
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            // InitCompareFloatValue receives the base and target values in that order.
            field.InitCompareFloatValue(fBase, fTarget);
        }

        /// <summary>
        /// 初始属性和图片
        /// </summary>
        public void SetChildAttrInitValueAndIcon(int index, string labelName, string attrName, float fBase, float fTarget)
        {
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            // Sets the icon, then the label, then the compared values, all on one
            // VELNOZOAttrField.
            field.SetAttrIcon(attrName);
            field.SetLabel(labelName);
            field.InitCompareFloatValue(fBase, fTarget);
        }

        /// <summary>
        /// 初始化名称和图片
        /// </summary>
        public void SetChildAttrInitLabelIcon(int index, string labelName, string attrName)
        {
            // Sets the icon and label only. No value is touched.
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            field.SetAttrIcon(attrName);
            field.SetLabel(labelName);
        }

        /// <summary>
        /// 初始化属性名称和属性值
        /// </summary>
        public void SetChildAttrInitLabelAndValue(int index, string labelName, float fBase, float fTarget)
        {
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            // Sets the label, then the base and target values, with no icon.
            field.SetLabel(labelName);
            field.InitCompareFloatValue(fBase, fTarget);
        }
        /// <summary>
        /// 初始化属性名称和属性值，可选择是否显示百分号
        /// </summary>
        public void SetChildAttrInitLabelAndValueWithPercent(int index, string labelName, float fBase, float fTarget, bool percent)
        {
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            // Every format string is set, either to "{0}%" or to "{0}". All four are assigned
            // before InitCompareFloatValue runs, and this method does not reset them afterward, so
            // they stay on the field for later calls on the same child.
            if(percent)
            {
                field.ValueFormat = "{0}%";
                field.DifFormatGT = "{0}%";
                field.DifFormatLS = "{0}%";
                field.DifFormatEQ = "{0}%";
            }
            else
            {
                field.ValueFormat = "{0}";
                field.DifFormatGT = "{0}";
                field.DifFormatLS = "{0}";
                field.DifFormatEQ = "{0}";
            }

            // The label is set after the formats and before the values, the same order as
            // SetChildAttrInitLabelAndValue.
            field.SetLabel(labelName);
            field.InitCompareFloatValue(fBase, fTarget);
        }

        /// <summary>
        /// 设置属性数值
        /// </summary>
        public void SetChildAttrValue(int index, string value)
        {
            var comp = GetChildTransform(index);
            // Uses the VELNOZOAttrFieldBase type, so it also works on fields that are not
            // VELNOZOAttrField.
            var field = comp.GetComponent<VELNOZOAttrFieldBase>();
            field.SetValue(value);
        }

        /// <summary>
        /// 初始化星级
        /// </summary>
        public void SetChildInitStarLabel(int index, int totalNum, int starNum)
        {
            // Goes through IStarLabel, like the star region above, and calls InitStar with the
            // total count and the star count.
            var comp = GetChildTransform(index);
            var starLabel = comp.GetComponent<IStarLabel>();
            starLabel.InitStar(totalNum, starNum);
        }


        /// <summary>
        /// 设置属性名称及属性值
        /// </summary>
        public void SetChildAttr(int index, string lab, string val)
        {
            // Both strings go to the VELNOZOAttrFieldBase, label first and then value, so it works
            // on any field derived from that base.
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrFieldBase>();
            field.SetLabel(lab);
            field.SetValue(val);
        }

        /// <summary>
        /// 设置属性比较浮动值
        /// </summary>
        public void SetChildAttrCompareFloatValue(int index, float fBase, float fTarget)
        {
            // Calls SetCompareFloatValue rather than the InitCompareFloatValue used by the init
            // methods.
            var comp = GetChildTransform(index);
            var field = comp.GetComponent<VELNOZOAttrField>();
            field.SetCompareFloatValue(fBase, fTarget);
        }

        /// <summary>
        /// Resolves the child's VELNOZOImage once per index and caches it in m_VELNOZOImageCache, so
        /// later calls for the same index skip GetChildTransform and GetComponent. The cache is
        /// keyed by index only, so it stays valid only while each index keeps pointing at the same
        /// child. If the child has no VELNOZOImage, the cached entry is null and every later call for
        /// that index fails at the first member access.
        /// </summary>
        public void SetChildCSImageIcon(int index, string icon, bool setNative = true)
        {
            VELNOZOImage csImage;
            if (!m_VELNOZOImageCache.TryGetValue(index, out csImage))
            {
                var trans = GetChildTransform(index);
                csImage = trans.GetComponent<VELNOZOImage>();
                m_VELNOZOImageCache.Add(index, csImage);
            }
            csImage.IsSetNativeSize = setNative;
            csImage.SetIcon(icon);
        }

        [APILevel(20, "20231102 DevA csimage缺少native", null)]
        public void SetChildCSImage(int index, string abname, string asset, bool native)
        {
            // Uses the same cache lookup as SetChildCSImageIcon. native is stored on the image
            // before SetSprite, so it is already set when the sprite is applied.
            VELNOZOImage csImage;
            if (!m_VELNOZOImageCache.TryGetValue(index, out csImage))
            {
                var trans = GetChildTransform(index);
                csImage = trans.GetComponent<VELNOZOImage>();
                m_VELNOZOImageCache.Add(index, csImage);
            }
            csImage.IsSetNativeSize = native;
            csImage.SetSprite(abname, asset);
        }
        public void SetChildCSImageSprite(int index, string abname, string asset)
        {
            // Does not touch IsSetNativeSize, so the image keeps whatever value an earlier call
            // left on it.
            VELNOZOImage csImage;
            if (!m_VELNOZOImageCache.TryGetValue(index, out csImage))
            {
                var trans = GetChildTransform(index);
                csImage = trans.GetComponent<VELNOZOImage>();
                m_VELNOZOImageCache.Add(index, csImage);
            }
            csImage.SetSprite(abname, asset);
        }



        /// <summary>
        /// Sets one texture property on the image's material through SetMatTexture. key names the
        /// property.
        /// </summary>
        public void SetChildCSImageMatTexture(int index, string key, Texture tex)
        {
            VELNOZOImage csImage;
            if (!m_VELNOZOImageCache.TryGetValue(index, out csImage))
            {
                var trans = GetChildTransform(index);
                csImage = trans.GetComponent<VELNOZOImage>();
                m_VELNOZOImageCache.Add(index, csImage);
            }
            csImage.SetMatTexture(key, tex);
        }

        /// <summary>
        /// Gets the texture from the shared CloudMaskManager singleton, passing markIdx and locks,
        /// and then applies it exactly as SetChildCSImageMatTexture does.
        /// </summary>
        public void SetChildCSImageMatTextureEx(int index, string key, int markIdx, int[] locks)
        {
            VELNOZOImage csImage;
            if (!m_VELNOZOImageCache.TryGetValue(index, out csImage))
            {
                var trans = GetChildTransform(index);
                csImage = trans.GetComponent<VELNOZOImage>();
                m_VELNOZOImageCache.Add(index, csImage);
            }
            var tex = SharedSingletonBehaviour<CloudMaskManager>.Instance.GetMaskRenderTexture(markIdx, locks);
            csImage.SetMatTexture(key, tex);
        }
        /// <summary>
        /// Sets one vector property, named by key, through SetMatVector on the cached image.
        /// </summary>
        public void SetChildCSImageMatVector(int index, string key, Vector4 vec)
        {
            VELNOZOImage csImage;
            if (!m_VELNOZOImageCache.TryGetValue(index, out csImage))
            {
                var trans = GetChildTransform(index);
                csImage = trans.GetComponent<VELNOZOImage>();
                m_VELNOZOImageCache.Add(index, csImage);
            }
            csImage.SetMatVector(key, vec);
        }
        /// <summary>
        /// A null or empty name restores IconImage.defaultMaterial and returns. A name that
        /// GUIConfig.GetMaterial does not resolve leaves the current material unchanged. Only a
        /// resolved name replaces it.
        /// </summary>
        public void SetChildCSImageMaterial(int index, string materialName)
        {
            VELNOZOImage csImage;
            if (!m_VELNOZOImageCache.TryGetValue(index, out csImage))
            {
                var trans = GetChildTransform(index);
                csImage = trans.GetComponent<VELNOZOImage>();
                m_VELNOZOImageCache.Add(index, csImage);
            }
            if (string.IsNullOrEmpty(materialName))
            {
                csImage.IconImage.material = csImage.IconImage.defaultMaterial;
                return;
            }
            Material material;
            if (GUIConfig.Instance.GetMaterial(materialName, out material))
            {
                csImage.IconImage.material = material;
            }
        }
        #endregion

        #region VELNOZORadioGroupBase

        /// <summary>
        /// Forwards selection to SetRadio on the child's VELNOZORadioGroupBase.
        /// </summary>
        public void SetChildSetRadio(int index, int selection)
        {
            var group = GetChildTransform(index).GetComponent<VELNOZORadioGroupBase>();
            group.SetRadio(selection);
        }

        #endregion

        #region MiniMap
        /// <summary>
        /// Passes posList and dataList unchanged to InitGroundMap on the child's UIRandomMiniMap.
        /// </summary>
        public void InitMiniMap(int index, Vector3[] posList, int[] dataList)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.InitGroundMap(posList, dataList);
        }

        /// <summary>
        /// Paints one position with one data value through PaintGroundMap.
        /// </summary>
        public void PaintMiniMap(int index, Vector3 pos, int data)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.PaintGroundMap(pos, data);
        }

        /// <summary>
        /// Adds a map item described by two int types. AddMiniMapAssetItem below adds one from an
        /// asset bundle name and asset name instead.
        /// </summary>
        public void AddMiniMapItem(int index, int GUID, Vector3 position, int eType, int nType)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.AddMapItem(GUID, position, eType, nType);
        }

        /// <summary>
        /// sync defaults to true and is forwarded together with the asset names to the asset
        /// overload of AddMapItem.
        /// </summary>
        public void AddMiniMapAssetItem(int index, int GUID, Vector3 position, string abName, string asset, bool sync = true)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.AddMapItem(GUID, position, abName, asset, sync);
        }

        /// <summary>
        /// Clears the minimap through ClearMap.
        /// </summary>
        public void ClearMiniMap(int index)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.ClearMap();
        }

        /// <summary>
        /// Removes the map item with this GUID through RomoveMapItem.
        /// </summary>
        public void RomoveMiniMapItem(int index, int GUID)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.RomoveMapItem(GUID);
        }

        /// <summary>
        /// Moves the item with this GUID toward targetPos at moveSpeed through Move.
        /// </summary>
        public void MoveMiniMapItem(int index, int GUID, Vector3 targetPos, float moveSpeed)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.Move(GUID, targetPos, moveSpeed);
        }

        /// <summary>
        /// callback is handed to MoveCamera along with the position and speed. When it runs is
        /// decided by UIRandomMiniMap.
        /// </summary>
        public void MoveMiniMapCamera(int index, Vector3 position, Action callback, float moveSpeed)
        {
            var map = GetChildTransform(index).GetComponent<UIRandomMiniMap>();
            map.MoveCamera(position, callback, moveSpeed);
        }
        #endregion

        #region VELNOZOImageRawImage

        /// <summary>
        /// Assigns the RenderTexture to the child's RawImage. Creating and releasing the texture
        /// are left to the caller.
        /// </summary>
        public void SetChildRawImageTexture(int index, RenderTexture texture)
        {
            var raw = GetChildTransform(index).GetComponent<RawImage>();
            raw.texture = texture;
        }
        #endregion

        #region VELNOZOButton
        /// <summary>
        /// Finds the button by path relative to this widget instead of by index. A name that is not
        /// found makes Find return null, and the next access then throws. RemoveAllListeners clears
        /// only the runtime listeners, so afterward this action is the only runtime listener, and
        /// listeners set up in the Inspector remain.
        /// </summary>
        public void SetButtonClick(string name, UnityAction action)
        {
            var comp = transform.Find(name).GetComponent<Button>();
            comp.onClick.RemoveAllListeners();
            comp.onClick.AddListener(action);
        }

        /// <summary>
        /// Each non-null delegate replaces the runtime listeners of its own event. A null delegate
        /// leaves that event's earlier listeners in place, so passing null for an event keeps its
        /// old handler.
        /// </summary>
        public void SetClickerEvent(string name, UnityAction down, UnityAction click, UnityAction up, UnityAction exit)
        {
            var comp = transform.Find(name).GetComponent<VELNOZOClicker>();
            if(down != null)
            {
                comp.OnDownEvent.RemoveAllListeners();
                comp.OnDownEvent.AddListener(down);
            }
            
            if(click != null)
            {
                comp.OnClickEvent.RemoveAllListeners();
                comp.OnClickEvent.AddListener(click);
            }
            if(up != null)
            {
                comp.OnUpEvent.RemoveAllListeners();
                comp.OnUpEvent.AddListener(up);
            }
            if(exit != null)
            {
                comp.OnExitEvent.RemoveAllListeners();
                comp.OnExitEvent.AddListener(exit);
            }
        }

        /// <summary>
        /// Invokes onClick directly. Its listeners run without a pointer event and regardless of
        /// whether the button is interactable.
        /// </summary>
        public void SetChildButtonInvoke(int index)
        {
            var comp = GetChildTransform(index).GetComponent<Button>();
            comp.onClick.Invoke();
        }

        #endregion

        #region VELNOZOLayoutGroup
        /// <summary>
        /// Rebuilds the layout of the child's RectTransform at once, instead of waiting for Unity's
        /// next layout pass.
        /// </summary>
        public void ForceLayoutRect(int index)
        {
            var comp = GetChildTransform(index).GetComponent<RectTransform>();
            LayoutRebuilder.ForceRebuildLayoutImmediate(comp);
        }
        [APILevel(13, "20230714 DevA", null)]
        public void ForceLayoutHorizontal(int index)
        {
            // Rebuilds only the horizontal layout of the child at once.
            var comp = GetChildTransform(index).GetComponent<RectTransform>();
            LayoutRebuilder.ForceRebuildLayoutHorizontalImmediate(comp);
        }
        [APILevel(13, "20230714 DevA", null)]
        public void ForceLayoutVertical(int index)
        {
            // Rebuilds only the vertical layout of the child at once.
            var comp = GetChildTransform(index).GetComponent<RectTransform>();
            LayoutRebuilder.ForceRebuildLayoutVerticalImmediate(comp);
        }
        [APILevel(13, "20230714 DevA", null)]
        public void SetChildSizeWithCurrentAnchors(int index, int axis, float size)
        {
            // axis is cast to RectTransform.Axis, where 0 is Horizontal and 1 is Vertical.
            var comp = GetChildTransform(index).GetComponent<RectTransform>();
            comp.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
        }
        [APILevel(13, "20230714 DevA", null)]
        public float GetChildMinSize(int index, int axis)
        {
            var comp = GetChildTransform(index).GetComponent<RectTransform>();
            // LayoutUtility reads axis 0 as horizontal and 1 as vertical. The same holds for the
            // preferred and flexible queries below.
            return LayoutUtility.GetMinSize(comp, axis);
        }
        [APILevel(13, "20230714 DevA", null)]
        public float GetChildPreferredSize(int index, int axis)
        {
            var comp = GetChildTransform(index).GetComponent<RectTransform>();
            return LayoutUtility.GetPreferredSize(comp, axis);
        }
        [APILevel(13, "20230714 DevA", null)]
        public float GetChildFlexibleSize(int index, int axis)
        {
            var comp = GetChildTransform(index).GetComponent<RectTransform>();
            return LayoutUtility.GetFlexibleSize(comp, axis);
        }
        public void SetChildHorLayout(int index, int type)
        {
            var comp = GetChildTransform(index).GetComponent<HorizontalLayoutGroup>();
            // type is cast to TextAnchor, which runs from 0 (UpperLeft) to 8 (LowerRight). For
            // example, 4 is MiddleCenter.
            comp.childAlignment = (TextAnchor)type;
        }
        public void SetChildLayoutGroupEnable(int index, bool enable)
        {
            // Fetches the base LayoutGroup, so a horizontal, vertical or grid group all work here.
            var comp = GetChildTransform(index).GetComponent<LayoutGroup>();
            comp.enabled = enable;
        }

        public void SetChildContentSizeFitterEnable(int index, bool enable)
        {
            var comp = GetChildTransform(index).GetComponent<ContentSizeFitter>();
            // Turns the child's ContentSizeFitter on or off through its enabled flag.
            comp.enabled = enable;
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildLayoutGrouprLayoutVertical(int index)
        {
            var comp = GetChildTransform(index).GetComponent<LayoutGroup>();
            // Calls SetLayoutVertical on this one group only, without the recursive rebuild that
            // ForceLayoutVertical performs.
            comp.SetLayoutVertical();
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildLayoutGroupLayoutHorizontal(int index)
        {
            var comp = GetChildTransform(index).GetComponent<LayoutGroup>();
            // Calls SetLayoutHorizontal on this one group only.
            comp.SetLayoutHorizontal();
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildContentSizeFitterLayoutVertical(int index)
        {
            var comp = GetChildTransform(index).GetComponent<ContentSizeFitter>();
            // Asks the ContentSizeFitter to apply its vertical size now.
            comp.SetLayoutVertical();
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildContentSizeFitterLayoutHorizontal(int index)
        {
            var comp = GetChildTransform(index).GetComponent<ContentSizeFitter>();
            // Asks the ContentSizeFitter to apply its horizontal size now.
            comp.SetLayoutHorizontal();
        }

        public void SetChildLayoutElementEnable(int index, bool enable)
        {
            var comp = GetChildTransform(index).GetComponent<LayoutElement>();
            // Turns the child's LayoutElement on or off through its enabled flag.
            comp.enabled = enable;
        }


        public void SetChildLayoutElementPreferredHeight(int index,float height)
        {
           var comp = GetChildTransform(index).GetComponent<LayoutElement>();
            // On a LayoutElement, a negative value such as -1 means no preferred height is set.
            comp.preferredHeight = height;
        }


        public void SetChildLayoutElementPreferredWidth(int index,float width)
        {
           var comp = GetChildTransform(index).GetComponent<LayoutElement>();
            // As with the height, a negative width leaves the preferred width unset.
            comp.preferredWidth = width;
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildLayoutElementMinWidth(int index, float width)
        {
            var comp = GetChildTransform(index).GetComponent<LayoutElement>();
            // Sets minWidth, which the parent layout uses as a lower bound for the child.
            comp.minWidth = width;
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildLayoutElementMinHeight(int index, float height)
        {
            var comp = GetChildTransform(index).GetComponent<LayoutElement>();
            // Sets minHeight, the vertical counterpart of minWidth.
            comp.minHeight = height;
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildLayoutElementflexibleHeight(int index, float height)
        {
            var comp = GetChildTransform(index).GetComponent<LayoutElement>();
            // flexibleHeight controls how much of the leftover space the child takes relative to
            // its siblings.
            comp.flexibleHeight = height;
        }

        [APILevel(13, "20230714 DevA", null)]
        public void SetChildLayoutElementflexibleWidth(int index, float width)
        {
            var comp = GetChildTransform(index).GetComponent<LayoutElement>();
            // flexibleWidth is the horizontal counterpart of flexibleHeight.
            comp.flexibleWidth = width;
        }

        #endregion

        #region UIToggle
        public void SetChildToggle(int index, bool toggle)
        {
            var comp = GetChildTransform(index).GetComponent<Toggle>();
            // Setting isOn fires the toggle's onValueChanged when the value actually changes.
            comp.isOn = toggle;
        }

        public bool GetChildToggle(int index)
        {
            var comp = GetChildTransform(index).GetComponent<Toggle>();
            // Reads the current isOn state of the child's Toggle.
            return comp.isOn;
        }
        #endregion

        #region VELNOZOSlider
        /// <summary>
        /// min and max are set before value, so the value is clamped against the new range. Each
        /// call adds another listener and keeps earlier ones. The listener is added before the
        /// value is set, so it runs if that assignment changes the value.
        /// </summary>
        public void SetChildSlider(int index, float value, float min, float max, UnityAction<float> callback)
        {
            var comp = GetChildTransform(index).GetComponent<Slider>();
            comp.minValue = min;
            comp.maxValue = max;
            comp.onValueChanged.AddListener(callback);
            comp.value = value;
        }

        
        public void SetChildSliderRefresh(int index,float value)
        {
            var comp = GetChildTransform(index).GetComponent<Slider>();
            // Assigning value clamps it to the slider's range and fires onValueChanged when the
            // value changes.
            comp.value = value;
        }

        public void SetChildSliderInit(int index, float value, float min, float max, UnityAction<float> callback)
        {
            // Uses the VELNOZOSlider component's own Init instead of the plain Slider steps in
            // SetChildSlider.
            var comp = GetChildTransform(index).GetComponent<VELNOZOSlider>();
            comp.Init(value, min, max, callback);
        }

        public void SetChildSliderValue(int index, float value)
        {
            var comp = GetChildTransform(index).GetComponent<VELNOZOSlider>();
            // Sets the value through VELNOZOSlider's SetCurrentValue rather than through
            // Slider.value.
            comp.SetCurrentValue(value);
        }

        #endregion
        #region TroggleButton
        public void SetChildToggleButton(int index, bool isSelect)
        {
            // Sets the selection state of the child's TroggleButton through SetSelect.
            var comp = GetChildTransform(index).GetComponent<TroggleButton>();
            comp.SetSelect(isSelect);
        }
        public bool GetChildToggleButton(int index)
        {
            // Reads the selection state back through IsSelect.
            var comp = GetChildTransform(index).GetComponent<TroggleButton>();
            return comp.IsSelect();
        }
        #endregion
        #region EnhanceScroller
        public EnhancedScrollerLua GetChildEnhanceScrollerLua(int index)
        {
            // Returns the component itself rather than forwarding a call. The result is null if
            // the child has no EnhancedScrollerLua.
            return GetChildTransform(index).GetComponent<EnhancedScrollerLua>();
        }

        #endregion
    }
}
