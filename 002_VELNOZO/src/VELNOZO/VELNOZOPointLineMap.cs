/*
 * Lays out a path map in which the points arrive in order from Lua data and each point is joined
 * to the next by a line image, rotated and stretched between them. SetPointData parses the
 * positions, then places line i and point i for every index, creating instances on first use and
 * reusing them from the caches later. Instances left over from a longer previous path are hidden.
 * The first ActiveCount points, and the lines between them, get the active sprite, a UI effect and
 * a Lua callback; SetHL applies this again for a new count without moving anything.
 */
using System.Collections.Generic;
using VELNOZO;
using LuaInterface;
using Lua;
using UnityEngine;
using UnityEngine.UI;
using EffectSystem;

namespace VELNOZO
{
    //流程地图 点-线
    public class VELNOZOPointLineMap : MonoBehaviour
    {
        /// <summary>
        /// Effect ids for active points and lines; an id of 0 turns the effect off in SetEffect.
        /// </summary>
        public int pointEffectId = 3750;

        public int lineEffectId = 3751;
        //父物体 (点或者线的父物体)
        public Transform Context;
        //  点的模型
        public GameObject Point;
        //  线的模型
        public GameObject Line;
        // 激活的点图片
        public Sprite ActivePointSprite;
        // 未激活的点图片
        public Sprite DeactivePointSprite;
        //  激活的线图片
        public Sprite ActiveLineSprite;
        // 未激活的线图片
        public Sprite DeactiveLineSprite;

        /// <summary>
        /// Order in this list is the path order, and line i joins entries i and i+1.
        /// </summary>
        List<Vector2> PointDatas = new List<Vector2>();

        /// <summary>
        /// Both caches are keyed by zero-based index, while ElementData.index is one-based.
        /// </summary>
        Dictionary<int, ElementData> PointCache = new Dictionary<int, ElementData>();
        Dictionary<int, ElementData> LineCache = new Dictionary<int, ElementData>();



        /// <summary>
        /// Names of the Lua functions called on winlua for each line or point.
        /// </summary>
        public string LineCallfun = "MapLineCall";
        public string PointCallfun = "MapPointCall";

        /// <summary>
        /// 特效角度偏移
        /// </summary>
        public float EffectAngleOffset;

        /// <summary>
        /// 地图缩放的参考，选择宽度还是高度为缩放参考方向
        /// </summary>
        public bool isWidth;
        /// <summary>
        /// 线条长度偏移
        /// </summary>
        public float LengthOffset;

        /// <summary>
        /// 传递这个脚本的回调函数的窗口
        /// </summary>
        public VELNOZOWindowLua winlua;
        public void SetPointData(DataProp[] PointData, int ActiveCount)
        {
            if (Point == null || Line == null || Context == null)
            {
                return;
            }
            DataDeal(PointData);
            //处理激活显示
            int count = Mathf.Max(PointDatas.Count, PointCache.Count);
            // Looping up to the larger of the data and cache sizes lets elements from a longer
            // earlier path be hidden.
            for (int i = 0; i < count; i++)
            {
                SetLinePos(i, ActiveCount);
                SetPointPos(i, ActiveCount);
            }
        }
        /// <summary>
        /// 特效长度
        /// </summary>
        public float effectLength = 40f;

        private void SetLinePos(int index, int ActiveCount)
        {
            ElementData element;
            // N points give N-1 lines, so from index N-1 upward a cached line is hidden and the
            // method returns.
            if (index >= PointDatas.Count - 1)
            {
                if (LineCache.TryGetValue(index, out element))
                {
                    element.go.SetActive(false);
                }
                return;
            }
            if (!LineCache.TryGetValue(index, out element))
            {
                var go = Instantiate(Line);
                go.transform.SetParent(Context, false);
                var img = go.GetComponentInChildren<Image>();
                element = new ElementData(go, img, index + 1);
                LineCache[index] = element;
            }
            var rect = element.go.transform as RectTransform;

            var p1 = PointDatas[index];
            var p2 = PointDatas[index + 1];

            Vector2 mid = Vector2.Lerp(p1, p2, 0.5f);
            rect.anchoredPosition = mid;
            Vector2 dirVec = p2 - p1;
            float angle = Vector2.Angle(Vector2.up, dirVec);
            // Vector2.Angle gives an unsigned angle of 0 to 180 degrees from up, and comparing p1
            // with the midpoint tells whether p2 lies to the right, which flips the sign. Example:
            // p1 (0,0) and p2 (10,0) give 90, p1.x 0 is left of mid 5, so the rotation is -90 and
            // the image's up axis points right.
            if (p1.x < rect.anchoredPosition.x)//如果p1在p2左侧
            {
                angle = -angle;//旋转方向相反
            }

            rect.localEulerAngles = new Vector3(0f, 0f, angle);

            // The length goes on sizeDelta.x or .y depending on isWidth, and is saved so SetEffect
            // can scale the line effect.
            float length = Vector2.Distance(p2, p1) + LengthOffset;
            Vector2 sd = rect.sizeDelta;

            if (isWidth)
            {
                sd.x = length;
            }
            else
            {
                sd.y = length;
            }

            rect.sizeDelta = sd;
            element.length = length;

            element.go.SetActive(true);
            element.go.transform.SetSiblingIndex(index);
            bool ret = element.index < ActiveCount;
            SetSprite(element.img, ret, false);
            SetEffect(element, ret, false);
            CallLuaFunc(element.go, element.index, ret, false);
        }

        private void SetPointPos(int index, int ActiveCount)
        {
            ElementData element;
            if (index >= PointDatas.Count)
            {
                if (PointCache.TryGetValue(index, out element))
                {
                    element.go.SetActive(false);
                }
                return;
            }
            if (!PointCache.TryGetValue(index, out element))
            {
                var go = Instantiate(Point);
                go.transform.SetParent(Context, false);
                var img = go.GetComponentInChildren<Image>();
                element = new ElementData(go, img, index + 1);
                PointCache[index] = element;
            }
            var uiPos = PointDatas[index];
            var ts = element.go.transform as RectTransform;
            ts.anchoredPosition = uiPos;
            element.go.SetActive(true);
            element.go.transform.SetSiblingIndex(index + 1);

            // Point i is active when its one-based index i+1 is at most ActiveCount.
            bool ret = element.index <= ActiveCount;
            SetSprite(element.img, ret, true);
            SetEffect(element, ret, true);
            CallLuaFunc(element.go, element.index, ret, true);
        }

        private void SetSprite(Image img, bool isActive, bool isPoint)
        {
            if (isPoint & isActive)
            {
                if (ActivePointSprite)
                {
                    img.overrideSprite = ActivePointSprite;
                }
            }
            else if (isPoint && !isActive)
            {
                if (DeactivePointSprite)
                {
                    img.overrideSprite = DeactivePointSprite;
                }
            }
            else if (!isPoint & isActive)
            {
                if (ActiveLineSprite)
                {
                    img.overrideSprite = ActiveLineSprite;
                }
            }
            else if (!isPoint && !isActive)
            {
                if (DeactiveLineSprite)
                {
                    img.overrideSprite = DeactiveLineSprite;
                }
            }
        }

        private void SetEffect(ElementData element, bool isActive, bool isPoint)
        {
            if (isActive)
            {
                if (element.Effect != null)
                {
                    element.Effect.gameObject.SetActive(true);
                    // length stays -1 for points, so only line effects are rescaled.
                    if (element.length != -1)
                    {
                        SetEffectLength(element.length, element.Effect);
                    }
                }
                else
                {
                    int id = isPoint ? pointEffectId : lineEffectId;
                    // An effect is created once per element on first activation and after that is
                    // only shown or hidden.
                    if (id == 0)
                    {
                        return;
                    }

                    // The root canvas is passed to SortOrderedRenderAgent before the effect is
                    // played under the element's image.
                    SortOrderedRenderAgent.SetRoot(element.img.canvas.rootCanvas.gameObject);

                    var effect = EffectSystemLocator.effectManager.PlayUIEffect(id, element.img.transform, true);
                    if (element.length != -1)
                    {
                        SetEffectLength(element.length, effect);
                    }
                    element.Effect = effect;
                }
            }
            else
            {
                if (element.Effect != null)
                {
                    element.Effect.gameObject.SetActive(false);
                }
            }
        }

        private void SetEffectLength(float length, EffectObject go)
        {
            // effectLength is the line length at which the effect keeps its scale; a line of 80
            // with effectLength 40 gives a Y scale of 2.
            float scaleY = length / effectLength;
            go.SetLocalScale(new Vector3(1, scaleY, 1));
            go.transform.localEulerAngles = new Vector3(0f, 0f, EffectAngleOffset);
        }

        /// <summary>
        /// Every cached element gets its sprite and effect updated, but only the point with index
        /// Num and the line with index Num-1, the ends of the lit range, trigger Lua callbacks.
        /// </summary>
        public void SetHL(int Num)
        {
            foreach (var element in PointCache)
            {
                bool active = element.Value.index <= Num;
                SetSprite(element.Value.img, active, true);
                SetEffect(element.Value, active, true);
                if (element.Value.index == Num)
                {
                    CallLuaFunc(element.Value.go, element.Value.index, active, true);
                }
                ElementData Line;
                // The line is looked up under the point's key, so each pass updates a point and
                // the line leaving it.
                if (LineCache.TryGetValue(element.Key, out Line))
                {
                    active = Line.index < Num;
                    SetSprite(Line.img, active, false);
                    SetEffect(Line, active, false);
                    if (Line.index == Num - 1)
                    {
                        CallLuaFunc(Line.go, Line.index, active, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached instance for a zero-based index, or null if none was created.
        /// </summary>
        public GameObject GetElement(int index, bool isPoint)
        {
            Dictionary<int, ElementData> elements = isPoint ? PointCache : LineCache;
            ElementData ele;
            if (elements.TryGetValue(index, out ele))
            {
                return ele.go;
            }
            return null;
        }

        private void DataDeal(DataProp[] Data)
        {
            PointDatas.Clear();
            foreach (DataProp dataProp in Data)
            {
                Vector2 point = new Vector2();
                object v;
                if (dataProp.TryGetValue(1, out v))
                {
                    // Key 1 is x and key 2 is y, parsed through their string form as integers. A
                    // missing key leaves 0, and non-integer text makes Convert.ToInt32 throw.
                    int x = System.Convert.ToInt32(System.Convert.ToString(v));
                    point.x = x;
                }

                if (dataProp.TryGetValue(2, out v))
                {
                    int y = System.Convert.ToInt32(System.Convert.ToString(v));
                    point.y = y;
                }
                PointDatas.Add(point);
            }
        }

        private void CallLuaFunc(GameObject go, int index, bool active, bool isPoint, string funcName = "")
        {
            if (winlua)
            {
                string fd = funcName;
                if (string.IsNullOrEmpty(funcName))
                {
                    fd = isPoint ? PointCallfun : LineCallfun;
                }
                // Skipped without winlua. The callback receives the element's own VELNOZOWindowLua
                // when it has one, otherwise the GameObject, plus the one-based index and the
                // active state.
                var childWinLua = go.GetComponent<VELNOZOWindowLua>();
                if (childWinLua)
                {
                    winlua.Call(fd, childWinLua, index, active);
                }
                else
                {
                    winlua.Call(fd, go, index, active);
                }
            }
        }

        private void OnDestroy()
        {
            // Only the lookup tables are cleared; the instances stay children of Context.
            PointCache.Clear();
            LineCache.Clear();
        }


        /// <summary>
        /// length is -1 until SetLinePos stores a line length, and Effect is filled on first
        /// activation.
        /// </summary>
        private class ElementData
        {
            public GameObject go;
            public Image img;
            public int index;
            public EffectObject Effect;
            public float length = -1;
            public ElementData(GameObject go, Image img, int index)
            {
                this.go = go;
                this.img = img;
                this.index = index;
            }
        }
    }
}
