/*
 * Lays out a grid of copies of a slot prefab inside a content RectTransform and sizes that content
 * to fit them. Awake copies the inspector vectors into per-axis fields, which CreateGrids,
 * ReCreateGrids and SetContentSize all read, so Awake has to run before any of them. CreateGrids
 * builds row by column cells and ReCreateGrids appends more rows below them. BindData hands the
 * shared gridList to a caller's delegate, and ReMoveAllGrids destroys every cell and empties the
 * list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class BaseScrollView : MonoBehaviour
    {
        // 外部接口
        public Vector2 spacePos = Vector2.zero; // 空隙相对位移
        public Vector2 itemOffset = Vector2.zero; // 空隙相对位移
        public Vector2 itemSize = Vector2.zero; // 每一个子项大下
        public GameObject slotItem; // 格子
        public GameObject content;
        public Vector2 contentOffset = Vector2.zero; // 子项的偏移

        /// <summary>
        /// Cells are added row by row, column inside row, so cell (i, j) sits at index i * column +
        /// j as long as column doesn't change between calls.
        /// </summary>
        protected List<GameObject> gridList = new List<GameObject>();
        /// <summary>
        /// The defaults are used only until a call overrides them: CreateGrids always replaces row,
        /// and ReCreateGrids called first starts from row 6.
        /// </summary>
        protected int row = 6;
        protected int column = 5;
        /// <summary>
        /// Awake overwrites both sizes with itemSize, so these defaults only matter if Awake hasn't
        /// run.
        /// </summary>
        protected float itemWidth = 94;
        protected float itemHeight = 94;
        /// <summary>
        /// 空隙在经过缩放之前的位置
        /// </summary>
        protected float spacePosX;
        protected float spacePosY;
        /// <summary>
        /// Item的Pos偏移
        /// </summary>
        protected float itemOffsetX;
        protected float itemOffsetY;
        /// <summary>
        /// These offsets only enlarge the content size in SetContentSize; they never move a cell.
        /// </summary>
        protected float widthOffset;
        protected float hightOffset;

        protected RectTransform cachRrect;
        protected float contentWidth;
        protected float contentHight;

        public delegate void BindDataDelegate(List<GameObject> gridList);

        protected virtual void Awake()
        {
            // content must carry a RectTransform, because SetContentSize and SetContentLocalPos
            // write to this cached reference.
            cachRrect = content.GetComponent<RectTransform>();
            spacePosX = spacePos.x;
            spacePosY = spacePos.y;
            itemOffsetX = itemOffset.x;
            itemOffsetY = itemOffset.y;
            itemWidth = itemSize.x;
            itemHeight = itemSize.y;
            widthOffset = contentOffset.x;
            hightOffset = contentOffset.y;
        }
            
        /// <summary>
        ///  根据解析出来的行列创建格子
        /// </summary>
        public virtual void CreateGrids(int row_ = 0, int colum_ = 0,bool IsHalfAnhorX = false,bool IsReSetCenteLocalPos = true)
        {
            // A row count of 0 builds nothing and changes no state, so on the next line row always
            // takes row_.
            if (row_ == 0)
                return;
            row = row_ != 0 ? row_ : row;
            // A column count of 0 keeps the previous column value, which is 5 on the first call.
            column = colum_ != 0 ? colum_ : column;
            // 重新设置滑动列表中心位置
            if(IsReSetCenteLocalPos)
                SetContentLocalPos(0, 0, 0);
            //计算Content大小(+ItemSize)
            SetContentSize();
            // contentWidth has to be set by SetContentSize before this loop, because the centered
            // layout reads it.
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < column; j++)
                {
                    GameObject gameItem = GameObject.Instantiate(slotItem);
                    float x;
                    float y;
                    // Centered example with column 5, itemWidth 94, spacePosX 6 and zero offsets:
                    // contentWidth is 500, so j = 0 gives x = -250 + 47 = -203 and j = 4 gives
                    // 197.
                    if (IsHalfAnhorX == true)
                    {
                        // Centered layout: column 0 starts half a content width left of the pivot.
                        // Row spacing uses the full item height.
                        x = -1f * contentWidth / 2 + itemWidth / 2 + (itemWidth + spacePosX) * j + itemOffsetX;
                        y = -(spacePosY + itemHeight) * i + itemOffsetY;
                    }
                    else
                    {
                        // Example with itemWidth and itemHeight 94, spacing 6 and zero offsets:
                        // cell (1, 2) gets x = 200 and y = -100, so rows run downward.
                        x = ((itemWidth + spacePosX) * j + itemOffsetX);
                        y = -(spacePosY + itemHeight) * i + itemOffsetY;
                    }
                    gameItem.transform.localPosition = new Vector3(x, y, 0);
                    // With worldPositionStays false, the localPosition set above becomes the
                    // position relative to content.
                    gameItem.transform.SetParent(content.transform, false);
                    // The list isn't cleared first, so calling CreateGrids again without
                    // ReMoveAllGrids adds new cells after the old ones.
                    gridList.Add(gameItem);
                }
            }
        }

        /// <summary>
        /// Only adds rows from row up to newRow - 1, always with the non-centered layout. row and
        /// the content size are then updated to newRow.
        /// </summary>
        public virtual void ReCreateGrids(int newRow)
        {
            // 增加格子数量
            if (newRow > row)
            {
                // Starting at the old row puts the new cells directly below the existing ones; a
                // newRow that isn't larger than row changes nothing.
                for (int i = row; i < newRow; i++)
                {
                    for (int j = 0; j < column; j++)
                    {
                        GameObject gameItem = GameObject.Instantiate(slotItem);
                        float x = (itemWidth + spacePosX) * j + itemOffsetX;
                        float y = -(spacePosY + itemHeight) * i + itemOffsetY;
                        gameItem.transform.localPosition = new Vector3(x, y, 0);
                        gameItem.transform.SetParent(content.transform, false);
                        gridList.Add(gameItem);
                    }
                }
                // row is updated only after the loop, because the loop uses the old value as its
                // start.
                row = newRow;
                SetContentSize();
            }
        }

        // 绑定数据
        public virtual void BindData(BindDataDelegate onBindDataEvent)
        {
            if (onBindDataEvent != null)
            {
                // A null delegate is ignored. Otherwise it runs at once and gets the list itself,
                // not a copy.
                onBindDataEvent(gridList);
            }
        }

        // 获取所有的格子
        public List<GameObject> GetAllGrid()
        {
            // This returns the internal list, so any changes the caller makes also change
            // gridList.
            return gridList;
        }

        // 删除（回收）所有的格子
        public virtual void ReMoveAllGrids()
        {
            foreach (GameObject item in gridList)
            {
                // Unity destroys the objects at the end of the frame, but the list is emptied
                // right away.
                GameObject.Destroy(item);
            }

            gridList.Clear();
        }

        // 设置滚动容器大小
        public virtual void SetContentSize()
        {
            // Example: column 5, itemWidth 94, spacePosX 6 and zero offsets give a width of 500,
            // which includes one trailing gap.
            contentWidth = column * (itemWidth + spacePosX) + itemOffsetX + widthOffset;
            contentHight = row * (itemHeight + spacePosY) + itemOffsetY + hightOffset;
            cachRrect.sizeDelta = new Vector2(contentWidth, contentHight);
        }

        // 设置内容在滚动容器的位置
        public virtual void SetContentLocalPos(int x, int y, int z = 0)
        {
            // Only whole-number positions can be set through this method.
            cachRrect.localPosition = new Vector3(x, y, z);
        }
    }
}
