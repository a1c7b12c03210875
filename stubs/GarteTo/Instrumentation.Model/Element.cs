// Stand-in for the product library's element model: elements whose Calculable properties can be
// bound to expressions.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using GarteTo.Framework.Expressions;

namespace GarteTo.Instrumentation.Model
{
    /// <summary>
    /// Marks a property that an expression binding may compute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CalculableAttribute : Attribute
    {
        public static readonly CalculableAttribute Yes = new CalculableAttribute(true);

        private readonly bool calculable;

        public CalculableAttribute(bool calculable)
        {
            this.calculable = calculable;
        }

        public bool Calculable
        {
            get { return calculable; }
        }

        public override bool IsDefaultAttribute()
        {
            return !calculable;
        }
    }

    /// <summary>
    /// Computes the element's property PropertyName from Expression.
    /// </summary>
    public class ExpressionBinding
    {
        public string PropertyName { get; set; }
        public string Expression { get; set; }
    }

    public class ExpressionBindingCollection : Collection<ExpressionBinding>
    {
        public new ExpressionBinding Add(ExpressionBinding binding)
        {
            base.Add(binding);
            return binding;
        }
    }

    public class Element
    {
        private readonly ExpressionBindingCollection expressions = new ExpressionBindingCollection();

        public string Name { get; set; }

        [Browsable(false)]
        public ExpressionBindingCollection Expressions
        {
            get { return expressions; }
        }

        /// <summary>
        /// Sets each bound property to its expression's value, evaluated against the element.
        /// </summary>
        public void CalculateExpressions()
        {
            foreach (ExpressionBinding binding in expressions)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this)[binding.PropertyName];
                if (property == null)
                    throw new CalculateException("No property " + binding.PropertyName + " on " + GetType().Name);
                object value = ExpressionEvaluator.Evaluate(binding.Expression, this);
                property.SetValue(this, property.PropertyType == typeof(string)
                    ? Convert.ToString(value) : Convert.ChangeType(value, property.PropertyType));
            }
        }
    }
}
