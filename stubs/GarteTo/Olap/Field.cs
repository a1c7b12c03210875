// Stand-in for the product library's OLAP fields: a field computes its member or fact value from
// each source row through its expression; facts are aggregated per cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GarteTo.Framework.Expressions;

namespace GarteTo.Olap
{
    public interface IAggregateFunction
    {
        void AddValue(double value);
        double GetResult();
        bool ValidResult { get; }
    }

    /// <summary>
    /// Makes the aggregate function of a fact, one for each cell.
    /// </summary>
    public abstract class AggregateFunctionFactory
    {
        public virtual bool CanGetPercent
        {
            get { return false; }
        }

        public abstract IAggregateFunction CreateFuntion();

        public abstract string GetName();
    }

    internal class SumFunctionFactory : AggregateFunctionFactory
    {
        public override bool CanGetPercent
        {
            get { return true; }
        }

        public override IAggregateFunction CreateFuntion()
        {
            return new SumFunction();
        }

        public override string GetName()
        {
            return "Sum";
        }

        private class SumFunction : IAggregateFunction
        {
            private double sum;
            private bool valid;

            public void AddValue(double value)
            {
                sum += value;
                valid = true;
            }

            public double GetResult()
            {
                return sum;
            }

            public bool ValidResult
            {
                get { return valid; }
            }
        }
    }

    /// <summary>
    /// Puts members into named groups: a value added to a group is shown as that group.
    /// </summary>
    public class FieldGroups
    {
        private readonly Dictionary<string, string> groups = new Dictionary<string, string>();

        public void Add(string value, string group)
        {
            groups[value] = group;
        }

        internal object Map(object value)
        {
            string group;
            return value != null && groups.TryGetValue(Convert.ToString(value), out group) ? group : value;
        }
    }

    public class Field
    {
        private readonly FieldGroups groups = new FieldGroups();
        private AggregateFunctionFactory aggregate = new SumFunctionFactory();

        public string Caption { get; set; }
        public string Expression { get; set; }
        public string DisplayExpression { get; set; }

        /// <summary>
        /// A fact shown as its share of the grand total, in percent, where its aggregate can give
        /// one.
        /// </summary>
        public bool ShowAsPercent { get; set; }

        public AggregateFunctionFactory Aggregate
        {
            get { return aggregate; }
            set { aggregate = value ?? new SumFunctionFactory(); }
        }

        public FieldGroups Groups
        {
            get { return groups; }
        }

        internal object GetValue(object row)
        {
            return groups.Map(ExpressionEvaluator.Evaluate(Expression, row));
        }
    }

    public class FieldsCollection : Collection<Field>
    {
        public Field this[string caption]
        {
            get { return this.FirstOrDefault(f => f.Caption == caption); }
        }
    }

    /// <summary>
    /// A member of a dimension: a value of one field under the members of the fields before it.
    /// The root of each dimension stands for the grand total.
    /// </summary>
    public class FieldItem
    {
        private readonly List<FieldItem> items = new List<FieldItem>();

        internal FieldItem(Field field, object value, FieldItem parent)
        {
            Field = field;
            Value = value;
            Parent = parent;
        }

        public object Value { get; private set; }
        public Field Field { get; private set; }
        public FieldItem Parent { get; private set; }
        public bool Collapsed { get; set; }

        public IList<FieldItem> Items
        {
            get { return items; }
        }

        internal FieldItem GetItem(Field field, object value)
        {
            FieldItem item = items.FirstOrDefault(i => Equals(i.Value, value));
            if (item == null)
            {
                item = new FieldItem(field, value, this);
                items.Add(item);
            }
            return item;
        }

        /// <summary>
        /// Orders the members by value, and keeps the collapsed state of the members of an
        /// earlier calculation.
        /// </summary>
        internal void Sort(FieldItem previous)
        {
            if (previous != null)
                Collapsed = previous.Collapsed;
            items.Sort((a, b) => a.Value == null || b.Value == null || a.Value.GetType() != b.Value.GetType()
                ? string.CompareOrdinal(Convert.ToString(a.Value), Convert.ToString(b.Value))
                : Comparer.Default.Compare(a.Value, b.Value));
            foreach (FieldItem item in items)
                item.Sort(previous == null ? null : previous.items.FirstOrDefault(p => Equals(p.Value, item.Value)));
        }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }
}
