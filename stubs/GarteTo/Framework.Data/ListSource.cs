// Stand-in for the product library's data access: the list of items a data source stands for.
using System.Collections;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GarteTo.Framework.Data
{
    internal static class ListSource
    {
        private static readonly ConditionalWeakTable<BindingSource, string> members = new ConditionalWeakTable<BindingSource, string>();

        /// <summary>
        /// Mono's BindingSource drops a data member that its data source cannot give yet, even
        /// while it is being initialized, as designer code does before the data set has its
        /// tables. So the member last given to a watched binding source is remembered.
        /// </summary>
        public static void Watch(object dataSource)
        {
            BindingSource binding = dataSource as BindingSource;
            if (binding == null)
                return;
            binding.DataMemberChanged -= binding_DataMemberChanged;
            binding.DataMemberChanged += binding_DataMemberChanged;
        }

        private static void binding_DataMemberChanged(object sender, EventArgs e)
        {
            BindingSource binding = (BindingSource)sender;
            if (string.IsNullOrEmpty(binding.DataMember))
                return;
            members.Remove(binding);
            members.Add(binding, binding.DataMember);
        }

        /// <summary>
        /// The items of a data source and member. A chain of binding sources is followed to the
        /// data source at its end, with the data members along it.
        /// </summary>
        public static IEnumerable GetItems(object dataSource, string dataMember)
        {
            List<string> members = new List<string>();
            if (!string.IsNullOrEmpty(dataMember))
                members.Add(dataMember);
            while (dataSource is BindingSource)
            {
                BindingSource binding = (BindingSource)dataSource;
                string member = binding.DataMember;
                if (string.IsNullOrEmpty(member))
                    ListSource.members.TryGetValue(binding, out member);
                if (!string.IsNullOrEmpty(member))
                    members.Insert(0, member);
                dataSource = binding.DataSource;
            }
            return dataSource == null ? null : ListBindingHelper.GetList(dataSource, string.Join(".", members.ToArray())) as IEnumerable;
        }
    }
}
