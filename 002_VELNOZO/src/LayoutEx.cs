/*
 * Inserts copies of a template cell into a GridLayoutGroup, keeps mCellList in child order, and
 * slides the grid between its original and an offset position. InitGrid records the starting point
 * of both positions, so it runs first.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LayoutEx : MonoBehaviour
{
    public GridLayoutGroup grid;
    public GameObject cell;

    List<GameObject> mCellList = new List<GameObject>();     //列表缓存

    Vector3 movePos;
    Vector3 orginPos;
    bool autoSet = true;
    
    /// <summary>
    /// Each added cell moves movePos by one cell plus spacing: left for UpperLeft, right for
    /// UpperRight, down otherwise. With cellSize.x 100 and spacing.x 10, three cells from UpperLeft
    /// put it 330 to the left.
    /// </summary>
    void SetPos()
    {
        if (!autoSet)
            return;

        if (grid.startCorner == GridLayoutGroup.Corner.UpperLeft)
        {
            movePos.x -= (grid.cellSize.x + grid.spacing.x);
        }
        else if (grid.startCorner == GridLayoutGroup.Corner.UpperRight)
        {
            movePos.x += (grid.cellSize.x + grid.spacing.x);
        }
        else
        {
            movePos.y -= (grid.cellSize.y + grid.spacing.y);
        }
    }

    public void DoAction(int idx)
    {
        AddItemByIndex(idx);
    }

    public GameObject AddItem()
    {
        int idx = mCellList.Count;
        return AddItemByIndex(idx);
    }

    public GameObject AddItemByIndex(int idx)
    {
        if (grid == null || cell == null)
            return null;

        // Any index at or past the end appends.
        int idxNew = idx >= mCellList.Count ? mCellList.Count : idx;

        GameObject newCell = GameObject.Instantiate(cell);
        newCell.transform.SetParent(grid.transform);
        mCellList.Insert(idxNew, newCell);
        newCell.transform.SetSiblingIndex(idxNew);
        newCell.gameObject.SetActive(true);
        // SetParent keeps the world transform, so local position and scale are reset afterwards.
        newCell.transform.localPosition = Vector3.zero;
        newCell.transform.localScale = Vector3.one;

        SetPos();

        return b;
    }

    public void ShowGrid(bool show)
    {
        if (show)
            DoTweenHelper.DOMove(grid.gameObject, movePos, orginPos);
        else
            DoTweenHelper.DOMove(grid.gameObject, orginPos, movePos);
    }

    public void InitGrid(GridLayoutGroup defGrid, GameObject defCell)
    {
        grid = defGrid;
        cell = defCell;

        orginPos = grid.transform.localPosition;
        movePos = orginPos;
    }

    public void SetMovePos(float x = 0, float y = 0)
    {
        // Turns off the per-cell shift for good. A 0 argument leaves that axis unchanged, so no
        // axis can be set to exactly 0 here.
        autoSet = false;
        movePos.x = x != 0 ? x : movePos.x;
        movePos.y = y != 0 ? y : movePos.y;
    }
}
