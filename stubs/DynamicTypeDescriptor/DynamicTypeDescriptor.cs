namespace DynamicTypeDescriptor { }
