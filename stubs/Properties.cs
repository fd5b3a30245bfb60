// A stand-in for the host program: the bindable properties that the model keeps its state in.
using System;

namespace MediaPortal.Core.General
{
    public abstract class AbstractProperty
    {
        private object _value;

        public object GetValue() { return _value; }

        public void SetValue(object value) { _value = value; }
    }

    public class WProperty : AbstractProperty
    {
        // Made with a type alone, a value type starts at that type's default.
        public WProperty(Type type) : this(type, type.IsValueType ? Activator.CreateInstance(type) : null) { }

        public WProperty(Type type, object defaultValue) { SetValue(defaultValue); }
    }
}
