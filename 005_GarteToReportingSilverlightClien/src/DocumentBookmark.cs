/*
 * Shows a report's bookmark tree, built from the XML string in xmlTree. OnApplyTemplate finds the
 * template parts and hooks up events. It loads the tree once, when the tree view exists and XML is
 * set, and binds the bookmark collection to the dataContext grid. LoadTree parses
 * rootelement/child and builds ItemBookmark nodes recursively through GetNode. Selection changes
 * are passed on only for bookmarks whose region has a positive page number. CountIsZero empties
 * the collection and reports whether the given XML holds any bookmark entries.
 */
namespace GarteTo.Reporting.Silverlight.Client {
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Resources;
	using GarteTo.Reporting.Silverlight.Client.Localization;
	using System.Collections.ObjectModel;
	using System.Xml.Linq;
	using System.Windows.Controls.Primitives;
	using System.Globalization;

	public class DocumentBookmark:NavigationDocumentElement 
	{
		private TreeView treeView;
		private Grid dataContext;
		public string xmlTree { set; get; }
		public event RoutedPropertyChangedEventHandler<object> SelectedItemChanged;
		/// <summary>
		/// Shared state: LoadTree fills it, CountIsZero clears it, and OnApplyTemplate binds it as
		/// the grid's DataContext.
		/// </summary>
		private ItemBookmarkCollection Collection = new ItemBookmarkCollection();
		/// <summary>
		/// Set by LoadTree, true only after a parse done while the tree view was available, so
		/// OnApplyTemplate does not build the tree a second time.
		/// </summary>
		private bool isLoadTree = false;

		public DocumentBookmark() {
			DefaultStyleKey = typeof(DocumentBookmark);
		}

		public void SetLocalization(LocalizationManager localizationManager)
		{
			Binding binding = new Binding("DocumentElementTitleBookmark");
			binding.Source = localizationManager;
			SetBinding(TitleProperty, binding);
		}

		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			CollapseButton = GetTemplateChild(CollapseButtonName) as Button;
			
			if(CollapseButton != null) {
				CollapseButton.Click += new RoutedEventHandler(CollapseButton_Click);
			}

			treeView = GetTemplateChild("treeView") as TreeView;
			if (treeView != null) {
				// LoadTree called before the template is applied finds no tree view and leaves
				// isLoadTree false, so the tree is built here instead.
				if (!isLoadTree && xmlTree != null && xmlTree != "")
				{
					LoadTree();
				}

				treeView.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(treeView_SelectedItemChanged);
			}

			dataContext = GetTemplateChild("dataContext") as Grid;
			if (dataContext != null)
			{
				dataContext.DataContext = Collection;
			}
		}

		private void treeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
				if (e.NewValue != null)
				{
					if (e.NewValue is ItemBookmark)
					{
						// GetNode passes the XML PageNumber plus one to ReportRegion, so an XML
						// page of 0 arrives here as 1 and is forwarded.
						if ((e.NewValue as ItemBookmark).reportRegion.PageNumber > 0)
						{
							if (SelectedItemChanged != null)
							{
								SelectedItemChanged(sender, e);
							}
						}
					} 
				}
		}

		/// <summary>
		/// Builds one bookmark from the Text, PageNumber, X, Y, Width and Height attributes. If
		/// Text or PageNumber is missing or unparsable, the outer catch leaves the node without a
		/// region. If any rect attribute fails, only the region is skipped. Child elements are
		/// added recursively in every case.
		/// </summary>
		private ItemBookmark GetNode(XElement xmlnode){
		
			ItemBookmark newNode = new ItemBookmark();

			try
			{
				newNode.Name = xmlnode.Attribute("Text").Value;
				int pageNumber = int.Parse(xmlnode.Attribute("PageNumber").Value) + 1;

				try
				{
					Rect rect = new Rect();
					// Invariant culture makes a value like "12.5" parse the same whatever the
					// user's locale.
					rect.X = Double.Parse(xmlnode.Attribute("X").Value, CultureInfo.InvariantCulture);
					rect.Y = Double.Parse(xmlnode.Attribute("Y").Value, CultureInfo.InvariantCulture);
					rect.Width = Double.Parse(xmlnode.Attribute("Width").Value, CultureInfo.InvariantCulture);
					rect.Height = Double.Parse(xmlnode.Attribute("Height").Value, CultureInfo.InvariantCulture);
					newNode.reportRegion = new ReportRegion(pageNumber, rect);
				}
				catch { }
			}
			catch { }

			if (xmlnode.HasElements)
			{
				foreach (XElement node in xmlnode.Elements())
				{
					newNode.Collection.Add(GetNode(node));
				}
			}

			return newNode;
		}

		public void LoadTree()
		{
			if (treeView != null)
			{
				// Cleared first so a repeated load replaces the bookmarks instead of appending to
				// them.
				Collection.Clear();

				XDocument xdoc = XDocument.Parse(xmlTree);
				XElement root = xdoc.Element("rootelement");
				XElement node = root.Element("child");
				// Only the direct children of rootelement/child become top-level bookmarks; deeper
				// levels come from GetNode's recursion.
				var items = node.Elements();
				foreach (var item in items)
				{
					Collection.Add(GetNode(item));
				}
					
				isLoadTree = true;
			}
			else
			{
				// Nothing is parsed without a tree view; the false flag lets OnApplyTemplate load
				// the tree later.
				isLoadTree = false;
			}
		}

		/// <summary>
		/// Returns true when rootelement/child has no sub-elements. As a side effect it empties the
		/// bound collection, so the displayed tree stays empty until LoadTree runs again.
		/// </summary>
		public bool CountIsZero(string xmlDocument)
		{
			Collection.Clear();	

		XDocument xdoc = XDocument.Parse(xmlDocument);
		XElement root = xdoc.Element("rootelement");
		XElement node = root.Element("child");
		var items = node.Elements();

		if (items.Count() == 0)
		{
			return true;
		}

		return false;
	}

		private void CollapseButton_Click(object sender, RoutedEventArgs e)
		{
			OnCollapse(this, e);
		}

		protected override Size ArrangeOverride(Size finalSize) {
			UpdateLayout();
			return base.ArrangeOverride(finalSize);
		}

		protected override Size MeasureOverride(Size availableSize) {
			UpdateLayout();
			return base.MeasureOverride(availableSize);
		}
	}
}
