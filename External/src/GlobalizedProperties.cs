/*
 * Supplies the property list that TypeDescriptor-based consumers, such as a property grid, see for
 * this object. Every ICustomTypeDescriptor member except the two GetProperties overloads forwards
 * to TypeDescriptor with noCustomTypeDesc set to true. That asks for the default reflection-based
 * answer and avoids calling back into this class. The property overloads wrap each descriptor in a
 * GlobalizedPropertyDescriptor and cache the resulting collection on first use.
 */
namespace External
{
    using System;
    using System.ComponentModel;

    public class GlobalizedProperties : ICustomTypeDescriptor
    {
        /// <summary>
        /// Filled by whichever GetProperties overload runs first and returned by both from then on,
        /// so the attribute filter of a later call has no effect.
        /// </summary>
        private PropertyDescriptorCollection globalizedProps;

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            if (this.globalizedProps == null)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, attributes, true);
                this.globalizedProps = new PropertyDescriptorCollection(null);
                PropertyDescriptor[] descriptors = new PropertyDescriptor[props.Count];
                // Each descriptor goes into the slot given by its PropertyPriority minus one, so
                // priority 1 comes first. For ImageDataObject, Name (1), Format (2), Size (3) and
                // Quality (4) come out in that order. A property without the attribute leaves attr
                // null, and a priority out of range overruns the array; both throw and the empty
                // catch skips that property.
                foreach (PropertyDescriptor pd in props)
                {
                    try
                    {
                        PropertyPriorityAttribute attr = (PropertyPriorityAttribute) pd.Attributes[typeof(PropertyPriorityAttribute)];
                        descriptors[attr.Priority - 1] = pd;
                    }
                    catch (Exception)
                    {
                    }
                }
                foreach (PropertyDescriptor pd in descriptors)
                {
                    this.globalizedProps.Add(new GlobalizedPropertyDescriptor(pd));
                }
            }
            return this.globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            if (this.globalizedProps == null)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);
                this.globalizedProps = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor pd in props)
                {
                    this.globalizedProps.Add(new GlobalizedPropertyDescriptor(pd));
                }
            }
            return this.globalizedProps;
        }

        /// <summary>
        /// Property values are read from and written to this object itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
    }
}
