namespace CombineUtils
{
    /// <summary>
    /// Shelf next-fit packing of rectangles into a bin: rectangles go left to right on the current
    /// shelf; one that does not fit the rest of its width opens a new shelf on top of the tallest
    /// rectangle of the current one. Earlier shelves are never revisited. Insert fails (false) when
    /// the rectangle fits no new shelf either.
    /// </summary>
    public class ShelfNextFitBinPack
    {
        private int m_BinWidth;
        private int m_BinHeight;
        private int m_ShelfY;
        private int m_ShelfHeight;
        private int m_ShelfUsedWidth;

        public void Init(int width, int height)
        {
            m_BinWidth = width;
            m_BinHeight = height;
            m_ShelfY = 0;
            m_ShelfHeight = 0;
            m_ShelfUsedWidth = 0;
        }

        public bool Insert(int width, int height, out Node node)
        {
            node = new Node();
            if (width > m_BinWidth)
            {
                return false;
            }
            if (m_ShelfUsedWidth + width > m_BinWidth)
            {
                m_ShelfY += m_ShelfHeight;
                m_ShelfHeight = 0;
                m_ShelfUsedWidth = 0;
            }
            if (m_ShelfY + height > m_BinHeight)
            {
                return false;
            }
            node.x = m_ShelfUsedWidth;
            node.y = m_ShelfY;
            m_ShelfUsedWidth += width;
            if (height > m_ShelfHeight)
            {
                m_ShelfHeight = height;
            }
            return true;
        }
    }
}
