using System;
using System.Collections.Generic;
using Debugger = UnityEngine.Debug;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using Lua;

namespace VELNOZO
{
    public class BagScrollView : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        public GameObject slotItem;
        public GameObject content;
        public RectTransform ContentRectTransform;

        public int row = 6;
        public int column = 5;
#if UNITY_ANDROID || UNITY_IPHONE

        int oldRow = 6;
#else

        int oldRow = 6;
#endif

        public int spacePosX = 10;
        public int spacePosY = 10;

        public int itemOffsetX = 3;
        public int itemOffsetY = -3;

        public int itemWidth = 94;
        public int itemHeight = 94;

        List<GameObject> gridList = new List<GameObject>();

        int lastIndex = -1;
        int totalNum = 0;

        int curSelectedIndex = -1;

        int contentHight;
        //用来记录最后裁剪的有效格子上向边界
        public int TopBound = -1;
        //用来记录最后裁剪的有效格子下向边界
        public int BottomBound = -1;
        //item 点击击按下回调
        public OnSlotEventDelegate OnSlotClickDownCallback;
        //item 点击击抬起回调
        public OnSlotEventDelegate OnSlotClickUpCallback;
        //item 点击击回调
        public OnSlotEventDelegate OnSlotClickCallback;
        [HideInInspector]
        public bool isScrolling = false;
        void Start()
        {
            oldRow = row;
        }

        void Awake()
        {
            ScrollRect scrollRect = GetComponent<ScrollRect>();
            if (scrollRect)
            {
                scrollRect.onValueChanged.AddListener(OnScroll);
            }
        }



        public void CheckItems()
        {
            for (int i = 0; i < gridList.Count; i++)
            {
                BagGridItem gridItem = gridList[i].GetComponent<BagGridItem>();
                Debugger.Log("item.index:" + i + "," + gridItem.index);
            }
        }

        public void CreateGridsWithSize(int _row, int _col)
        {
            row = _row;
            column = _col;

            totalNum = row * column;

            CreateGrids();
        }
        public void CreateGridsWithNum(int _column, int num)
        {
            column = _column;
            row = (num / _column) + 1;
            totalNum = num;
            CreateGrids();
        }


        public bool NeedUpdateClip = false;
        public void CreateGrids()
        {

            if (totalNum == 0)
            {
                totalNum = row * column;
            }

            SetContentLocalPos(0, 0);


            SetContentSize();

            for (int i = 0; i < row; i++)
            {

                for (int j = 0; j < column; j++)
                {

                    if (i * column + (j + 1) > totalNum)
                    {
                        break;
                    }

                    lastIndex = i * column + (j + 1);

                    GameObject gridItem = Instantiate(slotItem);
                    BagGridItem item = gridItem.GetComponent<BagGridItem>();
                    item.index = lastIndex;

                    item.SetIdex(lastIndex);
                    item.scrollView = this;
                    //格子位置设置
                    Vector3 itemPos = new Vector3((itemWidth + spacePosX) * j + itemOffsetX, -(spacePosY + itemHeight) * i + itemOffsetY, 0);

                    gridItem.transform.localPosition = itemPos;

                    gridItem.transform.SetParent(content.transform, false);


                    gridList.Add(gridItem);


                    item.SetClickDownEvent(OnSlotClickDown);
                    item.SetClickUpEvent(OnSlotClickUp);
                    item.SetClickEvent(OnSlotClick);
                }
            }
        }

        public void AddExpandRow(int rowCount)
        {
            // After SetDataVisible row counts only the rows shown; new rows go below every grid.
            row = Mathf.Max(row, Mathf.CeilToInt((float)gridList.Count / (float)column));
            int newRow = row + rowCount;

            for (int i = row; i < newRow; i++)
            {

                for (int j = 0; j < column; j++)
                {


                    GameObject gridItem = Instantiate(slotItem);
                    BagGridItem item = gridItem.GetComponent<BagGridItem>();

                    lastIndex = i * column + (j + 1);
                    item.index = lastIndex;
                    item.SetIdex(lastIndex);
                    item.scrollView = this;
                    //格子位置设置
                    Vector3 itemPos = new Vector3((itemWidth + spacePosX) * j + itemOffsetX, -(spacePosY + itemHeight) * i + itemOffsetY, 0);

                    gridItem.transform.localPosition = itemPos;

                    gridItem.transform.SetParent(content.transform, false);


                    gridList.Add(gridItem);


                    item.SetClickDownEvent(OnSlotClickDown);
                    item.SetClickUpEvent(OnSlotClickUp);
                    item.SetClickEvent(OnSlotClick);

                }
            }
            row = newRow;

            SetContentSize();

        }

        /// <summary>
        /// 按下某个物品格
        /// </summary>
        /// <param name="clickCount"></param>
        /// <param name="itemId"></param>
        /// <param name="item"></param>
        void OnSlotClickDown(int clickCount, int itemId, VELNOZOSlotItemBase item)
        {
            if (OnSlotClickDownCallback != null)
            {
                Vector3 worldPos = item.GetWorldPosCC();
                OnSlotClickDownCallback(worldPos.x, worldPos.y, clickCount, itemId, item.series, item.index, item);
            }
        }

        /// <summary>
        /// 抬起某个物品格
        /// </summary>
        /// <param name="clickCount"></param>
        /// <param name="itemId"></param>
        /// <param name="item"></param>
        void OnSlotClickUp(int clickCount, int itemId, VELNOZOSlotItemBase item)
        {
            if (OnSlotClickUpCallback != null)
            {
                Vector3 worldPos = item.GetWorldPosCC();
                OnSlotClickUpCallback(worldPos.x, worldPos.y, clickCount, itemId, item.series, item.index, item);
            }
        }
        void OnSlotClick(int clickCount, int itemId, VELNOZOSlotItemBase item)
        {
            if (OnSlotClickCallback != null)
            {
                Vector3 worldPos = item.GetWorldPosCC();
                OnSlotClickCallback(worldPos.x, worldPos.y, clickCount, itemId, item.series, item.index, item);
            }
        }
        /// <summary>
        /// 获取所有格子对象
        /// </summary>
        /// <returns></returns>
        public List<GameObject> GetAllGrid()
        {
            return gridList;
        }

        /// <summary>
        /// 获取第一个空物品格
        /// </summary>
        /// <returns></returns>
        public GameObject GetFirstEmptyGrid()
        {
            for (int i = 0; i < gridList.Count; i++)
            {
                if (gridList[i].GetComponent<BagGridItem>().itemId == -1 && !gridList[i].GetComponent<BagGridItem>().isLock)
                {
                    return gridList[i];
                }
            }
            return null;
        }

        public void SetUnLockGrid(int unlockEndIndex)
        {
            for (int i = 0; i < gridList.Count; i++)
            {
                if (i <= unlockEndIndex - 1)
                {
                    gridList[i].GetComponent<BagGridItem>().SetIsLock(false);
                }
            }
        }

        public void SetUnLockGrid(int startIndex, int endIndex)
        {
            for (int i = startIndex - 1; i < endIndex; i++)
            {
                gridList[i].GetComponent<BagGridItem>().SetIsLock(false);
            }
        }

        public void SetLockAll(bool isLock)
        {
            for (int i = 0; i < gridList.Count; i++)
            {
                gridList[i].GetComponent<BagGridItem>().SetIsLock(isLock);
            }
        }

        void ReMoveAllGrids()
        {
            foreach (GameObject grid in gridList)
            {
                grid.transform.parent = null;
                Destroy(grid);
            }
            gridList.Clear();
        }

        public GameObject GetGridByIndex(int index)
        {
            if (index >= gridList.Count)
            {
                return null;
            }

            return gridList[index];
        }

        public GameObject GetGridBySeries(long series)
        {
            GameObject returnObj = null;
            foreach (GameObject grid in gridList)
            {
                if (grid.GetComponent<BagGridItem>().series == series)
                {
                    returnObj = grid;
                    return returnObj;
                }
            }
            return returnObj;
        }

        public void SetItemCount(long series, int count)
        {
            // 传id不安全，每个id可能多个grid。传series（当前entry的唯一Id）
            GameObject grid = GetGridBySeries(series);
            if (grid != null)
            {
                grid.GetComponent<BagGridItem>().SetItemCount(count);
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        /// <param name="index"></param>
        public void SetSelectedIndex(int index)
        {
            //取消上一个选中
            int curIndex = this.curSelectedIndex;
            if (curIndex != -1 && curIndex != index)
            {
                gridList[curIndex].GetComponent<BagGridItem>().SetActiveSelectedIcon(false);
            }
            this.curSelectedIndex = index;
            gridList[index].GetComponent<BagGridItem>().SetActiveSelectedIcon(true);
        }

        public void ClearGridBySeries(long series)
        {
            foreach (GameObject grid in gridList)
            {
                BagGridItem gridItem = grid.GetComponent<BagGridItem>();

                if (gridItem.series == series)
                {
                    ClearGridItem(gridItem);
                    return;
                }
            }
        }

        public void ClearAllGrids()
        {
            for (int i = 0; i < gridList.Count; i++)
            {
                BagGridItem gridItem = gridList[i].GetComponent<BagGridItem>();
                ClearGridItem(gridItem);
            }

            SetContentLocalPos(0, 0);
        }

        //currency get item, create a free grid at the end of grids
        public GameObject AddGridBySeries(long series)
        {
            //单个格子的addItem必须有freegrid
            GameObject returnObj = null;
            for (int i = 0; i < gridList.Count; i++)
            {
                GameObject grid = gridList[i];
                if (grid.GetComponent<BagGridItem>().series == -1)
                {
                    returnObj = grid;
                    return returnObj;
                }
            }

            //need add new row
            if ((lastIndex + 1) % column == 1)
            {
                row = gridList.Count / column + 1;

                for (int i = row - 1; i < row; i++)
                {

                    for (int j = 0; j < column; j++)
                    {

                        GameObject gridItem = Instantiate(slotItem);
                        BagGridItem item = gridItem.GetComponent<BagGridItem>();


                        lastIndex = (i + 1) * column - (column - (j + 1));

                        item.index = lastIndex;

                        item.SetIdex(lastIndex);

                        if (j == 0)
                        {
                            returnObj = gridItem;
                            item.series = series;

                            SetContentSize();
                        }

                        item.scrollView = this;
                        //格子位置设置
                        gridItem.transform.localPosition = new Vector3((itemWidth + spacePosX) * j + itemOffsetX, -(spacePosY + itemHeight) * i + itemOffsetY, 0);

                        gridItem.transform.SetParent(content.transform, false);
                        gridList.Add(gridItem);
                        EnableClickEvents(item);
                        

                    }
                }
            }
            return returnObj;

        }

        public void RemoveOtherGrids(int dataCount)
        {

            int oldMaxNum = oldRow * column;

            int curGridCount = gridList.Count;

            int newMaxNum = dataCount;

            if (curGridCount > oldMaxNum && newMaxNum <= oldMaxNum)
            {
                int removeCount = 0;

                removeCount = curGridCount - oldMaxNum;

                row = oldRow;
                for (int i = 0; i < removeCount; i++)
                {
                    GameObject grid = gridList[gridList.Count - 1];
                    grid.transform.SetParent(null);
                    gridList.Remove(grid);
                    Destroy(grid);
                }
            }
            else if (curGridCount > oldMaxNum && newMaxNum > oldMaxNum && curGridCount > newMaxNum)
            {
                int newRow = Mathf.CeilToInt(newMaxNum * 1f / column);
                int removeCount = 0;

                removeCount = curGridCount - newRow * column;
                row = newRow;

                if (removeCount <= 0)
                {
                    return;
                }

                for (int i = 0; i < removeCount; i++)
                {
                    GameObject grid = gridList[gridList.Count - 1];
                    grid.transform.SetParent(null);
                    gridList.Remove(grid);
                    Destroy(grid);
                }
            }
            //didnot scroll begin

            SetContentLocalPos(0, 0);

            SetContentSize();
        }

        void SetContentSize()
        {
            contentHight = row * (itemHeight + spacePosY) - itemOffsetY;

            ContentRectTransform.sizeDelta = new Vector2(ContentRectTransform.sizeDelta.x, contentHight);
        }
        private void SetContentLocalPos(int x, int y)
        {
            ContentRectTransform.transform.localPosition = new Vector3(x, y, 0);
            NeedUpdateClip = true;

        }
        private void ClearGridItem(BagGridItem gridItem)
        {
            //set icon itemCount logo effect empty
            gridItem.ClearItem();
        }


        private void EnableClickEvents(BagGridItem gridItem)
        {
            gridItem.SetClickDownEvent(OnSlotClickDown);
            gridItem.SetClickUpEvent(OnSlotClickUp);
            gridItem.SetClickEvent(OnSlotClick);
        }



        public void OnBeginDrag(PointerEventData eventData)
        {
            isScrolling = true;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            isScrolling = false;
        }

        public void OnDrag(PointerEventData eventData)
        {
            isScrolling = true;
        }

        void LateUpdate()
        {
            if (NeedUpdateClip)
            {
                NeedUpdateClip = false;
                ClipVertical();
            }
        }

        void ClipVertical()
        {
            Vector2 posOffset = ContentRectTransform.anchoredPosition;
            Vector2 sizeDelta = ContentRectTransform.sizeDelta;
            float viewPortHeight = ViewPort.rect.height;
            float listPos = posOffset.y;
            TopBound = -1;
            BottomBound = -1;
            for (int i = 0; i < row; i++)
            {
                int gridIndex = i * column;
                if (gridIndex < gridList.Count)
                {

                    GameObject grid = gridList[gridIndex];
                    RectTransform rt = grid.GetComponent<RectTransform>();
                    Vector2 position = rt.anchoredPosition;
                    if (-(position.y - rt.sizeDelta.y) < listPos || -(posOffset.y + position.y) > viewPortHeight)
                    {

                        grid.SetActive(false);
                        for (int j = 1; j < column; j++)
                        {
                            if (gridIndex + j < gridList.Count)
                            {
                                gridList[gridIndex + j].SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        if (i > TopBound && TopBound < 0)
                            TopBound = i;
                        if (i > BottomBound)
                            BottomBound = i;
                        grid.SetActive(true);
                        for (int j = 1; j < column; j++)
                        {
                            if (gridIndex + j < gridList.Count)
                            {
                                gridList[gridIndex + j].SetActive(true);
                            }
                        }
                    }
                }
            }
        }

        public RectTransform ViewPort;
        public void OnScroll(Vector2 position)
        {
            NeedUpdateClip = true;
        }





        //设置item数量
        public void SetItemCountByIndex(int index, string count)
        {
            gridList[index].GetComponent<BagGridItem>().SetItemCount(count);
        }

        public void SetItemIconByIndex(int index, string icon)
        {
            gridList[index].GetComponent<BagGridItem>().SetIcon(icon);
        }

        //设置为空格
        public void ClearItemByIndex(int index)
        {
            gridList[index].GetComponent<BagGridItem>().ClearItem();
        }
        public void ClearItemAndSetLockByIndex(int index, bool locked)
        {
            var gridItem = gridList[index].GetComponent<BagGridItem>();
            gridItem.ClearItem();
            gridItem.SetIsLock(locked);
        }

        public void ClearItemAndSetLockTextByIndex(int index, string locktext)
        {
            var gridItem = gridList[index].GetComponent<BagGridItem>();
            gridItem.ClearItem();
            gridItem.SetLockText(locktext);
            gridItem.SetIsLock(true);
        }

        public void SetItemLockByIndex(int index, bool islock)
        {
            gridList[index].GetComponent<BagGridItem>().SetIsLock(islock);
        }
        public void SetIconQualityByIndex(int index, int quality)
        {
            gridList[index].GetComponent<BagGridItem>().SetIconQuality(quality);
        }

        /// <summary>
        /// 设置cell的lock提示文本内容
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        public void SetItemLockTextByIndex(int index, string text)
        {
            gridList[index].GetComponent<BagGridItem>().SetLockText(text);
        }

        /// <summary>
        /// 设置cell的上架icon
        /// </summary>
        /// <param name="index"></param>
        /// <param name="flag"></param>
        public void SetItemUpFlagByIndex(int index, bool flag)
        {
            gridList[index].GetComponent<BagGridItem>().SetUpIconActive(flag);
        }

        public void SetItemNewFlagByIndex(int index, bool flag)
        {
            gridList[index].GetComponent<BagGridItem>().SetNewFlag(flag);
        }


        /// <summary>
        /// 设置cell内子对象文本内容
        /// </summary>
        public void SetItemTMPText(int gridindex, int compindex, string text)
        {
            BagGridItem gridItem = gridList[gridindex].GetComponent<BagGridItem>();

            if (compindex < 0) //父对象
            {
                gridItem.GetComponentInChildren<TMP_Text>().text = text;
            }
            else
            {
                gridItem.ChildTransformArray[compindex].GetComponentInChildren<TMP_Text>().text = text;
            }
        }

        /// <summary>
        /// 设置cell物品Icon名字和品质
        /// </summary>
        public void InitIconByIndex(int index, string icon, string name, int quality)
        {
            BagGridItem gridItem = gridList[index].GetComponent<BagGridItem>();
            gridItem.SetIcon(icon);
            if (name != null)
            {
                gridItem.SetItemName(name);
            }

            if (quality >= 0)
            {
                gridItem.SetIconQuality(quality);
            }
        }

        /// <summary>
        /// 初始化cell物品数据
        /// </summary>
        public void InitItemByIndex(int index, int itemId, long series, string icon, string name, int count, int quality)
        {
            BagGridItem gridItem = gridList[index].GetComponent<BagGridItem>();

            gridItem.itemId = itemId;
            gridItem.series = series;
            gridItem.SetIcon(icon);

            gridItem.SetSeries(series);
            gridItem.SetItemCount(count);
            gridItem.SetItemName(name);

            gridItem.SetIconQuality(quality);
        }

        public void InitItemInforByIndex(int index, int itemId, string icon, string name, string count, int quality, bool isgray)
        {
            BagGridItem gridItem = gridList[index].GetComponent<BagGridItem>();

            gridItem.itemId = itemId;
            gridItem.SetIcon(icon);

            gridItem.SetItemCount(count);
            gridItem.SetItemName(name);

            gridItem.SetIconQuality(quality);
            gridItem.SetIconGray(isgray);
        }

        /// <summary>
        /// 设置物品格Item可见性
        /// </summary>
        /// <param name="dataCount">数据个数</param>
        /// <param name="flag">可视性状态</param>
        public void SetDataVisible(int dataCount, bool flag)
        {
            /*visible item, free item number*/
            int wantRow = Mathf.CeilToInt((float)dataCount / (float)column);
            for (int i = 0; i < gridList.Count; i++)
            {
                GameObject grid = gridList[i];
                if (i < dataCount)
                {
                    grid.gameObject.SetActive(true);
                }
                else
                {
                    BagGridItem gridItem = grid.GetComponent<BagGridItem>();
                    int autoRow = Mathf.CeilToInt((float)(i + 1) / (float)column);

                    if (autoRow <= wantRow)
                    {
                        grid.gameObject.SetActive(true);
                        gridItem.ClearItem();
                    }
                    else
                    {
                        grid.gameObject.SetActive(false);
                    }
                }
            }
            row = wantRow;
        }
        public void Autolayout(int x, int y)
        {
            SetContentLocalPos(x, y);
            SetContentSize();
        }

        public void SetDataProp(Lua.DataProp prop, int index)
        {
            var gridItem = gridList[index].GetComponent<BagGridItem>();
            foreach (KeyValuePair<int, System.Object> entry in prop)
            {
                switch ((DataPropKey)entry.Key)
                {
                    case DataPropKey.eItemID:
                        gridItem.itemId = System.Convert.ToInt32(entry.Value);
                        break;
                    case DataPropKey.eItemIcon:
                        gridItem.SetIcon(entry.Value as string);
                        break;
                    case DataPropKey.eItemText:
                        gridItem.SetIndexText(entry.Value as string);
                        break;
                    case DataPropKey.eItemCount:
                        gridItem.SetItemCount(entry.Value.ToString());
                        break;
                    case DataPropKey.eItemName:
                        gridItem.SetItemName(entry.Value as string);
                        break;
                    case DataPropKey.eItemQuality:
                        gridItem.SetIconQuality(System.Convert.ToInt32(entry.Value));
                        break;
                    case DataPropKey.eItemGray:
                        gridItem.SetIconGray(Convert.ToBoolean(entry.Value));
                        break;
                    case DataPropKey.eItemSeries:
                        gridItem.SetSeries(System.Convert.ToInt64(entry.Value));
                        break;
                    case DataPropKey.eItemActive:
                        gridItem.gameObject.SetActive(Convert.ToBoolean(entry.Value));
                        break;
                    case DataPropKey.eItemBindFlag:
                        gridItem.SetBindIconActive(System.Convert.ToBoolean(entry.Value));
                        break;
                    case DataPropKey.eItemUpFlag:
                        gridItem.SetUpIconActive(System.Convert.ToBoolean(entry.Value));
                        break;
                    case DataPropKey.eItemIndex:
                        break;
                    default:
                        Debug.LogErrorFormat("undefined key {0}", entry.Key);
                        break;
                }
            }
        }
    }

}
