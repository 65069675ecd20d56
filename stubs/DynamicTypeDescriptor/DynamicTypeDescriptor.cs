// STAND-IN: not the DynamicTypeDescriptor library; a small type description provider with the
// members this project calls: it orders an object's properties by [Id] and switches single
// properties read-only or hidden at run time.
using System;
using System.ComponentModel;
using System.Linq;

namespace DynamicTypeDescriptor
{
    public enum CustomSortOrder { None, AscendingById, DescendingById }  // None: declaration order

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IdAttribute : Attribute
    {
        public IdAttribute(int propertyId, int categoryId) { PropertyId = propertyId; CategoryId = categoryId; }
        public int PropertyId { get; private set; }
        public int CategoryId { get; private set; }
    }

    public static class ProviderInstaller
    {
        // From now on TypeDescriptor describes the instance with the returned descriptor.
        public static DynamicCustomTypeDescriptor Install(object instance)
        {
            var provider = new Provider(TypeDescriptor.GetProvider(instance), instance);
            TypeDescriptor.AddProvider(provider, instance);
            return provider.Descriptor;
        }

        sealed class Provider : TypeDescriptionProvider
        {
            readonly object instance;
            public readonly DynamicCustomTypeDescriptor Descriptor;

            public Provider(TypeDescriptionProvider parent, object instance) : base(parent)
            {
                this.instance = instance;
                Descriptor = new DynamicCustomTypeDescriptor(parent.GetTypeDescriptor(instance));
            }
            public override ICustomTypeDescriptor GetTypeDescriptor(Type type, object obj)
            { return obj == instance ? Descriptor : base.GetTypeDescriptor(type, obj); }
        }
    }

    public class DynamicCustomTypeDescriptor : CustomTypeDescriptor
    {
        readonly CustomPropertyDescriptor[] properties;

        public DynamicCustomTypeDescriptor(ICustomTypeDescriptor parent) : base(parent)
        {
            properties = base.GetProperties().Cast<PropertyDescriptor>().Select(p => new CustomPropertyDescriptor(p)).ToArray();
        }

        public CustomSortOrder PropertySortOrder { get; set; }
        public CustomSortOrder CategorySortOrder { get; set; }

        public CustomPropertyDescriptor GetProperty(string name) { return properties.FirstOrDefault(p => p.Name == name); }

        public override PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        // The properties matching the filter, by category id, then property id (OrderBy is stable).
        public override PropertyDescriptorCollection GetProperties(Attribute[] filter)
        {
            return new PropertyDescriptorCollection(properties
                .Where(p => filter == null || filter.All(f => Match(f, p.Attributes[f.GetType()])))
                .OrderBy(p => Key(PropertySortOrder, p.Id.PropertyId))
                .OrderBy(p => Key(CategorySortOrder, p.Id.CategoryId)).ToArray<PropertyDescriptor>(), true);
        }

        static bool Match(Attribute filter, Attribute a) { return a == null ? filter.IsDefaultAttribute() : filter.Match(a); }

        static int Key(CustomSortOrder order, int id)
        { return order == CustomSortOrder.AscendingById ? id : order == CustomSortOrder.DescendingById ? -id : 0; }
    }

    // Reads and writes the value through the wrapped descriptor.
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        readonly PropertyDescriptor inner;

        public CustomPropertyDescriptor(PropertyDescriptor inner) : base(inner)
        {
            this.inner = inner;
            Id = (IdAttribute)inner.Attributes[typeof(IdAttribute)] ?? new IdAttribute(0, 0);
        }

        public IdAttribute Id { get; private set; }

        public void SetIsReadOnly(bool value) { Replace(value ? ReadOnlyAttribute.Yes : ReadOnlyAttribute.No); }
        public void SetIsBrowsable(bool value) { Replace(value ? BrowsableAttribute.Yes : BrowsableAttribute.No); }

        void Replace(Attribute a) { AttributeArray = AttributeArray.Where(x => x.GetType() != a.GetType()).Concat(new[] { a }).ToArray(); }

        public override bool IsReadOnly { get { return inner.IsReadOnly || ReadOnlyAttribute.Yes.Equals(Attributes[typeof(ReadOnlyAttribute)]); } }
        public override bool IsBrowsable { get { return !BrowsableAttribute.No.Equals(Attributes[typeof(BrowsableAttribute)]); } }
        public override Type ComponentType { get { return inner.ComponentType; } }
        public override Type PropertyType { get { return inner.PropertyType; } }
        public override bool CanResetValue(object c) { return inner.CanResetValue(c); }
        public override object GetValue(object c) { return inner.GetValue(c); }
        public override void ResetValue(object c) { inner.ResetValue(c); }
        public override void SetValue(object c, object value) { inner.SetValue(c, value); }
        public override bool ShouldSerializeValue(object c) { return inner.ShouldSerializeValue(c); }
    }
}
