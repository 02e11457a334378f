using System;

namespace External
{
    /// <summary>
    /// The position (1..n) of a property in the property grid
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyPriorityAttribute : Attribute
    {
        private int priority;

        public PropertyPriorityAttribute(int priority)
        {
            this.priority = priority;
        }

        public int Priority
        {
            get { return priority; }
        }
    }
}
