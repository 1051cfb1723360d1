/*
 * A horizontal slider drawn with a filled image and a handle. Pointer down or drag maps the
 * cursor's x inside the fill image's rect to a ratio. SetRatio maps that ratio into the min to max
 * range, and SetValue clamps the value, rounds it when wholeNumbers is set, redraws, and reports
 * it to the callback. Init must run before use, because the range and the callback are set only
 * there. The fill rect is read once in Awake, so later size changes of the fill image are not
 * picked up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;


//自定义滑动条
public class VELNOZOSlider : MonoBehaviour, IDragHandler, IPointerDownHandler
{
    public Image fillImage;

    public Image handleImage;

    public bool wholeNumbers;

    private float m_MinValue;

    private float m_MaxValue;

    private float m_CurrentValue;

    private float m_TotalValue;

    private Rect m_FillRect;

    private UnityAction<float> m_DragCallback;

    void Awake()
    {
        m_FillRect = fillImage.transform.GetComponent<RectTransform>().rect;
    }

    public void Init(float value,float min, float max,UnityAction<float> callback)
    {
        m_MinValue = min;
        m_MaxValue = max;
        // A range of zero or less is replaced by 1 so the divisions below stay finite; for example
        // min 5 and max 5 give a ratio of 0 for every value.
        m_TotalValue = m_MaxValue - m_MinValue;
        if (m_TotalValue <= 0)
            m_TotalValue = 1;

        m_DragCallback = callback;

        SetCurrentValue(Mathf.Clamp(value,min,max));
    }

    public void SetRatio(float fv)
    {
        float value = m_MinValue + m_TotalValue*fv;
        SetValue(value);
    }

    public void SetCurrentValue(float value)
    {
        SetValue(value);
    }

    private void  SetValue(float value)
    {
        value = Mathf.Clamp(value, m_MinValue, m_MaxValue);
        // Rounding happens after clamping; for example min 0, max 10 and value 3.6 give 4 and
        // ratio 0.4. The callback fires on every set, including the one made by Init.
        m_CurrentValue = wholeNumbers ? Mathf.Round(value) : value;
        float fv = (m_CurrentValue - m_MinValue)/m_TotalValue;
        UpdateVisuals(fv);
        if (m_DragCallback != null)
        {
            m_DragCallback(m_CurrentValue);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        UpdateDrag(eventData);
    }

    //点击
    public void OnPointerDown(PointerEventData eventData)
    {
        UpdateDrag(eventData);
    }

    private void UpdateDrag(PointerEventData eventData)
    {
        Camera cam = eventData.pressEventCamera;
        Vector2 localCursor;
        // The cursor is converted into this object's local space and then compared with the fill
        // image's rect bounds.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, eventData.position, cam, out localCursor);
        float x = localCursor.x;
        x = Mathf.Clamp(x, m_FillRect.xMin, m_FillRect.xMax);
        // For example, a fill rect from -100 to 100 and a cursor x of 50 give ratio 0.75.
        float fv = (x - m_FillRect.xMin) / m_FillRect.width;
        SetRatio(fv);
    }

    private void UpdateVisuals(float fv)
    {
        float x = m_FillRect.xMin + m_FillRect.width * fv;
        // The handle's local x is placed in the fill rect's coordinates, and its current y is
        // kept.
        handleImage.transform.localPosition = new Vector3(x, handleImage.transform.localPosition.y, 0);
        fillImage.fillAmount = fv;
    }
}
