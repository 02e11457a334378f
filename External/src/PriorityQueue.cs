using System;
using System.Collections;

namespace External
{
    /// <summary>
    /// A queue that keeps its items in ascending order (IComparable); Pop takes the smallest.
    /// Items of equal priority leave in the order they were pushed.
    /// </summary>
    public class PriorityQueue : ArrayList, IPriorityQueue
    {
        public int Push(object item)
        {
            int i = Count;
            while (i > 0 && Comparer.Default.Compare(this[i - 1], item) > 0)
                i--;
            Insert(i, item);
            return i;
        }

        public object Pop()
        {
            object first = Peek();
            RemoveAt(0);
            return first;
        }

        public object Peek()
        {
            return Count > 0 ? this[0] : null;
        }

        /// <summary>
        /// Moves the item at index i to its place after its priority changed
        /// </summary>
        public void Update(int i)
        {
            object item = this[i];
            RemoveAt(i);
            Push(item);
        }
    }
}
