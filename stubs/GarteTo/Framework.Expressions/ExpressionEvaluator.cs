// Stand-in for the product library's expression engine: one small evaluator that chart bindings
// and OLAP layouts share.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace GarteTo.Framework.Expressions
{
    /// <summary>
    /// Raised when an expression cannot be read or evaluated.
    /// </summary>
    public class CalculateException : Exception
    {
        public CalculateException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A function that expressions may call by the name it is registered under.
    /// </summary>
    public interface IFunction
    {
        object Evaluate(string name, params object[] prms);
    }

    /// <summary>
    /// Evaluates an expression against one data item: field paths (Name, Works.HourSpent), numbers,
    /// "strings", + - * / with parentheses, and function calls such as getYear(Date).
    /// </summary>
    public static class ExpressionEvaluator
    {
        private static readonly Dictionary<string, Func<object[], object>> functions =
            new Dictionary<string, Func<object[], object>>(StringComparer.OrdinalIgnoreCase)
            {
                { "getYear", args => Convert.ToDateTime(args[0]).Year },
                { "getMonth", args => Convert.ToDateTime(args[0]).Month },
                { "getQuarter", args => (Convert.ToDateTime(args[0]).Month - 1) / 3 + 1 },
                { "SubString", args => SubString(Convert.ToString(args[0]), Convert.ToInt32(args[1]), Convert.ToInt32(args[2])) }
            };

        /// <summary>
        /// The part of text from start (counted from 0), at most length characters long.
        /// </summary>
        private static string SubString(string text, int start, int length)
        {
            return start >= text.Length ? "" : text.Substring(start, Math.Min(length, text.Length - start));
        }

        /// <summary>
        /// Makes the function callable by name in every expression.
        /// </summary>
        public static void RegisterFunction(string name, IFunction function)
        {
            functions[name] = args => function.Evaluate(name, args);
        }

        public static object Evaluate(string expression, object item)
        {
            Parser parser = new Parser(expression, item);
            object result = parser.ParseSum();
            parser.SkipSpaces();
            if (!parser.AtEnd)
                throw new CalculateException("Unexpected text in expression: " + expression);
            return result;
        }

        /// <summary>
        /// Reads a field of a DataRow or of a dictionary of fields, or a property of any other item
        /// (a DataRowView's columns are its properties). DBNull becomes null.
        /// </summary>
        public static object GetField(object item, string name)
        {
            if (item == null)
                return null;
            object value;
            DataRow row = item as DataRow;
            System.Collections.IDictionary fields = item as System.Collections.IDictionary;
            if (fields != null)
            {
                if (!fields.Contains(name))
                    throw new CalculateException("Unknown field: " + name);
                value = fields[name];
            }
            else if (row != null)
            {
                if (!row.Table.Columns.Contains(name))
                    throw new CalculateException("Unknown field: " + name);
                value = row[name];
            }
            else
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(name, true);
                if (property == null)
                    throw new CalculateException("Unknown field: " + name);
                value = property.GetValue(item);
            }
            return value is DBNull ? null : value;
        }

        private class Parser
        {
            private readonly string text;
            private readonly object item;
            private int position;

            public Parser(string text, object item)
            {
                this.text = text;
                this.item = item;
            }

            public bool AtEnd
            {
                get { return position >= text.Length; }
            }

            public void SkipSpaces()
            {
                while (!AtEnd && char.IsWhiteSpace(text[position]))
                    position++;
            }

            private bool Take(char c)
            {
                SkipSpaces();
                if (AtEnd || text[position] != c)
                    return false;
                position++;
                return true;
            }

            public object ParseSum()
            {
                object left = ParseProduct();
                while (true)
                {
                    if (Take('+'))
                    {
                        object right = ParseProduct();
                        left = left is string || right is string
                            ? (object)(Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture))
                            : Arithmetic(left, right, (a, b) => a + b);
                    }
                    else if (Take('-'))
                        left = Arithmetic(left, ParseProduct(), (a, b) => a - b);
                    else
                        return left;
                }
            }

            private object ParseProduct()
            {
                object left = ParseUnary();
                while (true)
                {
                    if (Take('*'))
                        left = Arithmetic(left, ParseUnary(), (a, b) => a * b);
                    else if (Take('/'))
                        left = Arithmetic(left, ParseUnary(), (a, b) => a / b);
                    else
                        return left;
                }
            }

            private static object Arithmetic(object left, object right, Func<double, double, double> operation)
            {
                if (left == null || right == null)
                    return null;
                return operation(Convert.ToDouble(left, CultureInfo.InvariantCulture), Convert.ToDouble(right, CultureInfo.InvariantCulture));
            }

            private object ParseUnary()
            {
                if (Take('-'))
                    return Arithmetic(0d, ParseUnary(), (a, b) => a - b);
                return ParsePrimary();
            }

            private object ParsePrimary()
            {
                SkipSpaces();
                if (AtEnd)
                    throw new CalculateException("Unexpected end of expression: " + text);
                char c = text[position];
                if (Take('('))
                {
                    object value = ParseSum();
                    if (!Take(')'))
                        throw new CalculateException("Missing ')' in expression: " + text);
                    return value;
                }
                if (c == '"' || c == '\'')
                {
                    int end = text.IndexOf(c, position + 1);
                    if (end < 0)
                        throw new CalculateException("Unclosed string in expression: " + text);
                    string value = text.Substring(position + 1, end - position - 1);
                    position = end + 1;
                    return value;
                }
                if (char.IsDigit(c) || c == '.')
                {
                    int start = position;
                    while (!AtEnd && (char.IsDigit(text[position]) || text[position] == '.'))
                        position++;
                    return double.Parse(text.Substring(start, position - start), CultureInfo.InvariantCulture);
                }
                if (char.IsLetter(c) || c == '_')
                    return ParseName();
                throw new CalculateException("Unexpected '" + c + "' in expression: " + text);
            }

            private string ReadIdentifier()
            {
                int start = position;
                while (!AtEnd && (char.IsLetterOrDigit(text[position]) || text[position] == '_'))
                    position++;
                return text.Substring(start, position - start);
            }

            /// <summary>
            /// A name followed by '(' is a function call; otherwise a dotted field path, read
            /// segment by segment from the item.
            /// </summary>
            private object ParseName()
            {
                string name = ReadIdentifier();
                if (Take('('))
                {
                    List<object> args = new List<object>();
                    if (!Take(')'))
                    {
                        do
                            args.Add(ParseSum());
                        while (Take(','));
                        if (!Take(')'))
                            throw new CalculateException("Missing ')' after arguments of " + name);
                    }
                    Func<object[], object> function;
                    if (!functions.TryGetValue(name, out function))
                        throw new CalculateException("Unknown function: " + name);
                    return function(args.ToArray());
                }
                object value = GetField(item, name);
                while (!AtEnd && text[position] == '.')
                {
                    position++;
                    value = GetField(value, ReadIdentifier());
                }
                return value;
            }
        }
    }
}
