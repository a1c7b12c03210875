// Stand-in for the product library's OLAP cube: reads its layout, groups the rows of its data
// source by the Y and X fields, aggregates the facts with totals, and lays the result out as a
// pivot table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GarteTo.Framework.Data;
using GarteTo.Framework.Expressions;
using GarteTo.Framework.Localization;

namespace GarteTo.Olap
{
    public partial class DataCube : Component
    {
        private readonly FieldsCollection xDimensions = new FieldsCollection();
        private readonly FieldsCollection yDimensions = new FieldsCollection();
        private readonly FieldsCollection facts = new FieldsCollection();
        private readonly FieldsCollection inactiveFields = new FieldsCollection();
        private FieldItem yRoot;
        private FieldItem xRoot;
        private Dictionary<Tuple<FieldItem, FieldItem>, IAggregateFunction[]> values;
        private Dictionary<Tuple<FieldItem, FieldItem>, List<object>> sourceRows;
        private object dataSource;

        public string Caption { get; set; }
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                ListSource.Watch(value);
            }
        }
        public string StringRegKey { get; set; }
        public StyleSheet StyleSheet { get; set; }
        public string Header { get; set; }
        public string Footer { get; set; }
        public string PageHeader { get; set; }
        public string PageFooter { get; set; }

        /// <summary>
        /// A caption row over the facts even when there is only one fact.
        /// </summary>
        public bool ShowSingleFact { get; set; }

        /// <summary>
        /// Nested collections of the source objects: each source row stands once for each of
        /// their items, under the collection's name.
        /// </summary>
        public string[] JointFields { get; set; }

        public FieldsCollection XDimensions
        {
            get { return xDimensions; }
        }

        public FieldsCollection YDimensions
        {
            get { return yDimensions; }
        }

        public FieldsCollection Facts
        {
            get { return facts; }
        }

        public FieldsCollection InactiveFields
        {
            get { return inactiveFields; }
        }

        /// <summary>
        /// Raised when the data or the layout has changed and the cube should be calculated
        /// again.
        /// </summary>
        public event EventHandler DataCubeChanged;

        public void RaiseDataCubeChanged()
        {
            if (DataCubeChanged != null)
                DataCubeChanged(this, EventArgs.Empty);
        }

        internal bool IsCalculated
        {
            get { return yRoot != null; }
        }

        /// <summary>
        /// Raised after each calculation.
        /// </summary>
        internal event EventHandler Calculated;

        /// <summary>
        /// Every member of one dimension, the root first.
        /// </summary>
        internal IEnumerable<FieldItem> GetMembers(bool x)
        {
            Stack<FieldItem> pending = new Stack<FieldItem>();
            pending.Push(x ? xRoot : yRoot);
            while (pending.Count > 0)
            {
                FieldItem item = pending.Pop();
                yield return item;
                foreach (FieldItem child in item.Items.Reverse())
                    pending.Push(child);
            }
        }

        /// <summary>
        /// A fact's value for a Y and an X member; null stands for the dimension's grand total.
        /// </summary>
        internal double? GetFactValue(FieldItem y, FieldItem x, int fact)
        {
            return GetValue(y ?? yRoot, x ?? xRoot, fact);
        }

        #region Layout

        /// <summary>
        /// The fields of each area, and optionally a style sheet, as XML. Elements are known by
        /// name, whatever their type says.
        /// </summary>
        public string Layout
        {
            get
            {
                Func<string, FieldsCollection, XElement> area = (name, fields) => new XElement(name,
                    new XAttribute("type", "GarteTo.Olap.FieldsCollection"),
                    fields.Select(f => new XElement("Item", new XAttribute("type", "GarteTo.Olap.Field"),
                        new XAttribute("Expression", f.Expression ?? ""), new XAttribute("DisplayExpression", f.DisplayExpression ?? ""),
                        new XAttribute("Caption", f.Caption ?? ""), f.ShowAsPercent ? new XAttribute("ShowAsPercent", true) : null)));
                return new XDocument(new XElement("root", new XAttribute("type", "GarteTo.Olap.DataCubeSettings"), new XAttribute("version", "2"),
                    new XElement("DataCubeLayout", new XAttribute("type", "GarteTo.Olap.DataCubeLayout"),
                        area("InactiveFields", inactiveFields), area("YDimensions", yDimensions),
                        area("XDimensions", xDimensions), area("Facts", facts)))).ToString();
            }
            set
            {
                foreach (FieldsCollection fields in new[] { inactiveFields, yDimensions, xDimensions, facts })
                    fields.Clear();
                if (string.IsNullOrEmpty(value))
                    return;
                XElement root = XDocument.Parse(value).Root;
                XElement layout = root.Element("DataCubeLayout");
                if (layout != null)
                {
                    ReadFields(layout, "InactiveFields", inactiveFields);
                    ReadFields(layout, "YDimensions", yDimensions);
                    ReadFields(layout, "XDimensions", xDimensions);
                    ReadFields(layout, "Facts", facts);
                }
                XElement styleSheet = root.Element("StyleSheet");
                if (styleSheet != null)
                    StyleSheet = ReadStyleSheet(styleSheet);
            }
        }

        private static void ReadFields(XElement layout, string name, FieldsCollection fields)
        {
            XElement area = layout.Element(name);
            if (area == null)
                return;
            foreach (XElement item in area.Elements("Item"))
            {
                fields.Add(new Field
                {
                    Expression = (string)item.Attribute("Expression"),
                    DisplayExpression = (string)item.Attribute("DisplayExpression"),
                    Caption = (string)item.Attribute("Caption"),
                    ShowAsPercent = (bool?)item.Attribute("ShowAsPercent") ?? false
                });
            }
        }

        private static StyleSheet ReadStyleSheet(XElement element)
        {
            StyleSheet sheet = new StyleSheet { Name = (string)element.Attribute("Name") };
            TypeConverter colors = TypeDescriptor.GetConverter(typeof(Color));
            TypeConverter fonts = TypeDescriptor.GetConverter(typeof(Font));
            foreach (XElement part in element.Elements())
            {
                System.Reflection.PropertyInfo property = typeof(StyleSheet).GetProperty(part.Name.LocalName);
                if (property == null)
                    continue;
                object value = Activator.CreateInstance(property.PropertyType);
                foreach (XAttribute attribute in part.Attributes().Where(a => a.Name != "type" && a.Name != "id"))
                {
                    System.Reflection.PropertyInfo setting = property.PropertyType.GetProperty(attribute.Name.LocalName);
                    if (setting == null)
                        continue;
                    TypeConverter converter = setting.PropertyType == typeof(Color) ? colors
                        : setting.PropertyType == typeof(Font) ? fonts : TypeDescriptor.GetConverter(setting.PropertyType);
                    setting.SetValue(value, converter.ConvertFromInvariantString(attribute.Value));
                }
                property.SetValue(sheet, value);
            }
            return sheet;
        }

        #endregion

        #region Calculation

        /// <summary>
        /// The rows of the data source, each as its fields by name, with the joint fields'
        /// collections spread out.
        /// </summary>
        private IEnumerable<KeyValuePair<object, IDictionary>> GetRows()
        {
            IEnumerable list = ListSource.GetItems(DataSource, null);
            if (list == null)
                yield break;
            foreach (object item in list)
            {
                Hashtable row = new Hashtable();
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(item))
                {
                    object value = property.GetValue(item);
                    row[property.Name] = value is DBNull ? null : value;
                }
                foreach (IDictionary joined in Join(row, 0))
                    yield return new KeyValuePair<object, IDictionary>(item, joined);
            }
        }

        private IEnumerable<IDictionary> Join(Hashtable row, int index)
        {
            IEnumerable nested = JointFields == null || index >= JointFields.Length ? null : row[JointFields[index]] as IEnumerable;
            if (nested == null || nested is string)
            {
                if (JointFields == null || index >= JointFields.Length)
                    yield return row;
                else
                    foreach (IDictionary joined in Join(row, index + 1))
                        yield return joined;
                yield break;
            }
            foreach (object element in nested)
            {
                Hashtable copy = new Hashtable(row);
                copy[JointFields[index]] = element;
                foreach (IDictionary joined in Join(copy, index + 1))
                    yield return joined;
            }
        }

        private static List<FieldItem> Path(FieldItem root, FieldsCollection fields, IDictionary row)
        {
            List<FieldItem> path = new List<FieldItem> { root };
            foreach (Field field in fields)
                path.Add(path[path.Count - 1].GetItem(field, field.GetValue(row)));
            return path;
        }

        /// <summary>
        /// Groups the source rows by the members of both dimensions and aggregates each fact for
        /// every member and total.
        /// </summary>
        internal void Calculate()
        {
            FieldItem newY = new FieldItem(null, null, null);
            FieldItem newX = new FieldItem(null, null, null);
            values = new Dictionary<Tuple<FieldItem, FieldItem>, IAggregateFunction[]>();
            sourceRows = new Dictionary<Tuple<FieldItem, FieldItem>, List<object>>();
            foreach (KeyValuePair<object, IDictionary> row in GetRows())
            {
                List<FieldItem> yPath = Path(newY, yDimensions, row.Value);
                List<FieldItem> xPath = Path(newX, xDimensions, row.Value);
                object[] factValues = facts.Select(f => f.GetValue(row.Value)).ToArray();
                foreach (FieldItem y in yPath)
                {
                    foreach (FieldItem x in xPath)
                    {
                        Tuple<FieldItem, FieldItem> key = Tuple.Create(y, x);
                        IAggregateFunction[] functions;
                        if (!values.TryGetValue(key, out functions))
                        {
                            values[key] = functions = facts.Select(f => f.Aggregate.CreateFuntion()).ToArray();
                            sourceRows[key] = new List<object>();
                        }
                        for (int i = 0; i < functions.Length; i++)
                            if (factValues[i] != null)
                                functions[i].AddValue(Convert.ToDouble(factValues[i], CultureInfo.InvariantCulture));
                        if (!sourceRows[key].Contains(row.Key))
                            sourceRows[key].Add(row.Key);
                    }
                }
            }
            newY.Sort(yRoot);
            newX.Sort(xRoot);
            yRoot = newY;
            xRoot = newX;
            if (Calculated != null)
                Calculated(this, EventArgs.Empty);
        }

        private double? GetRawValue(FieldItem y, FieldItem x, int fact)
        {
            IAggregateFunction[] functions;
            if (values == null || !values.TryGetValue(Tuple.Create(y, x), out functions) || !functions[fact].ValidResult)
                return null;
            return functions[fact].GetResult();
        }

        /// <summary>
        /// A percent fact is its share of the fact's grand total.
        /// </summary>
        private double? GetValue(FieldItem y, FieldItem x, int fact)
        {
            double? value = GetRawValue(y, x, fact);
            if (!value.HasValue || !facts[fact].ShowAsPercent || !facts[fact].Aggregate.CanGetPercent)
                return value;
            double? total = GetRawValue(yRoot, xRoot, fact);
            return total.HasValue && total.Value != 0 ? value / total * 100 : null;
        }

        /// <summary>
        /// A fact cell's aggregated value, or a member's value; null for captions and totals.
        /// </summary>
        public object GetValueByCell(CellInfo cell)
        {
            switch (cell.CellType)
            {
                case CellType.Fact:
                    return GetValue(cell.YFieldItem, cell.XFieldItem, facts.IndexOf(cell.Field));
                case CellType.XDimension:
                    return cell.IsTotal ? null : cell.XFieldItem.Value;
                case CellType.YDimension:
                    return cell.IsTotal ? null : cell.YFieldItem.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The source rows behind a cell, the data source's own items, so an edit of them reaches
        /// the source. Rows of a table are listed with the table's columns.
        /// </summary>
        public object GetSourceRowsByCell(CellInfo cell)
        {
            List<object> rows;
            if (sourceRows == null || !sourceRows.TryGetValue(Tuple.Create(cell.YFieldItem ?? yRoot, cell.XFieldItem ?? xRoot), out rows))
                rows = new List<object>();
            DataRowView first = rows.FirstOrDefault() as DataRowView;
            return first == null ? new ArrayList(rows) : new SourceRowList(first.DataView, rows);
        }

        private class SourceRowList : ArrayList, ITypedList
        {
            private readonly DataView view;

            public SourceRowList(DataView view, ICollection rows) : base(rows)
            {
                this.view = view;
            }

            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
            {
                return ((ITypedList)view).GetItemProperties(listAccessors);
            }

            public string GetListName(PropertyDescriptor[] listAccessors)
            {
                return view.Table.TableName;
            }
        }

        #endregion

        #region Table

        private static string Text(string key, string text)
        {
            return Language.CurrentLanguage.GetString("Olap.Windows.Forms.DataCubeGrid", key, text);
        }

        private string FactText(double? value, Field fact)
        {
            if (!value.HasValue)
                return "";
            return fact.ShowAsPercent ? value.Value.ToString("0.##", CultureInfo.CurrentCulture) + " %"
                : value.Value.ToString(Math.Abs(value.Value) < 1 ? "0.####" : "#,0.##", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Lays the calculated cube out as a pivot table: a caption row, a row of field captions,
        /// the X members (a row per X field) over the fact columns and the Y members (a column
        /// per Y field) beside the fact rows. Expanded members are followed by their total, and
        /// each dimension ends with the grand total.
        /// </summary>
        internal List<CellInfo> BuildTable(out int rowCount, out int columnCount)
        {
            List<CellInfo> cells = new List<CellInfo>();
            if (!IsCalculated)
                Calculate();
            int yColumns = Math.Max(yDimensions.Count, 1);
            int xRows = Math.Max(xDimensions.Count, 1);
            int factCount = Math.Max(facts.Count, 1);
            bool factRow = facts.Count > 1 || ShowSingleFact;
            int firstDataRow = 2 + xRows + (factRow ? 1 : 0);

            // Columns: the X members, each with a column per fact.
            List<KeyValuePair<FieldItem, bool>> columns = new List<KeyValuePair<FieldItem, bool>>();
            LayOut(xRoot, 0, xRows, columns, (start, span, level, levels, item, total) =>
                cells.Add(new CellInfo
                {
                    Row = 2 + level, Column = yColumns + start * factCount, RowSpan = levels, ColumnSpan = span * factCount,
                    CellType = CellType.XDimension, IsTotal = total, XFieldItem = item, Field = item.Field,
                    Text = item == xRoot ? Text("GrandTotal", "Grand Total") : total ? item + " " + Text("Total", "Total") : item.ToString()
                }));
            List<KeyValuePair<FieldItem, bool>> rows = new List<KeyValuePair<FieldItem, bool>>();
            LayOut(yRoot, 0, yColumns, rows, (start, span, level, levels, item, total) =>
                cells.Add(new CellInfo
                {
                    Row = firstDataRow + start, Column = level, RowSpan = span, ColumnSpan = levels,
                    CellType = CellType.YDimension, IsTotal = total, YFieldItem = item, Field = item.Field,
                    Text = item == yRoot ? Text("GrandTotal", "Grand Total") : total ? item + " " + Text("Total", "Total") : item.ToString()
                }));
            rowCount = firstDataRow + rows.Count;
            columnCount = yColumns + columns.Count * factCount;

            cells.Add(new CellInfo { Row = 0, Column = 0, RowSpan = 1, ColumnSpan = columnCount, CellType = CellType.TableCaption, Text = Caption });
            for (int i = 0; i < yDimensions.Count; i++)
                cells.Add(new CellInfo { Row = 1, Column = i, RowSpan = firstDataRow - 1, ColumnSpan = 1, CellType = CellType.FieldCaption, Field = yDimensions[i], Text = yDimensions[i].Caption });
            for (int i = 0; i < xDimensions.Count; i++)
                cells.Add(new CellInfo { Row = 1, Column = yColumns + i, RowSpan = 1, ColumnSpan = 1, CellType = CellType.FieldCaption, Field = xDimensions[i], Text = xDimensions[i].Caption });
            for (int c = 0; c < columns.Count; c++)
            {
                for (int f = 0; f < facts.Count; f++)
                {
                    if (factRow)
                        cells.Add(new CellInfo { Row = firstDataRow - 1, Column = yColumns + c * factCount + f, RowSpan = 1, ColumnSpan = 1, CellType = CellType.FieldCaption, Field = facts[f], Text = facts[f].Caption });
                    for (int r = 0; r < rows.Count; r++)
                    {
                        FieldItem y = rows[r].Key, x = columns[c].Key;
                        cells.Add(new CellInfo
                        {
                            Row = firstDataRow + r, Column = yColumns + c * factCount + f, RowSpan = 1, ColumnSpan = 1,
                            CellType = CellType.Fact, IsTotal = rows[r].Value || columns[c].Value, Field = facts[f],
                            YFieldItem = y, XFieldItem = x, Text = FactText(GetValue(y, x, f), facts[f])
                        });
                    }
                }
            }
            return cells;
        }

        private delegate void AddMember(int start, int span, int level, int levels, FieldItem item, bool total);

        /// <summary>
        /// Lists the lines (rows or columns) of one dimension below item, and adds a header cell
        /// for each member: its start line, how many lines it spans, its level and how many
        /// levels it covers.
        /// </summary>
        private static void LayOut(FieldItem item, int level, int levels, List<KeyValuePair<FieldItem, bool>> lines, AddMember add)
        {
            foreach (FieldItem child in item.Items)
            {
                int start = lines.Count;
                if (child.Items.Count > 0 && !child.Collapsed)
                {
                    LayOut(child, level + 1, levels, lines, add);
                    add(lines.Count, 1, level + 1, levels - level - 1, child, true);
                    lines.Add(new KeyValuePair<FieldItem, bool>(child, true));
                    add(start, lines.Count - start, level, 1, child, false);
                }
                else
                {
                    add(start, 1, level, levels - level, child, false);
                    lines.Add(new KeyValuePair<FieldItem, bool>(child, false));
                }
            }
            if (item.Parent == null)
            {
                add(lines.Count, 1, 0, levels, item, true);
                lines.Add(new KeyValuePair<FieldItem, bool>(item, true));
            }
        }

        /// <summary>
        /// Collapses or expands every member that has members under it.
        /// </summary>
        internal void SetAllCollapsed(bool collapsed)
        {
            if (!IsCalculated)
                Calculate();
            Action<FieldItem> visit = null;
            visit = item =>
            {
                if (item.Parent != null && item.Items.Count > 0)
                    item.Collapsed = collapsed;
                foreach (FieldItem child in item.Items)
                    visit(child);
            };
            visit(yRoot);
            visit(xRoot);
        }

        #endregion
    }
}
