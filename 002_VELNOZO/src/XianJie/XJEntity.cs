/*
 * Map entities stored as quad-tree leaves that decide, from the camera's area of interest (AOI)
 * and level of detail (LOD) reported by XianJieSystem, whether they should be shown. XJEntity
 * holds the key, position, widget ID and visibility state and tests a single point; XJRectEntity
 * and XJLineEntity test a rectangle or a polyline instead. RefreshAOI in the subclasses recomputes
 * visibility, then either creates or removes a widget and reports LOD changes to Lua (XJEntityLua,
 * XJEntityTeam), or takes and returns a pooled island object (XJEntityZS). Position and shape
 * setters call RefreshAOI only while no widget exists.
 */
using VELNOZO;
using DG.Tweening;
using UnityEngine;
using Common;

namespace XianJie
{
    public class XJEntity : QuadTreeLeaf
    {
        protected int entiyType;

        /// <summary>
        /// LOD thresholds read by CheckLODPart; an entry of -1 matches any camera LOD.
        /// </summary>
        public int[] lodLevelRange;
        protected int lodLevel;//值越大表示越精细 -1表示永远显示

        protected Vector3 m_pos;

        protected int m_key;
        /// <summary>
        /// Values above 0 mean a widget exists; the constructor sets -1 and GetWidget returns null
        /// for anything not above 0.
        /// </summary>
        protected int widgetID;
        protected bool m_inView;//lod允许显示并且在aoi内
        protected int m_lodPart; //lod等级 lodLevelRange阀值 +1
        protected Vector2 point;//四叉树上的位置

        public int EntityType { get { return entiyType; } set { entiyType = value; } }

        public int LodLevel { get { return lodLevel; } set { lodLevel = value; } }//可单独设置每个对象的最大LodLevel
        public int Key { get { return m_key; } }
        public int WidgetID { get { return widgetID; } set { widgetID = value; } }
        protected bool m_logicShow = true;
        /// <summary>
        /// Setting it refreshes with a forced LOD notification, but only while the entity is in
        /// view; otherwise the next refresh picks it up.
        /// </summary>
        public bool LogicShow
        {
            get
            {
                return m_logicShow;
            }
            set
            {
                m_logicShow = value;
                if (m_inView)
                    RefreshAOI(true);
            }
        }

        //----------------------------------------接口方法---------------------------------------------
        public int GetKey()
        {
            return Key;
        }

        public virtual bool IsPoint()
        {
            return true;
        }
        /// <summary>
        /// A point entity collides when its x,z position lies in the rect; subclasses replace this
        /// test.
        /// </summary>
        public virtual bool CrashRect(Rect rect)
        {
            return rect.Crash(point);
        }
        public XJEntity(int key, Vector3 pos,bool logicShow)
        {
            m_key = key;
            m_pos = pos;
            // Quad-tree and AOI tests use the ground plane, so the position's y is dropped.
            point = new Vector2(pos.x, pos.z);

            WidgetID = -1;
            m_inView = false;
            m_lodPart = 0; //没在aoi里则直接是0
            this.m_logicShow = logicShow; 
        }

        public virtual VELNOZOWidgetBase GetWidget()
        {
            if (WidgetID > 0)
                return XianJieSystem.Instance.GetEntityWidget(WidgetID);
            return null;
        }

        /// <summary>
        /// With a widget present only the widget is moved and no AOI check runs; without one the
        /// entity may have moved into view, so RefreshAOI decides.
        /// </summary>
        public virtual void ResetPos(Vector3 pos)
        {
            m_pos = pos;
            point = new Vector2(pos.x, pos.z);

            var widget = GetWidget();
            if (widget != null)
                widget.transform.position = m_pos;
            else
                RefreshAOI();
        }

        public virtual void ResetPosList(Vector3[] posList)
        {
        }
        public virtual void ResetSize(Vector2 size)
        {
        }

        public virtual void OnDelete()
        {
        }
        public virtual void OnCreateWidget()
        {
        }
        public virtual void OnCreateWidget(VELNOZOWidgetBase widget)
        {
        }
        public virtual void OnRemoveWidget()
        {
        }
        public virtual void OnRemoveWidget(int wID, VELNOZOWidgetBase widget = null)
        {
        }
        //----------------------------------------业务----------------------------------------
        //是否在视野内
        public virtual bool CheckInAOI()
        {
            Rect rect = XianJieSystem.Instance.GetAOIRect();
            return CrashRect(rect);
        }
        //是否在可允许的详细程度内
        public virtual bool CheckInLOD(out int curLODLevel)
        {
            int curLod = XianJieSystem.Instance.GetCameraLodLevel();
            curLODLevel = curLod;
            return !(LodLevel > -1 && curLod > LodLevel);
        }
        public virtual void RefreshAOI(bool isChangeLOD = false)
        {
        }

        public virtual void ChangeLOD(bool inAOI, int curLODLevel, bool logicShow)
        {
        }
        //初始未出视野应该为0
        public virtual int CheckLODPart(bool inAOI, int curLODLevel)
        {
            if (inAOI)
            {
                if (lodLevelRange != null)
                {
                    for (int i = 0; i < lodLevelRange.Length; i++)
                    {
                        if (lodLevelRange[i] == -1 || curLODLevel <= lodLevelRange[i])
                        {
                            return i + 1;
                        }
                    }
                }
            }

            return 0;
        }

        protected virtual void EnterAOI()
        {

        }
        protected virtual void LeaveAOI()
        {

        }

        //----------------------------------------业务----------------------------------------
        public virtual void OnDrawGizmos()
        {
        }
    }

    /// <summary>
    /// Rect entity whose widget lifecycle and LOD changes are reported to Lua through the function
    /// from TryGetLuaFunction; with no Lua function the calls are skipped.
    /// </summary>
    public class XJEntityLua : XJRectEntity
    {
        public XJEntityLua(int key, Vector3 pos, Vector2 size,bool logicShow) :
            base(key, pos, size,logicShow)
        {
        }
        public override void OnCreateWidget(VELNOZOWidgetBase widget)
        {
            // The widget is placed before Lua is told, so the Lua handler sees it at the entity
            // position.
            widget.transform.position = m_pos;
            var luaFuc = XianJieSystem.Instance.TryGetLuaFunction();
            if (luaFuc != null)
            {
                luaFuc.Call("onEntityWidgetCreate", Key, WidgetID, widget);
            }
        }

        public override void OnRemoveWidget(int wID, VELNOZOWidgetBase widget = null)
        {
            var luaFuc = XianJieSystem.Instance.TryGetLuaFunction();
            if (luaFuc != null)//lua脚本中要判断wid是否一直
            {
                luaFuc.Call<string, int, int, VELNOZOWidgetBase>("onEntityWidgetRemove", Key, wID, widget);
            }
        }
        public override void RefreshAOI(bool isChangeLOD = false)
        {
            // Visible means both inside the AOI and within LodLevel; a widget additionally needs
            // both this entity's and the system's LogicShow flags.
            int curLODLevel;
            bool inLOD = CheckInLOD(out curLODLevel);
            bool inAOI = CheckInAOI();

            bool bVisible = inLOD && inAOI;
            int lodPart = CheckLODPart(inAOI, curLODLevel);

            // Lua is notified when visibility or the LOD band changed since the last refresh, or
            // when forced; the stored state is updated first so the next call compares against
            // this one.
            bool seed = m_inView != bVisible || m_lodPart != lodPart || isChangeLOD;

            m_inView = bVisible;
            m_lodPart = lodPart;

            bool logicShow = m_logicShow && XianJieSystem.Instance.LogicShow;

            if (bVisible && logicShow)
            {
                // WidgetID guards make creation and removal happen once per transition; EnterAOI
                // and LeaveAOI run only alongside them.
                if (WidgetID <= 0)
                {
                    XianJieSystem.Instance.CreateEntityWidget(this);
                    EnterAOI();
                }
            }
            else
            {
                if (WidgetID > 0)
                {
                    XianJieSystem.Instance.RemoveEntityWidget(this);
                    LeaveAOI();
                }
            }

            if (seed)
            {
                ChangeLOD(inAOI, curLODLevel, logicShow);
            }
        }
        public override void ChangeLOD(bool inAOI, int curLODLevel, bool logicShow)
        {
            var luaFuc = XianJieSystem.Instance.TryGetLuaFunction();
            if (luaFuc != null)
            {
                luaFuc.Call<string, int, bool, int, bool>("onEntityChangeLOD", Key, inAOI, curLODLevel, logicShow);
            }
        }
    }
    /// <summary>
    /// Polyline counterpart of XJEntityLua with the same Lua callbacks and refresh logic, tested
    /// against the AOI segment by segment.
    /// </summary>
    public class XJEntityTeam : XJLineEntity
    {
        public XJEntityTeam(int key, Vector3 pos, Vector3[] posList,bool logicShow) :
            base(key, pos, posList, logicShow)
        {
        }
        public override void OnCreateWidget(VELNOZOWidgetBase widget)
        {
            widget.transform.position = m_pos;
            var luaFuc = XianJieSystem.Instance.TryGetLuaFunction();
            if (luaFuc != null)
            {
                luaFuc.Call("onEntityWidgetCreate", Key, WidgetID, widget);
            }
        }

        public override void OnRemoveWidget(int wID, VELNOZOWidgetBase widget = null)
        {
            var luaFuc = XianJieSystem.Instance.TryGetLuaFunction();
            if (luaFuc != null)//lua脚本中要判断wid是否一直
            {
                luaFuc.Call<string, int, int, VELNOZOWidgetBase>("onEntityWidgetRemove", Key, wID, widget);
            }
        }
        public override void RefreshAOI(bool isChangeLOD = false)
        {

            int curLODLevel;
            bool inLOD = CheckInLOD(out curLODLevel);
            bool inAOI = CheckInAOI();

            bool bVisible = inLOD && inAOI;
            int lodPart = CheckLODPart(inAOI, curLODLevel);

            bool seed = m_inView != bVisible || m_lodPart != lodPart || isChangeLOD;

            m_inView = bVisible;
            m_lodPart = lodPart;

            bool logicShow = m_logicShow && XianJieSystem.Instance.LogicShow;

            if (bVisible && logicShow)
            {
                if (WidgetID <= 0)
                {
                    XianJieSystem.Instance.CreateEntityWidget(this);
                    EnterAOI();
                }
            }
            else
            {
                if (WidgetID > 0)
                {
                    XianJieSystem.Instance.RemoveEntityWidget(this);
                    LeaveAOI();
                }
            }

            if (seed)
            {
                ChangeLOD(inAOI, curLODLevel, logicShow);
            }
        }
        public override void ChangeLOD(bool inAOI, int curLODLevel, bool logicShow)
        {
            var luaFuc = XianJieSystem.Instance.TryGetLuaFunction();
            if (luaFuc != null)
            {
                luaFuc.Call<string, int, bool, int, bool>("onEntityChangeLOD", Key, inAOI, curLODLevel,logicShow);
            }
        }
    }
    /// <summary>
    /// Island entity that shows a pooled XJSceneObject instead of a widget; the pool comes from the
    /// scene manager's asynchronous LoadIsland the first time the island enters view and is kept
    /// afterwards.
    /// </summary>
    public class XJEntityZS : XJRectEntity
    {
        protected XJIslandConfig m_ObjCfg;

        protected bool hasTarget;//是否存在
        protected bool m_EnterAOI;
        protected XJSceneObject m_SceneObject;
        protected XJSceneManager m_SceneMgr;
        protected XJIslandPool m_Pool;

        public XJEntityZS(int key, Vector3 pos, Vector3 scale, Vector2 size, XJIslandConfig cfg, bool logicShow):
            base(key, pos, size,logicShow)
        {
            m_ObjCfg = cfg;
            m_SceneMgr = XianJieSystem.Instance.SceneManager;

            // Thresholds come from the system, and the last one becomes the entity's own LodLevel,
            // so a last entry of -1 leaves it visible at every camera LOD.
            lodLevelRange = XianJieSystem.Instance.GetLodLevelRange();
            LodLevel = lodLevelRange[lodLevelRange.Length - 1];
        }

        public override void OnCreateWidget()
        {
        }
        public override void OnRemoveWidget()
        {
        }
        //----------------------------------------业务----------------------------------------
        //需要调用CheckInAOI和CheckInLOD，判断是否需要重新生成WIDGET
        public override void RefreshAOI(bool isChangeLOD = false)
        {
            int curLODLevel;
            bool inLOD = CheckInLOD(out curLODLevel);
            bool inAOI = CheckInAOI();

            bool bVisible = inLOD && inAOI;
            int lodPart = CheckLODPart(inAOI, curLODLevel);

            bool seed = m_inView != bVisible || m_lodPart != lodPart || isChangeLOD;

            m_inView = bVisible;
            m_lodPart = lodPart;

            bool logicShow = m_logicShow && XianJieSystem.Instance.LogicShow;

            // EnterAOI and LeaveAOI run on every refresh; their own flags make repeated calls do
            // nothing.
            if (bVisible && logicShow)
            {
                EnterAOI();
            }
            else
            {
                LeaveAOI();
            }

            // The scene object gets a LOD only once one exists; CreateObj forces a refresh when it
            // arrives.
            if (seed && hasTarget)
            {
                ChangeLOD(inAOI, curLODLevel - 1, logicShow);//lua的lodValue是从1开始
            }
        }

        //在AOI内逻辑要显示的状态下 类型的详细显示为lod最小值
        public override void ChangeLOD(bool inAOI, int curLODLevel, bool logicShow)
        {
            bool show = inAOI && logicShow;
            if (show)
            {
                // Reads lodLevelRange[0] and [1], so at least two thresholds are required; the
                // object's LOD is set whenever it is in the AOI and shown.
                if (curLODLevel >= lodLevelRange[0] && curLODLevel < lodLevelRange[1])
                {
                    m_SceneObject.SetLOD(curLODLevel);
                }
                else
                {
                    m_SceneObject.SetLOD(curLODLevel);
                }
            }
        }

        protected override void EnterAOI()
        {
            // The flag stops a second load request while the first is pending.
            if (!m_EnterAOI)
            {
                m_EnterAOI = true;
                if (m_Pool != null)
                    CreateObj();
                else
                    m_SceneMgr.LoadIsland(m_ObjCfg.assetBundleName, OnGameObjectLoaded);
            }
        }
        protected override void LeaveAOI()
        {
            // hasTarget is only true after CreateObj succeeded, so m_Pool is set when the object
            // is returned here.
            if (hasTarget)
            {
                m_Pool.EnterToPool(m_SceneObject);
                hasTarget = false;
                m_SceneObject = null;
            }
            m_EnterAOI = false;
        }

        void OnGameObjectLoaded(XJIslandPool pool)
        {
            m_Pool = pool;
            // The load may finish after the island left view or after an object was already made,
            // so creation happens only if it is still wanted.
            if (m_EnterAOI && !hasTarget)
                CreateObj();
        }
        void CreateObj()
        {
            m_SceneObject = m_Pool.Create();
            // A null from the pool leaves hasTarget false, and the island shows nothing until it
            // leaves and re-enters view.
            hasTarget = m_SceneObject != null;
            if (hasTarget)
            {
                Transform trans = m_SceneObject.transform;
                // Placement comes from the config, not from the entity position.
                trans.position = m_ObjCfg.pos;
                trans.localScale = m_ObjCfg.scale;
                trans.eulerAngles = m_ObjCfg.angle;
                // The forced refresh pushes the current LOD now that hasTarget is true; the nested
                // EnterAOI does nothing because the flag is already set.
                RefreshAOI(true);
            }
        }
    }

    public class XJLineEntity : XJEntity
    {
        protected Vector3[] pointList;
        public override bool IsPoint()
        {
            return false;
        }
        public override bool CrashRect(Rect rect)
        {
            // Collides if any segment between consecutive points crosses the rect; with fewer than
            // two points the single base point is tested instead.
            int len = pointList.Length;
            if (len > 1)
            {
                for (int i = 1; i < len; i++)
                {
                    if (rect.Crash(pointList[i - 1], pointList[i]))
                        return true;
                }
                return false;
            }
            return base.CrashRect(rect);
        }

        public XJLineEntity(int key, Vector3 pos, Vector3[] posList,bool logicShow) :
            base(key, pos,logicShow)
        {
            pointList = posList;
        }

        public override void ResetPosList(Vector3[] posList)
        {
            pointList = posList;
            if (GetWidget() == null)
                RefreshAOI();
        }
    }

    public class XJRectEntity : XJEntity
    {
        protected Rect m_Rect;//相对pos的rect
        public override bool IsPoint()
        {
            return false;
        }
        public override bool CrashRect(Rect rect)
        {
            return m_Rect.Crash(rect);
        }
        public XJRectEntity(int key, Vector3 pos, Vector2 size,bool logicShow) :
            base(key, pos,logicShow)
        {
            // The rect is anchored at the ground-plane point with the given size.
            m_Rect = new Rect(point, size);
        }
        public override void ResetPos(Vector3 pos)
        {
            m_pos = pos;
            point = new Vector2(pos.x, pos.z);//重置rect
            Vector2 size = m_Rect.size;
            // The rect is rebuilt at the new point with the old size.
            m_Rect = new Rect(point, size);

            var widget = GetWidget();
            if (widget != null)
                widget.transform.position = m_pos;
            else
                RefreshAOI();
        }
        public override void ResetSize(Vector2 size)
        {
            m_Rect = new Rect(point, size);

            var widget = GetWidget();
            if (widget == null)
                RefreshAOI();
        }

        public override void OnDrawGizmos()
        {
            // Green marks an entity in view, red one outside; the box is flat, with the rect's
            // width along x and height along z.
            Gizmos.color = m_inView ? Color.green : Color.red;
            Gizmos.DrawWireCube(m_pos, new Vector3(m_Rect.width, 0, m_Rect.height));
        }
    }
}
