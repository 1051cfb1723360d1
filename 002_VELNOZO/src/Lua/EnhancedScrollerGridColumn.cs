/*
 * A grid row holding several cell views. On Init, it gives each cell the parent list and a flat
 * data index; for example, row 2 with 5 columns numbers its cells 10 to 14.
 */
namespace Lua
{
    public class EnhancedScrollerGridColumn : EnhancedScrollerCellViewLua
    {
        public EnhancedScrollerCellViewLua[] Cells;

        public void Init(EnhancedScrollerLua parent, int dataIndex, int columns)
        {
            mParent = parent;
            for (int i = 0; i < Cells.Length; ++i)
            {
                Cells[i].mParent = mParent;
                Cells[i].dataIndex = dataIndex * columns + i;
            }
        }
    }
}
