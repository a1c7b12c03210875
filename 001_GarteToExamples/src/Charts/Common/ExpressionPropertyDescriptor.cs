/*
 * Presents a property of an Element as an editable string expression instead of the property's own
 * value. GetValue returns the expression bound to the property's name, or an empty string if there
 * is none. SetValue creates or updates that binding in the element's Expressions collection, while
 * a blank value or ResetValue removes it. Display name, category and description are copied from
 * the wrapped descriptor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using GarteTo.Instrumentation.Model;

namespace GarteTo.Examples.Charts.Common
{
	internal class ExpressionPropertyDescriptor : PropertyDescriptor
	{
		/// <summary>
		/// Supplies the metadata, and its Name is the key used to match bindings.
		/// </summary>
		private PropertyDescriptor underlyingProperty;

		public ExpressionPropertyDescriptor(PropertyDescriptor underlyingProperty)
			: base(underlyingProperty.Name, new Attribute[] { })
		{
			this.underlyingProperty = underlyingProperty;
		}

		public override string Name
		{
			get { return underlyingProperty.Name; }
		}

		public override bool IsBrowsable
		{
			get
			{
				return true;
			}
		}

		public override string DisplayName
		{
			get
			{
				return underlyingProperty.DisplayName;
			}
		}

		public override string Category
		{
			get
			{
				return underlyingProperty.Category;
			}
		}

		public override string Description
		{
			get
			{
				return underlyingProperty.Description;
			}
		}

		public override Type ComponentType
		{
			get { return typeof(Element); }
		}

		public override Type PropertyType
		{
			get { return typeof(string); }
		}

		public override bool IsReadOnly
		{
			get { return false; }
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override AttributeCollection Attributes
		{
			get
			{
				// Only the localizable description attribute is carried over, so editors for the
				// underlying property's type are not picked up.
				Attribute descriptionAttribute =
					underlyingProperty.Attributes[typeof(GarteTo.Framework.Localization.LocalizableDescriptionAttribute)];
				if (descriptionAttribute != null)
					return new AttributeCollection(new Attribute[] { descriptionAttribute });
				else
					return new AttributeCollection(new Attribute[] { });
			}
		}

		/// <summary>
		/// Returns the first binding whose PropertyName matches, or null. The component must be an
		/// Element, or the cast throws.
		/// </summary>
		private ExpressionBinding FindBinding(object component)
		{
			ExpressionBindingCollection bindings = ((Element)component).Expressions;
			foreach (ExpressionBinding binding in bindings)
				if (binding.PropertyName == this.Name)
					return binding;
			return null;
		}

		private ExpressionBinding GetBinding(object component)
		{
			ExpressionBinding binding = FindBinding(component);
			if (binding != null)
				return binding;

			ExpressionBindingCollection bindings = ((Element)component).Expressions;
			// A new binding is added before it is named, so it is already in the collection when
			// SetValue assigns its expression.
			binding = bindings.Add(new ExpressionBinding());
			binding.PropertyName = this.Name;
			return binding;
		}

		private void ClearDataBinding(object component)
		{
			ExpressionBinding binding = FindBinding(component);
			if (binding != null)
			{
				ExpressionBindingCollection bindings = ((Element)component).Expressions;
				bindings.Remove(binding);
			}
		}

		public override void ResetValue(object component)
		{
			ClearDataBinding(component);
		}

		public override object GetValue(object component)
		{
			ExpressionBinding binding = FindBinding(component);
			if (binding == null)
				return string.Empty;
			return binding.Expression;
		}

		public override void SetValue(object component, object value)
		{
			// The value must be a non-null string, because Trim is called on it.
			string expression = (string)value;

			// Whitespace-only input such as "  " counts as empty and removes the binding instead
			// of storing blanks.
			if (expression.Trim() == string.Empty)
			{
				ClearDataBinding(component);
			}
			else
			{
				GetBinding(component).Expression = expression;
			}

			// The change is raised in both branches, so listeners refresh after a removal as well
			// as after an update.
			this.OnValueChanged(this, new EventArgs());
		}

		public override bool ShouldSerializeValue(object component)
		{
			return true;
		}

		public override object GetEditor(Type editorBaseType)
		{
			return null;
		}
	}
}
