using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;


namespace GarteTo.Examples.Charts.Common
{
	public class SpecificPropertyGrid : PropertyGrid
	{
		/// <summary>
		/// The FilterProperty accessors cast SelectedTab to SpecificPropertyTab: the default tab is
		/// removed, the specific one added, and DefaultTabType makes the specific tab the selected one.
		/// </summary>
		public SpecificPropertyGrid()
		{
			// Remove default tab
			this.PropertyTabs.RemoveTabType(this.SelectedTab.GetType());

			// Add specific tab
			this.PropertyTabs.AddTabType(typeof(SpecificPropertyTab), PropertyTabScope.Static);
		
			// Hide Toolbar
			this.ToolbarVisible = false;

			// Help panel is visible
			this.HelpVisible = true;
		}

		/// <summary>
		/// The specific tab is also the default tab, so it is the one shown where the default tab
		/// cannot be removed.
		/// </summary>
		protected override System.Type DefaultTabType
		{
			get { return typeof(SpecificPropertyTab); }
		}

		/// <summary>
		/// Fires to filter properties from specific tab
		/// Same as FilterProperty event from SpecificPropertyTab
		/// </summary>
		private event FilterPropertyEventHandler filterProperty;

		/// <summary>
		/// Fires to filter properties from specific tab
		/// </summary>
		public event FilterPropertyEventHandler FilterProperty
		{
			// Each subscriber also hooks the relay handler on the tab, and remove undoes both.
			add
			{
				((SpecificPropertyTab)this.SelectedTab).FilterProperty +=
					new FilterPropertyEventHandler(SpecificPropertyGrid_FilterProperty);
				this.filterProperty += value;
			}
			remove
			{
				((SpecificPropertyTab)this.SelectedTab).FilterProperty -=
					new FilterPropertyEventHandler(SpecificPropertyGrid_FilterProperty);
				this.filterProperty -= value;
			}
		}

		void SpecificPropertyGrid_FilterProperty(object sender, FilterPropertyEvantArgs e)
		{
			// Re-raises the tab's event with the grid as sender, and does nothing when there are
			// no subscribers.
			if (filterProperty != null) filterProperty(this, e);
		}
	}
}
