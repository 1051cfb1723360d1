/*
 * Backs an item slot widget. It stores the slot's item id, series, index and type. It shows or
 * hides the icon, count text, index text, quality frame, prefix and selection markers. It forwards
 * pointer down, up and click events to delegates that callers register. Each setter updates one
 * child object. ClearItem calls several setters to return the slot to its empty state, with -1
 * identifiers. InstantiatePrefab swaps an extra child into ChildTransformArray beside the icon.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace VELNOZO
{
    public class VELNOZOSlotItemBase : VELNOZOWidgetBase,IPointerUpHandler,IPointerDownHandler,IPointerClickHandler
    {
        /// <summary>
        /// These identifying fields are excluded from Unity serialization, so they start at -1 and
        /// only hold values set at runtime.
        /// </summary>
        [NonSerialized]
        public int itemId = -1;
        [NonSerialized]
        public long series = -1;
        [NonSerialized]
        public int index = -1;
        [NonSerialized]
        public int type = -1;
        public int slottype = 0;
        public GameObject icon;
        public GameObject txtCount;
        public GameObject txtIndex;
        public GameObject qualityIcon;
        public GameObject prefixIcon;
        public ImageEx[] grayComponents;
        public GameObject selectedIcon;
        bool isRegistedCallBack = false; 
        /// <summary>
        /// Each pointer callback stays null until its matching Set...Event call, and its handler
        /// does nothing while the delegate is null.
        /// </summary>
        protected OnPointerEventDelegate ePointerDownDelegate=null;
        protected OnPointerEventDelegate ePointerUpDelegate=null;
        protected OnPointerEventDelegate ePointerClickDelegate=null;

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
        /// Stores the index and also writes it as decimal text into txtIndex; for example, 3 is
        /// shown as "3".
        /// </summary>
        public void SetIdex(int index)
        {
            this.index = index;
            SetIndexText(index + "");
        }

        /// <summary>
        /// Does nothing when txtIndex is unassigned or has no Text component.
        /// </summary>
        public void SetIndexText(string text)
        {
            if (txtIndex != null)
            {
                Text t = this.txtIndex.GetComponent<Text>();
                if (t != null)
                {
                    t.text = text;
                }
            }
        }
        public int GetIdex()
        {
            return index;
        }
        public void SetIconActive(bool b)
        {
            icon.SetActive(b);
        }
        public void SetQualityIcon(string assetbundleName,string imageName)
        {
            
        }
        /// <summary>
        /// Resizes the icon's Image to the pixel size of its sprite, and does nothing if the icon
        /// has no Image.
        /// </summary>
        public void SetIconNativeSize()
        {
            Image img = icon.GetComponent<Image>();
            if (img != null)
            {
                img.SetNativeSize();
            }
        }
        /// <summary>
        /// A null or empty name hides the icon and clears its override sprite, so a cleared slot
        /// shows no leftover image. Otherwise the icon is activated before spriteLoader is asked to
        /// fill its Image.
        /// </summary>
        public void SetIcon(string iconName)
        {
            if (iconName == null || iconName == "")
            {
                SetIconActive(false);
                icon.GetComponent<Image>().overrideSprite = null;
                return;
            }
            icon.SetActive(true);
            spriteLoader.LoadIconAsset(icon.GetComponent<Image>(), iconName, false, false, true);
        }

        public void SetIconNoQuality(string iconName)
        {
           
        }

        public void SetItemCountColor(Color c)
        {
            txtCount.GetComponent<Text>().color = c;
        }

        public void SetClickDownEvent(OnPointerEventDelegate e)
        {
            ePointerDownDelegate = e;
        }

        public void SetClickUpEvent(OnPointerEventDelegate e)
        {
            ePointerUpDelegate = e;
        }

        public void SetClickEvent(OnPointerEventDelegate e)
        {
            ePointerClickDelegate = e;
        }
        /// <summary>
        /// Series and item id go back to -1. The null string hides the count text. Icon, quality
        /// and prefix are hidden through their empty or negative-argument branches. Index and type
        /// are left as they were.
        /// </summary>
        public virtual void ClearItem()
        {
            SetSeries(-1);
            SetItemCount((string)null);
            SetItemID(-1);
            SetIcon(null);
            SetIconQuality(-1);
            SetIconPrefix(-1);
        }

        /// <summary>
        /// Each pointer handler passes eventData.clickCount, the itemId current at the time of the
        /// event, and this slot to its delegate.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if(ePointerDownDelegate != null)
            {
                ePointerDownDelegate(eventData.clickCount, itemId,this);
            }
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (ePointerUpDelegate != null)
            {
                ePointerUpDelegate(eventData.clickCount, itemId,this);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if(ePointerClickDelegate != null)
            {
                ePointerClickDelegate(eventData.clickCount, itemId, this);
            }
        }

        public void SetQualityIcon(int id)
        {
          
        }

        /// <summary>
        /// Counts of 1 or less hide the count text, so a single item shows no number. For example,
        /// 5 shows "5", while 1 or 0 hides it.
        /// </summary>
        public void SetItemCount(int count)
        {
            if (count > 1)
            {
                SetItemCountString(count + "");
            }
            else
            {
                SetItemCountString((string)null);
            }
        }
        public void SetItemCount(string str)
        {
            SetItemCountString(str);
        }
        /// <summary>
        /// Any non-null string, even an empty one, activates the count object and sets its text;
        /// null hides the object.
        /// </summary>
        public void SetItemCountString(string str)
        {
            if (str != null)
            {
                txtCount.gameObject.SetActive(true);
                txtCount.GetComponent<Text>().text = str;
            }
            else
            {
                if(txtCount != null)
                    txtCount.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 物品置灰，显示icon同时置灰
        /// </summary>
        /// <param name="b"></param>
        public void SetIconGray(bool b)
        {
            // With no gray components assigned, logs an error and changes nothing; otherwise every
            // entry receives the same gray state.
            if (grayComponents == null)
            {
                Debug.LogErrorFormat("unable ");
                return;
            }
            for (int i = 0; i < grayComponents.Length; ++i)
            {
                grayComponents[i].SetGray(b);
            }
        }

        /// <summary>
        /// A negative quality hides the quality frame and clears its sprite. Otherwise the sprite
        /// is looked up in GUIConfig; if none is found, an error is logged and the frame is left as
        /// it was.
        /// </summary>
        public void SetIconQuality(int quality)
        {
            if (quality < 0)
            {
                qualityIcon.SetActive(false);
                qualityIcon.GetComponent<Image>().overrideSprite = null;
                return;
            }
            Sprite sprite = GUIConfig.GetQualitySprite(0,quality);
            if (sprite == null)
            {
                Debug.LogErrorFormat("unable to find quality {0}", quality);
                return;
            }
            qualityIcon.SetActive(true);
            qualityIcon.GetComponent<Image>().overrideSprite = sprite;
        }

        public void SetActiveIconPrefix(bool b)
        {
            if (prefixIcon != null)
            {
                prefixIcon.SetActive(b);
            }
        }

        public void SetActiveSelectedIcon(bool b)
        {
            if (selectedIcon != null)
            {
                selectedIcon.SetActive(b);
            }
        }
        /// <summary>
        /// Returns at once when no prefix object is assigned. An id of 0 or less hides the prefix
        /// and clears its sprite.
        /// </summary>
        public void SetIconPrefix(int prefixid)
        {
            if (prefixIcon == null)
            {
                return;
            }
            if (prefixid <= 0)
            {
                prefixIcon.SetActive(false);
                prefixIcon.GetComponent<Image>().overrideSprite = null;
                return;
            }
        }

        /// <summary>
        /// Any child already stored at componentIndex is destroyed immediately, and a null prefab
        /// leaves nothing in its place.
        /// </summary>
        public void InstantiatePrefab(GameObject prefab,int componentIndex,int siblingIndex)
        {
            Transform child = ChildTransformArray[componentIndex];
            if (child != null)
            {
                DestroyImmediate(child.gameObject);
            }
            if (prefab == null)
            {
                return;
            }
            GameObject go = GameObject.Instantiate<GameObject>(prefab);
            // Passing false keeps the prefab's local position, rotation and scale relative to the
            // icon's parent.
            go.transform.SetParent(icon.transform.parent, false);
            // Places the new object siblingIndex steps after the icon. For example, an icon at
            // sibling 2 with siblingIndex 1 puts it at 3, which sets its draw order among the
            // siblings.
            go.transform.SetSiblingIndex(icon.transform.GetSiblingIndex() + siblingIndex);
            ChildTransformArray[componentIndex] = go.transform;
        }

    }
}
