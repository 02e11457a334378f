/*
 * Plain value type holding an integer x and y pair.
 */
namespace External
{
    public struct POINT
    {
        public int x;
        public int y;
    }
}
