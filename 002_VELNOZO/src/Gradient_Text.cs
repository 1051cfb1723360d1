/*
 * Colors a UI graphic's vertices from a list of color stops laid along a direction set by angle in
 * degrees. ModifyMesh finds the vertices' bounding box, center and half-diagonal r. It projects
 * each vertex's offset from the center onto that direction and turns the result into a percentage
 * around 0.5. GetColorByPercentage then interpolates between the stops on either side. The lookup
 * relies on posColorList being in ascending order of positionRange, which SortPosColorList applies
 * once when isSortPosColorList is ticked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 梯度改变UI颜色
/// </summary>
public class Gradient_Text : BaseMeshEffect
{
    [System.Serializable]
    public struct PosColor
    {
        public Color32 color;
        [Range(0, 1)]
        public float positionRange;
    }

    public List<PosColor> posColorList = new List<PosColor>();  //根据位置分配的颜色
    [Tooltip("对颜色列表进行按比例排序")] public bool isSortPosColorList = false;

    /// <summary>
    /// At 0 the stops run left to right; at 90 they run bottom to top.
    /// </summary>
    [Range(-180, 180)]
    public int angle = 0;

    /// <summary>
    /// Scratch values that ModifyMesh refills on each call.
    /// </summary>
    int   vertexCount;
    float y_Top;
    float y_Bottom;
    float x_Left;
    float x_Right;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || posColorList.Count <= 0)
            return;
        if (isSortPosColorList)
        {
            //对比例进行排序，按从小到大
            SortPosColorList(posColorList);
            // The flag is cleared after sorting, so the sort runs once per request rather than on
            // every rebuild.
            isSortPosColorList = false;
        }

        vertexCount = vh.currentVertCount;
        if (vertexCount <= 0)
            return;

        List<UIVertex> vertexList = new List<UIVertex>();
        for (int i = 0; i < vertexCount; i++)
        {
            UIVertex v = new UIVertex();
            vh.PopulateUIVertex(ref v, i);
            vertexList.Add(v);
        }

        y_Top = vertexList[0].position.y;
        y_Bottom = y_Top;
        x_Left = vertexList[0].position.x;
        x_Right = x_Left;
        Vector3 dmpop = new Vector3(x_Left, y_Top, 0);

        for (int i = 0; i < vertexCount; i++)
        {
            dmpop = vertexList[i].position;
            if (y_Top < dmpop.y)
                y_Top = dmpop.y;

            if (y_Bottom > dmpop.y)
                y_Bottom = dmpop.y;

            if (x_Right < dmpop.x)
                x_Right = dmpop.x;

            if (x_Left > dmpop.x)
                x_Left = dmpop.x;
        }

        float height = y_Top - y_Bottom;
        float width = x_Right - x_Left;

        // Dividing by 2r, the full diagonal, keeps percentage within 0–1, and only a corner lying
        // along the direction reaches an end. In a 100 by 100 box at angle 0, r is about 70.7 and
        // the side edges get about 0.15 and 0.85.
        float r = (float)System.Math.Sqrt(height / 2 * (height / 2) + width / 2 * (width / 2));   //半径

        float center_Y = y_Bottom + height / 2;
        float center_X = x_Left + width / 2;
        for (int i = 0; i < vertexCount; i++)
        {
            UIVertex v = vertexList[i];
            float x = v.position.x;
            float y = v.position.y;
            float percentage = 0;
            float theAngle = 0; //当前渐变方向与当前点与中心点的角度
            float distance = Vector2.Distance(new Vector2(x, y), new Vector2(center_X, center_Y)); //该点距离中心点的距离
            // Each quadrant branch takes the point's angle from Atan of a positive ratio and
            // adjusts the signs. Every branch works out to 0.5 plus the distance times the cosine
            // between the point's direction and the gradient direction, divided by 2r.
            if (x >= center_X && y >= center_Y)
            {
                theAngle = (float)System.Math.Atan((y - center_Y) / (x - center_X));
                percentage = 0.5f + (float)System.Math.Cos(-theAngle + angle * System.Math.PI / 180) * distance / (r * 2);
            }
            else if (x < center_X && y > center_Y)
            {
                theAngle = (float)System.Math.Atan((y - center_Y) / (-x + center_X));
                percentage = 0.5f - (float)System.Math.Cos(theAngle + angle * System.Math.PI / 180) * distance / (r * 2);
            }
            else if (x <= center_X && y <= center_Y)
            {
                theAngle = (float)System.Math.Atan((-y + center_Y) / (-x + center_X));
                percentage = 0.5f - (float)System.Math.Cos(-theAngle + angle * System.Math.PI / 180) * distance / (r * 2);
            }
            else
            {
                theAngle = (float)System.Math.Atan((-y + center_Y) / (x - center_X));
                percentage = 0.5f + (float)System.Math.Cos(theAngle + angle * System.Math.PI / 180) * distance / (r * 2);
            }

            v.color = GetColorByPercentage(percentage, v.color);

            vh.SetUIVertex(v, i);
        }
    }


    Color32 GetColorByPercentage(float percentage, Color32 defaultColor = new Color32())
    {
        percentage = Mathf.Clamp01(percentage);
        int indexMax = -1;
        int indexMin = posColorList.Count;

        if (indexMin <= 0)
            return defaultColor;

        // Finds the last stop below percentage and the first stop above it; a stop exactly equal
        // to it counts as neither. Outside the stops' range one side is missing, and the nearest
        // stop's color is used alone.
        for (int i = 0; i < posColorList.Count; i++)        //找出范围区间
        {
            if (posColorList[i].positionRange < percentage)
            {
                if (indexMax < i)
                    indexMax = i;
            }
            else
            {
                if (posColorList[i].positionRange > percentage)
                {
                    if (indexMin > i)
                        indexMin = i;
                }
            }
        }

        if (indexMax < 0)
            indexMax = indexMin;

        if (indexMin >= posColorList.Count)
            indexMin = indexMax;

        // Reached only when every stop equals percentage, which leaves both indices at Count.
        if (indexMax >= posColorList.Count)
            return posColorList[0].color;

        if (indexMax == indexMin)
            return posColorList[indexMax].color;

        // Stops (red, 0) and (blue, 1) with percentage 0.25 give a color a quarter of the way from
        // red to blue.
        return Color.Lerp(posColorList[indexMax].color, posColorList[indexMin].color, (percentage - posColorList[indexMax].positionRange) / (posColorList[indexMin].positionRange - posColorList[indexMax].positionRange));
    }

    void SortPosColorList(List<PosColor> posColorList)
    {
        PosColor p = new PosColor();
        // Bubble sort in ascending order of positionRange, swapping entries in place in the
        // component's own list.
        for (int i = 0; i < posColorList.Count - 1; i++)
        {
            for (int n = 0; n < posColorList.Count - 1 - i; n++)
            {
                if (posColorList[n].positionRange > posColorList[n + 1].positionRange)
                {
                    p = posColorList[n];
                    posColorList[n] = posColorList[n + 1];
                    posColorList[n + 1] = p;
                }
            }
        }
    }
}
