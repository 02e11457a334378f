/*
 * Plain value type holding integer left, top, right and bottom values.
 */
namespace External
{
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
