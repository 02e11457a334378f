using System;
using System.ComponentModel;

namespace External
{
    /// <summary>
    /// Wraps a property for the property grid; its display name comes from the PropertyStrings
    /// resources, else it is the property's name.
    /// </summary>
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor basePropertyDescriptor;

        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor) : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override string DisplayName
        {
            get
            {
                string name = PropertyStrings.ResourceManager.GetString(basePropertyDescriptor.Name);
                return name == null ? basePropertyDescriptor.Name : name;
            }
        }

        public override Type ComponentType { get { return basePropertyDescriptor.ComponentType; } }

        public override bool IsReadOnly { get { return basePropertyDescriptor.IsReadOnly; } }

        public override Type PropertyType { get { return basePropertyDescriptor.PropertyType; } }

        public override bool CanResetValue(object component) { return basePropertyDescriptor.CanResetValue(component); }

        public override object GetValue(object component) { return basePropertyDescriptor.GetValue(component); }

        public override void ResetValue(object component) { basePropertyDescriptor.ResetValue(component); }

        public override void SetValue(object component, object value) { basePropertyDescriptor.SetValue(component, value); }

        public override bool ShouldSerializeValue(object component) { return basePropertyDescriptor.ShouldSerializeValue(component); }
    }
}
