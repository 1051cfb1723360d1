/*
 * Stores an island's occupied cells as a flat list of packed indices (y * widthNum + x) plus one
 * height value per cell, and stamps both onto a map's grids. Resizing follows a fixed order:
 * StartChangeSize snapshots the list and dimensions, Resize rebuilds the list from that snapshot
 * and may be called many times, and EndChangeSize either keeps the result or restores the
 * snapshot. The two brush methods place the island relative to a map position (x, y), can mirror
 * it horizontally, and log any cell that falls off the map.
 */
using FairyLand;
using System.Collections.Generic;
using UnityEngine;
using XianJie;

namespace FairyLand
{
    [System.Serializable]
    [CreateAssetMenu(fileName = "GridInfo",menuName = "仙界/GridInfo")]
    public class GridInfo : ScriptableObject
    {
        /// <summary>
        /// 水平格子个数
        /// </summary>
        public int widthNum = 1;
        /// <summary>
        /// 垂直格子个数
        /// </summary>
        public int heightNum = 1;
        /// <summary>
        /// 格子数据,为(w,h)坐标
        /// </summary>
        public List<int> gridInfoArray = new List<int>();
        /// <summary>
        /// 岛屿的高度和地图边缘的偏移值.负数往下，正数往上
        /// </summary>
        public List<float> heightInfos = new List<float>();

        /// <summary>
        /// 岛屿所对应的资源bundle名称
        /// </summary>
        public string abName = "";

        /// <summary>
        /// 原始的宽度
        /// </summary>
        int m_restoreWidthNum = 1;
        /// <summary>
        /// 原始的高度
        /// </summary>
        int m_restroreHeightNum = 1;


        /// <summary>
        /// 存取柚子原始的长宽
        /// </summary>
        public int RestoreWidthNum
        {
            get { return m_restoreWidthNum; }
        }
        public int RestoreHeightNum
        {
            get { return m_restroreHeightNum; }
        }

        /// <summary>
        /// 清空柚子信息
        /// </summary>
        public void CleanGridInfo()
        {
            gridInfoArray = new List<int>();
        }

        /// <summary>
        /// 解析坐标
        /// </summary>
        public void DecodeCoord(int v, ref int x, ref int y)
        {
            // Inverse of CodeCoord: with widthNum 4, v = 9 gives x = 1, y = 2; a widthNum of 0
            // throws DivideByZeroException.
            x = v % widthNum;
            y = v / widthNum;
        }

        /// <summary>
        /// 反转x
        /// </summary>
        public int FlipX(int x)
        {
            // Mirrors a column within 0..widthNum-1: with widthNum 4, column 0 becomes 3 and
            // column 3 becomes 0.
            return widthNum - x - 1;
        }

        /// <summary>
        /// 设置坐标
        /// </summary>
        public int CodeCoord(int x,int y)
        {
            // Row-major packing: with widthNum 4, (1, 2) becomes 2 * 4 + 1 = 9.
            return y * widthNum + x;
        }

        /// <summary>
        /// 开始修改大小
        /// </summary>
        public void StartChangeSize()
        {
            // Keeps a reference, not a copy; this stays intact because Resize assigns a new list
            // to gridInfoArray. This must run before Resize, or Resize reads a null snapshot.
            m_TempGridInfoArray = gridInfoArray;
            m_restoreWidthNum = widthNum;
            m_restroreHeightNum = heightNum;
        }

        /// <summary>
        /// 缩放
        /// </summary>
        public void Resize(int w, int h,int offsetW,int offsetH)
        {
            widthNum = w;
            heightNum = h;
            // The list is rebuilt from the snapshot on every call, so repeated Resize calls do not
            // stack their offsets.
            gridInfoArray = new List<int>();
            
            List<int> i = m_TempGridInfoArray;
            for (int j = 0; j < i.Count; j++)
            {
                int c = i[j];
                // Decodes with the old width and then shifts: old width 3, c = 5 gives (2, 1);
                // offset (1, 0) gives (3, 1), which becomes 3 + 1 * 5 = 8 at new width 5.
                int x = (c % m_restoreWidthNum) + offsetW;
                int y = (c / m_restoreWidthNum) + offsetH;
                // Cells shifted outside the new bounds are dropped; heightInfos is not resized
                // here.
                if (x >= 0 && x < w && y < h && y >= 0)
                {
                    int newC = x+y*w;
                    gridInfoArray.Add(newC);
                }
            }
        }

        /// <summary>
        /// 结束修改大小
        /// </summary>
        public void EndChangeSize(bool save)
        {
            if (save)
            {
                // Committing discards the snapshot, so another StartChangeSize is needed before
                // the next Resize.
                m_TempGridInfoArray = null;
            }
            else
            {
                // Cancelling puts back the snapshot list and the dimensions saved by
                // StartChangeSize.
                gridInfoArray = m_TempGridInfoArray;
                widthNum = m_restoreWidthNum;
                heightNum = m_restroreHeightNum;
            }
        }

        /// <summary>
        /// 将格子数据笔刷到地图行为信息中
        /// </summary>
        /// <param name="mapInfo">地图行为数据</param>
        /// <param name="x">柚子的x坐标</param>
        /// <param name="y">柚子的y坐标</param>
        /// <param name="flipX">柚子是否翻转</param>
        /// <param name="width">柚子宽带</param>
        /// <param name="height">柚子长度</param>
        /// <param name="objName">调试输出</param>
        public void BrushGridInfoToMap(int [][]mapInfo, int x, int y, bool flipX, int width, int height, string objName)
        {
            //把几个在判断里取得的中间量提到这里，不知道编译器优化了没有
            int count = gridInfoArray.Count;
            int _widthNum = widthNum;
            int _heightNum = heightNum;
            // Half the map size, using integer division; 9 gives 4.
            int _width = width / 2;
            int _height = height / 2;
            for (int i = 0; i < count; i++)
            {
                int nx = 0;
                int ny = 0;
                //格子数在顶层小于1000，乘法运算不算很贵
                DecodeCoord(gridInfoArray[i], ref nx, ref ny);
                int nx2 = nx;
                if (flipX)
                {
                    nx = FlipX(nx);
                }
                //由于修改了坐标，使用当前格局进行修正
                int nxf = x + nx - _widthNum + _width;
                int nyf = y + ny - _heightNum + _height;
                // Cells outside the map are logged, not written; mapInfo is indexed as
                // [row][column].
                if (nxf >= 0 && nxf < width && nyf < height && nyf >= 0)
                {
                    // Only marks cells with 1; cells are never cleared here.
                    mapInfo[nyf][nxf] = 1;
                }
                else
                {
                    Debug.LogWarning(string.Format("[{0} x{1} y{2} ix{3} iy{4} w{5} h{6} [{7} {8}]超出地图范围:宽[{9}]高[{10}]", objName, x, y,nx2, ny, widthNum, heightNum,nxf,nyf, width, height));
                }

            }
        }

        /// <summary>
        /// 将岛屿的浮动高度笔刷到地图行为信息中
        /// </summary>
        public void BrushHeightInfoToMap(GridData[][] heightInfo, float curHeight, int x, int y, bool flipX, int mapWidth, int mapHeight, string objName)
        {
            if (heightInfos != null)
            {
                // Heights apply only when there is exactly one value per cell; an empty list is
                // skipped silently, and any other count logs an error.
                if (heightInfos.Count == (heightNum * widthNum))
                {
                    int useCount = 0;
                    for (int i = 0; i < heightNum; i++)
                    {
                        for (int j = 0; j < widthNum; j++)
                        {
                            // Row-major order, the same as CodeCoord.
                            float v = heightInfos[j + i * widthNum];
                            int px = j;
                            if (flipX)
                            {
                                px = FlipX(j);
                            }
                            // Unlike BrushGridInfoToMap, this adds widthNum % 2: with widthNum 3,
                            // mapWidth 10, x = 3 and px = 0, the result is 3 + 0 - 3 + 5 + 1 = 6.
                            int nx = x + px - widthNum + mapWidth / 2 + widthNum%2;
                            int ny = y + i - heightNum + mapHeight / 2;
                            if (nx >= 0 && nx < mapWidth && ny >= 0 && ny < mapHeight)
                            {
                                // Values of -999 or below mark cells with no height; they are
                                // skipped and do not count toward useCount.
                                if(v > -999f){
                                    GridData tempData = heightInfo[ny][nx];
                                    useCount += 1;
                                    // Stores the height relative to curHeight; only a positive
                                    // result sets prop to 1, and otherwise prop is left as it was.
                                    tempData.Height = v - curHeight;
                                    if (tempData.Height > 0)
                                    {
                                        tempData.prop = 1;
                                    }                                   
                                }                              
                            }
                        }
                    }
                    // Reached when every cell was either off the map or marked as having no
                    // height.
                    if(useCount <= 0)
                    {
                        Debug.LogError(string.Format("[{0} 岛屿不存在有效数据 {1} {2} {3} ",objName, flipX, heightInfos.Count, heightNum * widthNum));
                    }
                }
                else
                {
                    if(heightInfos.Count != 0)
                    Debug.LogError(string.Format("[{0} 岛屿高度数据与大小不符 {1} {2} ", objName, heightInfos.Count, heightNum * widthNum));
                }
            }
        }

        /// <summary>
        /// Snapshot used only between StartChangeSize and EndChangeSize.
        /// </summary>
        List<int> m_TempGridInfoArray;
    }
}
