/*
 * Two door positions; Vertical is zero and Horizontal is one.
 */
namespace SherlogLite.Document
{
    public enum DoorPosition
    {
        Vertical,
        Horizontal
    }
}
