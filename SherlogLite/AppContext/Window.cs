namespace SherlogLite.AppContext
{
    public class Window
    {
        /// <summary>
        /// The window outlines, in the order of Document.WindowType: round, oval, vertical and
        /// horizontal.
        /// </summary>
        public enum Types
        {
            SiderOnGlass_Up,
            SiderOnGlass_Down,
            TopPiecePiece_Left,
            TopPiecePiece_Right
        }
    }
}
