/*
 * Declares a cloneable, list-like priority queue contract with push, pop, peek and
 * integer-argument update.
 */
using System;
using System.Collections.Generic;

namespace External
{
    public interface IPriorityQueue : ICloneable, System.Collections.IList, System.Collections.ICollection
    {
        int Push(object item);
        object Pop();
        object Peek();
        void Update(int i);
    }
}
