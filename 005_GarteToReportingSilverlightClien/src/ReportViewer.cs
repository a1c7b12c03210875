/*
 * Builds a two-column layout: a bookmark tree on the left and, on the right, a view with three
 * stacked layers for content, adorners and the cursor. The control registers itself with a
 * ViewManager, which holds the current view model, the active tool and the current
 * DocumentManager. Mouse events on the view go first to the cursor layer and then to the tool.
 * Wheel events arrive through IMouseWheelListener. Until RenderDocument is called, a NoReportModel
 * is shown; the explicit IReportViewer methods turn document, page and error notices into this
 * control's public events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using GarteTo.Reporting.Silverlight.Client.Export;
using GarteTo.Reporting.Silverlight.Client.Localization;
using GarteTo.Reporting.Silverlight.Client.ReportService;
using GarteTo.Reporting.Silverlight.Client.Utils;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// The report viewer a Silverlight page hosts. RenderDocument asks the report service at
    /// ServiceUrl to render a report; the viewer then shows its pages, with the report's
    /// bookmarks beside them, and offers zoom, search, export, print and thumbnails.
    /// </summary>
    public class ReportViewer : UserControl, IReportViewer, IView, IMouseWheelListener
    {
        /// <summary>
        /// The background brush makes the whole view, including the gaps between pages, receive
        /// mouse events.
        /// </summary>
        private readonly Grid view = new Grid { Background = new SolidColorBrush(Colors.LightGray) };
        private readonly Canvas contentLayer = new Canvas();
        /// <summary>
        /// Neither overlay layer is hit-test visible, so clicks pass through them to the view and
        /// the page content below.
        /// </summary>
        private readonly Canvas adornersLayer = new Canvas { IsHitTestVisible = false };
        private readonly CursorLayer cursorLayer = new CursorLayer { IsHitTestVisible = false };
        /// <summary>
        /// Starts collapsed and is made visible only by RaiseDocumentLoaded, when the loaded
        /// document has bookmarks.
        /// </summary>
        private readonly DocumentBookmark bookmarks = new DocumentBookmark { Width = 220, Visibility = Visibility.Collapsed };
        /// <summary>
        /// Null until the first RenderDocument. Document and PagesCount allow for that, but
        /// GetPageThumbnail, Search, Export and Print use it directly, so they expect a document to
        /// have been requested first.
        /// </summary>
        private DocumentManager documentManager;
        private ActiveTool activeTool;
        /// <summary>
        /// mousePressed is true between button down and up. dragged records whether the pointer
        /// moved in that time, so that only a press and release without movement counts as a
        /// hyperlink click.
        /// </summary>
        private bool mousePressed;
        private bool dragged;

        public ReportViewer()
        {
            ServiceUrl = "";
            PageGap = 10;
            PageMargin = 20;
            // Pixels scrolled per unit of wheel delta; a delta of 1 scrolls 40.
            MouseWheelSpeed = 40;
            AnimationDuration = new Duration(TimeSpan.FromMilliseconds(250));
            // Must exist before ActiveTool is set below, because the ActiveTool setter builds its
            // tool from ViewManager.
            ViewManager = new ViewManager(this, new LocalizationManager());
            // Lets tools reach viewer settings through the ViewManager; ZoomToRegionTool reads
            // SelectStyle this way.
            ViewManager.AddService(typeof(IReportViewer), this);
            // Re-raised so that handlers receive the viewer, not the ViewManager, as sender.
            ViewManager.TextNotFound += (sender, e) => TextNotFound.Raise(this, e);
            cursorLayer.ViewManager = ViewManager;
            // Goes through the property setter, which creates a PanTool and updates the cursor.
            ActiveTool = ActiveTool.Pan;
            bookmarks.SetLocalization(ViewManager.LocalizationManager);
            bookmarks.SelectedItemChanged += bookmarks_SelectedItemChanged;

            // Children added later draw on top: content at the bottom, then adorners, then the
            // cursor.
            view.Children.Add(contentLayer);
            view.Children.Add(adornersLayer);
            view.Children.Add(cursorLayer);
            // The view takes the star-sized column; the bookmarks' Auto column shrinks to nothing
            // while they are collapsed.
            Grid.SetColumn(view, 1);
            Grid root = new Grid();
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            root.ColumnDefinitions.Add(new ColumnDefinition());
            root.Children.Add(bookmarks);
            root.Children.Add(view);
            Content = root;

            view.SizeChanged += (sender, e) =>
            {
                // Clipping to the view's new size keeps pages scrolled out of view from drawing
                // over the bookmark column.
                contentLayer.Clip = new RectangleGeometry { Rect = new Rect(e.NewSize) };
                UpdateView();
            };
            view.MouseLeftButtonDown += view_MouseLeftButtonDown;
            view.MouseMove += view_MouseMove;
            view.MouseLeftButtonUp += view_MouseLeftButtonUp;
            view.MouseLeave += (sender, e) => cursorLayer.OnMoseLeave();
            new MouseWheelManager(this);
            // remember is false, so this first model pushes nothing onto the go-back history.
            ViewManager.SetViewModel(new NoReportModel(ViewManager), false);
        }

        #region Settings

        public ViewManager ViewManager { get; private set; }

        /// <summary>
        /// The address of the report service.
        /// </summary>
        public string ServiceUrl { get; set; }

        public Style LoadingStateStyle { get; set; }
        public Style RenderingStateStyle { get; set; }
        public Style LoadingPageStyle { get; set; }
        public Style NoReportStyle { get; set; }
        public Style ErrorPresenterStyle { get; set; }
        public Style PagePresenterStyle { get; set; }
        public Style SelectStyle { get; set; }
        public Style ExcelOptionsDialogStyle { get; set; }
        public Style PDFOptionsDialogStyle { get; set; }
        public double PageGap { get; set; }
        public double PageMargin { get; set; }
        public double MouseWheelSpeed { get; set; }
        public Duration AnimationDuration { get; set; }

        /// <summary>
        /// The options the export dialogs were last accepted with.
        /// </summary>
        public ExcelExportOptions ExcelExportOption { get; set; }
        public PdfExportOptions PdfExportOption { get; set; }

        #endregion

        #region Document

        public event EventHandler<DocumentLoadedEventArgs> DocumentLoaded;
        public event EventHandler<PageLoadedEventArgs> PageLoaded;
        public event EventHandler<ReportErrorEventArgs> ReportError;
        public event EventHandler<ReportHyperlinkEventArgs> HyperlinkClick;
        public event EventHandler<ThumbnailLoaded> ThumbnailLoaded;
        public event EventHandler<EventArgs> TextNotFound;

        public Document Document
        {
            get { return documentManager == null ? null : documentManager.Document; }
        }

        public int PagesCount
        {
            get { return Document == null ? 0 : Document.Pages.Count; }
        }

        public void RenderDocument(string reportName)
        {
            RenderDocument(reportName, new Dictionary<string, object>());
        }

        /// <summary>
        /// Has the service render the report with the parameters; the document of an earlier
        /// report is dropped.
        /// </summary>
        public void RenderDocument(string reportName, Dictionary<string, object> parameters)
        {
            // The previous manager is disposed before the new one replaces it, both here and in
            // ViewManager.
            if (documentManager != null)
                documentManager.Dispose();
            documentManager = new DocumentManager(ViewManager);
            ViewManager.DocumentManager = documentManager;
            // Forwarded with the viewer as sender.
            documentManager.ThumbnailLoaded += (sender, e) => ThumbnailLoaded.Raise(this, e);
            // Raising MaxReceivedMessageSize and ReaderQuotas to their maximums lifts WCF's
            // default limits, which large rendered reports could exceed.
            documentManager.RenderDocument(parameters, reportName, new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max });
        }

        /// <summary>
        /// Asks the service for the thumbnail of a page (counted from 0); ThumbnailLoaded brings
        /// it.
        /// </summary>
        public void GetPageThumbnail(int pageNumber)
        {
            documentManager.GetPageThumbnail(pageNumber);
        }

        #endregion

        #region Navigation

        public ActiveTool ActiveTool
        {
            get { return activeTool; }
            set
            {
                activeTool = value;
                // ZoomIn doubles and ZoomOut halves the scale on each click. Pan and any other
                // value fall to the default branch, which uses PanTool.
                switch (value)
                {
                    case ActiveTool.DynamicZoom:
                        ViewManager.Tool = new DynamicZoomTool(ViewManager);
                        break;
                    case ActiveTool.ZoomToRegion:
                        ViewManager.Tool = new ZoomToRegionTool(ViewManager);
                        break;
                    case ActiveTool.ZoomIn:
                        ViewManager.Tool = new ZoomStepTool(ViewManager, 2);
                        break;
                    case ActiveTool.ZoomOut:
                        ViewManager.Tool = new ZoomStepTool(ViewManager, 0.5);
                        break;
                    default:
                        ViewManager.Tool = new PanTool(ViewManager);
                        break;
                }
                // Called after the new tool is set, so the cursor shown matches it.
                ViewManager.Tool.UpdateCursor();
            }
        }

        public ZoomMode ZoomMode
        {
            get { return ViewManager.ViewModel.Zoom.Mode; }
            set { ViewManager.ViewModel.ChangeZoomMode(value); }
        }

        public double Scale
        {
            get { return ViewManager.ViewModel.Zoom.Scale; }
            // Zooms around (0, 0) with animation. The base ViewModel clamps the value to 0.1 to 10
            // and switches the mode to Scale.
            set { ViewManager.ViewModel.ChangeZoom(new Point(), value, true); }
        }

        /// <summary>
        /// Goes back to the place shown before the last search result.
        /// </summary>
        public void GoBack()
        {
            ViewManager.GoBack();
        }

        private void ShowRegion(ReportRegion region)
        {
            // Only a DocumentLoaderModel can show a region; with any other model, such as the
            // no-report one, the bookmark selection does nothing.
            DocumentLoaderModel pages = ViewManager.ViewModel as DocumentLoaderModel;
            if (pages != null && region != null)
                pages.ShowRegion(region);
        }

        private void bookmarks_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            ShowRegion(((ItemBookmark)e.NewValue).reportRegion);
        }

        /// <summary>
        /// Finds the text after the last result, or from the start; the result is shown, or
        /// TextNotFound raised.
        /// </summary>
        public void Search(string text, SearchDirection direction, bool fromBeginning)
        {
            documentManager.Search(text, direction, fromBeginning);
        }

        #endregion

        #region Export and print

        /// <summary>
        /// PDF and Excel ask for their options first; the service's export then opens in a new
        /// window.
        /// </summary>
        public void Export(ExportFormat format)
        {
            switch (format)
            {
                case ExportFormat.Pdf:
                    PdfOptionsDialog pdfDialog = new PdfOptionsDialog(this);
                    ShowExportDialog(pdfDialog, "pdf", () => pdfDialog.ExportOptions);
                    break;
                case ExportFormat.Excel:
                    ExcelOptionsDialog excelDialog = new ExcelOptionsDialog(this);
                    ShowExportDialog(excelDialog, "excel", () => excelDialog.ExportOptions);
                    break;
                default:
                    // Formats other than PDF and Excel are exported at once, with the enum name in
                    // lower case as the format string.
                    documentManager.Export(format.ToString().ToLower());
                    break;
            }
        }

        private void ShowExportDialog(ChildWindow dialog, string format, Func<string> options)
        {
            // Options are read through the Func only once the dialog has closed, so they reflect
            // what the user entered. A result of false or null exports nothing.
            dialog.Closed += (sender, e) =>
            {
                if (dialog.DialogResult == true)
                    documentManager.Export(format, options());
            };
            dialog.Show();
        }

        public void Print()
        {
            documentManager.Print();
        }

        #endregion

        #region Mouse

        /// <summary>
        /// The hyperlink of the page content under the point: an element whose Tag is an absolute
        /// address.
        /// </summary>
        private string HyperlinkAt(Point position)
        {
            // Of the elements under the point, the first whose Tag is a well-formed absolute URI
            // string gives the hyperlink; null when there is none.
            return VisualTreeHelper.FindElementsInHostCoordinates(position, this).OfType<FrameworkElement>()
                .Select(e => e.Tag as string).FirstOrDefault(tag => tag != null && Uri.IsWellFormedUriString(tag, UriKind.Absolute));
        }

        private void view_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Capturing the mouse keeps MouseMove and MouseLeftButtonUp arriving while a drag
            // leaves the view.
            view.CaptureMouse();
            mousePressed = true;
            dragged = false;
            cursorLayer.OnMouseDown();
            ViewManager.Tool.MouseDown(e);
        }

        private void view_MouseMove(object sender, MouseEventArgs e)
        {
            // Any move while pressed sets dragged, and it stays set until the next button down.
            dragged |= mousePressed;
            cursorLayer.OnMoseMove(e.GetPosition(cursorLayer));
            cursorLayer.IsCursorUnderHyperlink = HyperlinkAt(e.GetPosition(this)) != null;
            ViewManager.Tool.MouseMove(e);
        }

        private void view_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            view.ReleaseMouseCapture();
            mousePressed = false;
            cursorLayer.OnMouseUp();
            ViewManager.Tool.MouseUp(e);
            // The hyperlink is looked up at the release point after the tool has handled the
            // release. Moving even one pixel between press and release suppresses the click.
            string hyperlink = HyperlinkAt(e.GetPosition(this));
            if (!dragged && hyperlink != null)
                RaiseHyperlinkClick(new ReportHyperlinkEventArgs(hyperlink));
        }

        /// <summary>
        /// The wheel scrolls the pages; with Ctrl it zooms around the pointer.
        /// </summary>
        void IMouseWheelListener.OnMouseWheel(MouseWheelEventArgs e)
        {
            ViewModel model = ViewManager.ViewModel;
            // With Ctrl, the scale becomes scale × (1 + 0.1 × Delta), so at scale 1 a delta of 1
            // gives 1.1 and −1 gives 0.9. The pointer position is converted to content-layer
            // coordinates so the zoom centres on it.
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
                model.ChangeZoom(TransformToVisual(contentLayer).Transform(e.Location), model.Zoom.Scale * (1 + 0.1 * e.Delta), false);
            else
                model.Scroll(0, e.Delta * MouseWheelSpeed);
            e.Handled = true;
        }

        #endregion

        #region IReportViewer and IView

        public void RaiseHyperlinkClick(ReportHyperlinkEventArgs args)
        {
            HyperlinkClick.Raise(this, args);
            // A handler can set Handled to stop the default navigation to the link.
            if (!args.Handled)
                NavigationHelper.Navigate(new Uri(args.Hyperlink, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Shows the report's bookmarks, if it has any.
        /// </summary>
        void IReportViewer.RaiseDocumentLoaded(DocumentLoadedEventArgs args)
        {
            string tree = documentManager.DocumentXMLTree;
            // An empty tree, or one whose count is zero, hides the panel, including when an
            // earlier report had bookmarks.
            bool hasBookmarks = !string.IsNullOrEmpty(tree) && !bookmarks.CountIsZero(tree);
            bookmarks.Visibility = hasBookmarks ? Visibility.Visible : Visibility.Collapsed;
            if (hasBookmarks)
            {
                // The tree text must be set before LoadTree reads it.
                bookmarks.xmlTree = tree;
                bookmarks.LoadTree();
            }
            // Raised after the bookmarks are updated, so handlers see the panel in its final
            // state.
            DocumentLoaded.Raise(this, args);
        }

        void IReportViewer.RaisePageLoaded(PageLoadedEventArgs args)
        {
            PageLoaded.Raise(this, args);
        }

        void IReportViewer.RaiseReportError(ReportErrorEventArgs args)
        {
            ReportError.Raise(this, args);
        }

        public Canvas ContentLayer
        {
            get { return contentLayer; }
        }

        public Canvas AdornersLayer
        {
            get { return adornersLayer; }
        }

        public Size ClientSize
        {
            // Both values are zero until the view has been laid out.
            get { return new Size(view.ActualWidth, view.ActualHeight); }
        }

        public void UpdateView()
        {
            // Guards against the time before the constructor sets the first view model.
            if (ViewManager.ViewModel != null)
                ViewManager.ViewModel.UpdateLayout();
        }

        #endregion
    }
}
