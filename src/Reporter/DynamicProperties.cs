/*
 * Presents a runtime list of name and value entries as the properties of one object, to anything
 * that reads components through ICustomTypeDescriptor, such as a property grid. Register and Reset
 * change the list. Each GetProperties call wraps the entries held at that moment in new
 * string-typed descriptors, whose category attribute groups them. Every descriptor reads its value
 * from the entry it wraps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace NetSpot.ReporterTools
{
	/// <summary>
	/// A property grid object whose rows are the registered properties, grouped by category.
	/// </summary>
	public class DynamicProperties : ICustomTypeDescriptor, IEnumerable<DynamicProperty>
	{
		/// <summary>
		/// Entries keep their registration order, which is also the order of the descriptors. An
		/// entry registered twice yields two descriptors.
		/// </summary>
		private readonly List<DynamicProperty> m_Properties = new List<DynamicProperty>();

		public void Reset()
		{
			m_Properties.Clear();
		}

		public void Register(DynamicProperty property)
		{
			m_Properties.Add(property);
		}

		public IEnumerator<DynamicProperty> GetEnumerator()
		{
			return m_Properties.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// The attribute filter is ignored: every registered entry is returned, whatever
			// attributes are asked for.
			return new PropertyDescriptorCollection(m_Properties.Select(o => new Descriptor(o)).ToArray());
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		/// <summary>
		/// The descriptors ignore the component passed to them, so this object is the owner of
		/// every row.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
		public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
		public string GetClassName() { return null; }
		public string GetComponentName() { return null; }
		public TypeConverter GetConverter() { return null; }
		public EventDescriptor GetDefaultEvent() { return null; }
		public PropertyDescriptor GetDefaultProperty() { return null; }
		public object GetEditor(Type editorBaseType) { return null; }
		public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }

		private class Descriptor : PropertyDescriptor
		{
			private readonly DynamicProperty m_Property;

			/// <summary>
			/// The category attribute is what lets a grid group the rows by the entry's Category.
			/// </summary>
			public Descriptor(DynamicProperty property)
				: base(property.Name, new Attribute[] { new CategoryAttribute(property.Category) })
			{
				m_Property = property;
			}

			public override Type ComponentType { get { return typeof(DynamicProperties); } }
			public override bool IsReadOnly { get { return m_Property.IsReadOnly; } }
			public override Type PropertyType { get { return typeof(string); } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return m_Property.Value; }
			public override void ResetValue(object component) { }
			/// <summary>
			/// Every write throws NotSupportedException, whatever the wrapped entry's IsReadOnly
			/// says.
			/// </summary>
			public override void SetValue(object component, object value) { throw new NotSupportedException(); }
			public override bool ShouldSerializeValue(object component) { return false; }
		}
	}
}
