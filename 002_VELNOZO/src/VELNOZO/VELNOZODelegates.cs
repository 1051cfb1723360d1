namespace VELNOZO
{
    /// <summary>A base item touched: its id, index, guid and attached string.</summary>
    public delegate void OnPointer_VELNOZOBaseItem_Delegate(int id, int index, long guid, string attach);

    /// <summary>A base item bound to the data at index (UIScrollViewBase).</summary>
    public delegate void OnVELNOZOBaseItem_Bind_Delegate(int index, VELNOZOBaseItem item);

    /// <summary>A base item bound to the data at index (UIScrollViewSlow).</summary>
    public delegate void On_VELNOZOBaseItem_Bind_Delegate(int index, VELNOZOBaseItem item);

    public delegate void OnComboMainItemClickDelegate(VELNOZOComboMainItem item);

    public delegate void OnComboSubItemClickDelegate(VELNOZOComboSubItem item);

    /// <summary>A scroll view grid touched: click count (or drag phase) and grid index.</summary>
    public delegate void OnScrollItemTouch_Delegate(int clickCount, int index);

    /// <summary>A scroll view grid created late, at index.</summary>
    public delegate void OnScrollCreateGrid_Delegate(int index, VELNOZOWidgetBase grid);

    /// <summary>A slot pressed, released or clicked.</summary>
    public delegate void OnPointerEventDelegate(int clickCount, int itemId, VELNOZOSlotItemBase item);

    public delegate void OnPointerVELNOZOItemBaseDelegate(int itemId);

    public delegate void OnPointerVELNOZOItemBaseDelegateEx(int itemId, VELNOZOItemBase item, int clickCount);

    /// <summary>A bag slot touched at world position (x, y).</summary>
    public delegate void OnSlotEventDelegate(float x, float y, int clickCount, int itemId, long series, int index, VELNOZOSlotItemBase item);

    /// <summary>An item grid's item touched at world position (x, y).</summary>
    public delegate void OnVELNOZOItemBaseEventDelegate(float x, float y, int clickCount, int itemId, long series, int index, VELNOZOItemBase item);
}
