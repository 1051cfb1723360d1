/*
 * Gives consecutive sorting orders to canvases and renderers under the current UI root, so effects
 * and nested UI draw in hierarchy order. SetRoot records the root and makes sure it carries an
 * agent. ReorderAll only raises a static flag. The next agent whose LateUpdate runs clears the
 * flag and walks every active agent under the root, numbering them upward from the root canvas's
 * sortingOrder. An agent holding a Canvas overrides that canvas's sorting; any other agent writes
 * the order and layer into every active Renderer beneath it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//层级关系 Canvas - Effect - Canvas - UI
//    1          2         3       4
[DisallowMultipleComponent]
public class SortOrderedRenderAgent : MonoBehaviour
{
	/// <summary>
	/// Overwritten on every reorder pass.
	/// </summary>
	public int order;
	public bool isUI;
	private Canvas _canvas;
  /// <summary>
  /// Static, so one root is shared by every agent.
  /// </summary>
  private static GameObject _uiRoot; //当前展示的 UiRoot
  private static int _order;
	/// <summary>
	/// Merges several ReorderAll calls in one frame into a single pass; an active agent must exist
	/// for LateUpdate to run it.
	/// </summary>
	private static bool _refreshAllFlag;
	private static List<Renderer> _rendererList = new List<Renderer>();
	private static List<SortOrderedRenderAgent> _agentList = new List<SortOrderedRenderAgent>();

  #region 特效需要考虑是否跟据 UI 的坐标去调整当前组件内 UI 的顺序
  /// <summary>
  /// Holds the object most recently woken with an EffectObjectBase.
  /// </summary>
  private static GameObject CurUIEffectObj; // 表示当前 Ui 组件内的特效组件
  #endregion

  public GameObject TestRoot;

	public void Test_SetRoot()
	{
		SetRoot(TestRoot);
	}

	public void Test_OnRefreshAllFlag()
	{
		ReorderAll();
	}

	protected void Awake()
  {
    #region 特效需要考虑是否跟据 UI 的坐标去调整当前组件内 UI 的顺序
    // Agents on effect objects skip canvas setup and are only recorded. A UI agent without a
    // Canvas gets one plus a GraphicRaycaster, because a nested canvas needs its own raycaster for
    // its graphics to receive pointer events.
    if (!GetComponent<EffectSystem.EffectObjectBase>())
    {
      if(isUI)
      {
        // Only isUI agents cache a Canvas, so a non-UI agent writes into renderers even when a
        // Canvas is present.
        _canvas = GetComponent<Canvas>();
        if (!_canvas)
        {
          _canvas = gameObject.AddComponent<Canvas>();

          gameObject.AddComponent<GraphicRaycaster>();
        }
      }
    }
    else
      CurUIEffectObj = gameObject;
    #endregion
  }

	protected void OnDestroy()
  {
    _canvas = null;
  }

	protected void LateUpdate()
	{
		if (_refreshAllFlag)
		{
			_refreshAllFlag = false;
			DoReorderAll();
		}
	}

	private void Refresh(string LayerName)
	{
    // Post-increment: with a root sortingOrder of 10, agents get 10, 11, 12 in walk order, and the
    // root agent comes first.
    order = _order++;

    if (_canvas != null)
		{
			// Each property is written only when it differs from the new value.
			if (!_canvas.overrideSorting)
			{
				_canvas.overrideSorting = true;
			}
			if (_canvas.sortingOrder != order)
			{
				_canvas.sortingOrder = order;
			}
			if (_canvas.sortingLayerName != LayerName)
			{
				_canvas.sortingLayerName = LayerName;
			}
    }
		else
		{
      // Includes renderers under deeper agents; those agents come later in the walk and overwrite
      // the values with their own order.
      GetComponentsInChildren<Renderer>(false, _rendererList);

      for (int i = 0; i < _rendererList.Count; i++)
			{
				_rendererList[i].sortingLayerName = LayerName;
				_rendererList[i].sortingOrder = order;
			}

			_rendererList.Clear();
		}
	}

	public static void ReorderAll()
	{
		_refreshAllFlag = true;
	}

  #region 特效需要考虑是否跟据 UI 的坐标去调整当前组件内 UI 的顺序
  /// <summary>
  /// Collects graphics on the effect parent's canvas that lie under the effect's screen position
  /// and have a greater depth than that parent, and adds an agent to each that lacks one, so a
  /// later reorder numbers them too. Needs CurUIEffectObj to have a parent and the canvas to have a
  /// worldCamera.
  /// </summary>
  private static void CheckUIEffectPosCoverUI()
  {
      Graphic upCompoment = CurUIEffectObj.transform.parent.GetComponent<Graphic>();

      if(upCompoment != null && upCompoment.canvas != null)
      {
          //获取当前 UI 组件 内特效坐标下所有 UI 物件
          List<Graphic> GraphicCompoments = new List<Graphic>();
          Vector3 pos = upCompoment.canvas.worldCamera.WorldToScreenPoint(CurUIEffectObj.transform.position);
          GetRaycastGraphic(upCompoment.canvas, upCompoment.canvas.worldCamera, pos, GraphicCompoments, upCompoment.depth);

          //遍历物件，查看是否有 SortOrderedRenderAgent 组件
          foreach (var componment in GraphicCompoments)
          {
              if(!componment.gameObject.GetComponent<SortOrderedRenderAgent>())
              {
                  componment.gameObject.AddComponent<SortOrderedRenderAgent>();
              }
          }
      }
  }

  private static void GetRaycastGraphic(Canvas canvas, Camera eventCamera, Vector2 pointerPosition, List<Graphic> results, int depth)
  {
      var graphics = GraphicRegistry.GetGraphicsForCanvas(canvas);
      for (var i = 0; i < graphics.Count; ++i)
      {
          var graphic = graphics[i];

          if (!RectTransformUtility.RectangleContainsScreenPoint(graphic.rectTransform, pointerPosition, eventCamera))
              continue;

          // Same tests a GraphicRaycaster applies: the rectangle must contain the point, then
          // Graphic.Raycast must accept it.
          if (graphic.Raycast(pointerPosition, eventCamera))
          {
              // Strictly greater, so graphics at or below the reference depth are left out.
              if(graphic.depth > depth)
                  results.Add(graphic);
          }
      }
  }
  #endregion

  /// <summary>
  /// Root must not be null.
  /// </summary>
  public static void SetRoot(GameObject Root)
	{
		_uiRoot = Root;
		if (_uiRoot.gameObject.GetComponent<SortOrderedRenderAgent>() == null)
		{
			_uiRoot.gameObject.AddComponent<SortOrderedRenderAgent>();
		}
	}

	private static void DoReorderAll()
	{
		// With no root, or a root without a Canvas, nothing is reordered; the flag is already
		// cleared, so nothing retries until ReorderAll is called again.
		if (_uiRoot == null)
		{
			return;
		}

		Canvas canvas = _uiRoot.GetComponent<Canvas>();
		if (canvas == null)
		{
			return;
		}

		_order = canvas.sortingOrder;
		_uiRoot.GetComponentsInChildren<SortOrderedRenderAgent>(false, _agentList);

		for (int i = 0; i < _agentList.Count; i++)
		{
			_agentList[i].Refresh(canvas.sortingLayerName);
		}

		_agentList.Clear();
	}
}
