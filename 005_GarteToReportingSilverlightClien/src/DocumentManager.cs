/*
 * Drives one report document through a chain of asynchronous service calls. RenderDocument asks
 * the server to render, and the server's document id leads to a document info request, which
 * builds the page list and raises the loaded events. Pages, thumbnails, searches and fonts are
 * then fetched on demand through the same Client. The State property acts as a one-way state
 * machine: Init, Rendering, Loading, Loaded, or Error. Disposed makes late render and info
 * callbacks return quietly. Export and print are not service calls; they open REST addresses built
 * from the client endpoint and the document id.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using GarteTo.Reporting.Silverlight.Client.Fonts;
using GarteTo.Reporting.Silverlight.Client.ReportService;
using GarteTo.Reporting.Silverlight.Client.Utils;
using SizeF=GarteTo.Reporting.Silverlight.Client.ReportService.SizeF;
using System.Text;
using System.Net;
using System.Runtime.Serialization;

namespace GarteTo.Reporting.Silverlight.Client
{
    internal class DocumentManager
    {
        /// <summary>
        /// Fetches raw font bytes over plain HTTP, outside the generated service proxy. The object
        /// stays alive only through the pending request's callback, and it hands the bytes to the
        /// caller's delegate.
        /// </summary>
        private sealed class FontSourceQuery
        {
            public static void GetFontSource(string fontFamily, ReportServiceClient client, Action<string, byte[]> callback)
            {
                // With a null callback no request is sent at all, because nobody would receive the
                // result.
                if (callback != null)
                    new FontSourceQuery(fontFamily, client, callback);
            }
            private FontSourceQuery(string fontFamily, ReportServiceClient client, Action<string, byte[]> callback)
            {
                this.fontFamily = fontFamily;
                this.callback = callback;

                // The address is the service endpoint followed by "/Rest/GetFont", with the font
                // family as resourceKey.
                Uri requestUri = new Uri(String.Format(client.Endpoint.Address.ToString() + "/Rest/GetFont?resourceKey={0}", fontFamily));

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(requestUri);
                request.Method = "GET";
                request.BeginGetResponse(ResponseProceed, request);

            }

            private void ResponseProceed(IAsyncResult result)
            {
                HttpWebRequest request = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = null;
                try
                {
                    // If the response fails, the method returns early, so the callback is never
                    // called for that font family and the caller gets no bytes at all.
                    response = (HttpWebResponse)request.EndGetResponse(result);
                }
                catch { return; } // ignore, when request recieved with error

                Stream stream = response.GetResponseStream();

                BinaryReader reader = new BinaryReader(stream);
                // The whole body is read in one call, using the stream's reported length as the
                // byte count.
                var bytes = reader.ReadBytes((int)stream.Length);

                response.Close();

                callback(fontFamily, bytes);
            }

            private Action<string, byte[]> callback;
            private string fontFamily;
        }

        private readonly FontsManager fontsManager;

        private readonly ViewManager viewManager;

        private ReportServiceResourcesClient resourcesClient;
        
        private EventHandler<EventArgs> documentLoadedHandler;

        private EventHandler<ThumbnailLoaded> thumbnailLoadedHandler;

        private bool textNotFound = false;

        private IList<string> availableDocumentFormats = new List<string>();

        /// <summary>
        /// Before any search has run, the start location is an empty result marked as not found.
        /// </summary>
        private SearchResult searchResult = new SearchResult() { TextFound = false }; 

        private bool _isSearchWatermarkVisible = true; 
        
        /// <summary>
        /// The fonts manager gets OnGetFontSource as its loader. Font downloads therefore go
        /// through Client, which RenderDocument must have created first.
        /// </summary>
        internal DocumentManager(ViewManager viewManager)
        {
            this.viewManager = viewManager;
            State = DocumentState.Init;
            fontsManager = FontsManager.GetInstance(OnGetFontSource);
        }

        public ViewManager ViewManager
        {
            get
            {
                return viewManager;
            }
        }

        public Document Document
        {
            get;
            private set;
        }

        public FontsManager FontsManager
        {
            get
            {
                return fontsManager;
            }
        }

        internal IList<string> AvailableDocumentFormats
        {
            get
            {
                return availableDocumentFormats;
            }
        }

        public DocumentState State
        {
            get;
            set;
        }

        private ReportServiceClient Client
        {
            get;
            set;
        }

        internal System.Collections.Generic.Dictionary<string, object> Parameters
        {
            get;
            private set;
        }

        internal Binding Binding
        {
            get;
            private set;
        }

        internal string DocumentXMLTree
        {
            get;
            set;
        }

        internal Size ThumbnailSize
        {
            get;
            set;
        }

        private ReportServiceResourcesClient ResourcesClient
        {
            get
            {
                // The resources client is created once, on first access, against the same service
                // URL. Its maximum message size is int.MaxValue (0x7FFFFFFF).
                if (resourcesClient == null)
                {
                    BasicHttpBinding binding = new BasicHttpBinding(); 
                    binding.MaxReceivedMessageSize = 0x7FFFFFFF; 
                    string url = ViewManager.GetService<IReportViewer>().ServiceUrl; 
                    EndpointAddress endpointAddress = new EndpointAddress(url); 
                    resourcesClient = new ReportServiceResourcesClient(binding, endpointAddress); 
                }
                return resourcesClient; 
            }
        }

        internal event EventHandler<EventArgs> DocumentLoaded
        {
            add
            {
                // Uses a lock-free add: it combines the delegate with a snapshot of the field and
                // swaps the result in only if the field still holds that snapshot. Otherwise it
                // retries with the newer value, so a handler added at the same time on another
                // thread is not lost.
                EventHandler<EventArgs> loaded;
                var currentDocumentLoaded = documentLoadedHandler;
                do
                {
                    loaded = currentDocumentLoaded;
                    EventHandler<EventArgs> val = (EventHandler<EventArgs>)Delegate.Combine(loaded, value);
                    currentDocumentLoaded = System.Threading.Interlocked.CompareExchange(ref documentLoadedHandler, val, loaded);
                } while (currentDocumentLoaded != loaded);
            }
            remove
            {
                EventHandler<EventArgs> loaded;
                var currentDocumentLoaded = documentLoadedHandler;
                do
                {
                    loaded = currentDocumentLoaded;
                    EventHandler<EventArgs> val = (EventHandler<EventArgs>)Delegate.Remove(loaded, value);
                    currentDocumentLoaded = System.Threading.Interlocked.CompareExchange(ref documentLoadedHandler, val, loaded);
                } while (currentDocumentLoaded != loaded);
            }
        }

        internal event EventHandler<ThumbnailLoaded> ThumbnailLoaded
        {
            add
            {
                // This uses the same compare-exchange retry loop as DocumentLoaded, here applied
                // to the thumbnail handler field.
                EventHandler<GarteTo.Reporting.Silverlight.Client.ThumbnailLoaded> thumbnailLoaded;
                var currentThumbnailLoaded = thumbnailLoadedHandler;
                do
                {
                    thumbnailLoaded = currentThumbnailLoaded;
                    EventHandler<ThumbnailLoaded> val = (EventHandler<ThumbnailLoaded>)Delegate.Combine(thumbnailLoaded, value);
                    currentThumbnailLoaded = System.Threading.Interlocked.CompareExchange(ref thumbnailLoadedHandler, val, thumbnailLoaded);
                } while (currentThumbnailLoaded != thumbnailLoaded);
            }
            remove
            {
                EventHandler<GarteTo.Reporting.Silverlight.Client.ThumbnailLoaded> thumbnailLoaded;
                var currentThumbnailLoaded = thumbnailLoadedHandler;
                do
                {
                    thumbnailLoaded = currentThumbnailLoaded;
                    EventHandler<ThumbnailLoaded> val = (EventHandler<ThumbnailLoaded>)Delegate.Remove(thumbnailLoaded, value);
                    currentThumbnailLoaded = System.Threading.Interlocked.CompareExchange(ref thumbnailLoadedHandler, val, thumbnailLoaded);
                } while (currentThumbnailLoaded != thumbnailLoaded);
            }
        }

        public void RenderDocument(Dictionary<string, object> parameters, string reportName, Binding binding)
        {
            // A manager renders only once. A second call, or a call after an error or dispose,
            // throws because State is no longer Init.
            if (State != DocumentState.Init)
            {
                throw new InvalidOperationException();
            }
            State = DocumentState.Rendering;

            ViewManager.SetViewModel(new DocumentRenderModel(ViewManager), false);

            var endPoint = new EndpointAddress(ViewManager.GetService<IReportViewer>().ServiceUrl);
            Client = new ReportServiceClient(binding, endPoint); 
			BasicHttpBinding httpBinding = binding as BasicHttpBinding; 
			if (httpBinding != null) 
			{ 
                // Transport security is chosen only when the service URL starts with "https". Any
                // other URL uses no security mode.
                httpBinding.Security.Mode = ViewManager.GetService<IReportViewer>().ServiceUrl.StartsWith("https") ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None; 
			}

            Parameters = parameters; 
            Binding = binding; 

            Client.GetDocumentInfoCompleted += Client_GetDocumentInfoCompleted;
            Client.GetPageInfoCompleted += Client_GetPageInfoCompleted;
            Client.FindCompleted += Client_FindCompleted;
            // The parameters are sent as two strings: the serialized dictionary, and the list of
            // value types the server needs to read it. The completion handler then moves State
            // from Rendering to Loading.
            Client.RenderStringParametersAsync(ParametersToString(parameters), ParamTypeToString(GetParametersType(parameters)), reportName);
            Client.RenderStringParametersCompleted += Client_RenderStringParametersCompleted;

            Client.GetPageThumbnailCompleted += Client_GetPageThumbnailCompleted;
        }

		/// <summary>
		/// Needs Document to exist, so it can be used only after rendering has completed.
		/// </summary>
		public void GetPageThumbnail(int pageNumber) 
		{ 
            Client.GetPageThumbnailAsync(pageNumber, Document.Id); 
		} 

		private void Client_GetPageThumbnailCompleted(object sender, GetPageThumbnailCompletedEventArgs e) 
		{ 
            // A null result raises nothing. Otherwise the PNG or JPEG bytes are copied into a
            // rewound memory stream and decoded into a BitmapImage for the subscribers.
            if (e.Result != null) 
            { 
                byte[] bytes = e.Result.ThumbnailImage;
                MemoryStream memoryStream = new MemoryStream(); 
                memoryStream.Write(bytes, 0, bytes.Length); 
                memoryStream.Position = 0;

                BitmapImage bitmapImage = new BitmapImage(); 
                bitmapImage.SetSource(memoryStream); 

                thumbnailLoadedHandler.Invoke(sender, new ThumbnailLoaded() 
                { 
                    ImageSource = bitmapImage, 
                    PageNumber = e.Result.PageNumber
                }); 
            }
		} 

        private void Client_RenderStringParametersCompleted(object sender, RenderStringParametersCompletedEventArgs e)
        {
            // A dispose that happens while rendering is in progress makes the late reply be
            // ignored. Any other unexpected state is treated as a broken call order.
            if (State == DocumentState.Disposed)
            {
                return;
            }
            if (State != DocumentState.Rendering)
            {
                throw new InvalidOperationException();
            }
            if (e.ReportError == null)
            {
                // The server's result is the document id. A new Document is created around it, and
                // the loader view is shown while the page sizes are requested.
                State = DocumentState.Loading;
                this.Document = new Document();
                Document.Id = e.Result;
                ViewManager.SetViewModel(new DocumentLoaderModel(ViewManager), false);
                Client.GetDocumentInfoAsync(e.Result);
            }
            else
            {
                HandleError(e.ReportError);
            }
        }

        /// <summary>
        /// Serializes the dictionary with DataContractSerializer, passing the value types as known
        /// types so that object-typed values can be written. It returns the XML as text.
        /// </summary>
        private string ParametersToString(System.Collections.Generic.Dictionary<string, object> parameters)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(System.Collections.Generic.Dictionary<string, object>),
                    GetParametersType(parameters)); 
                serializer.WriteObject(ms, parameters);
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader textReader = new StreamReader(ms))
                {
                    string content = textReader.ReadToEnd();
                    byte[] contentBytes = System.Text.Encoding.UTF8.GetBytes(content);
                    return System.Text.Encoding.UTF8.GetString(contentBytes, 0, contentBytes.Length);
                }
            }
        }


        private string ParamTypeToString(System.Collections.Generic.List<Type> listp)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < listp.Count; i++)
            {
                // Each entry is the assembly's full name, then '#', then the type's full name. An
                // int value, for example, ends in "#System.Int32".
                list.Add(string.Format("{0}#{1}", listp[i].Assembly.FullName, listp[i].FullName)); 
            }

            using (MemoryStream ms = new MemoryStream())
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(List<string>),
                    new List<Type>() { typeof(System.Collections.Generic.List<string>) }); 
                serializer.WriteObject(ms, list);
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader textReader = new StreamReader(ms))
                {
                    string content = textReader.ReadToEnd();
                    byte[] contentBytes = System.Text.Encoding.UTF8.GetBytes(content);
                    return System.Text.Encoding.UTF8.GetString(contentBytes, 0, contentBytes.Length);
                }
            }
        }

        private List<Type> GetParametersType(Dictionary<string, object> parameters)
        {
            var types = new List<Type>();
            foreach (var item in parameters)
            {
                // Null values add no type, so the list can be shorter than the dictionary.
                if (item.Value != null)
                {
                    types.Add(item.Value.GetType());
                }
            }
            return types;
        }

        public void LoadPage(int pageNumber)
        {
            // Asking for a page that is already loaded is an error. A page whose request is still
            // pending is not requested again.
            if (Document.Pages[pageNumber].IsLoaded)
            {
                throw new InvalidOperationException();
            }
            if (!Document.Pages[pageNumber].IsLoading)
            {
                Document.Pages[pageNumber].IsLoading = true;
                Client.GetPageInfoAsync(Document.Id, pageNumber);
            }
        }

        public void Dispose()
        {
            State = DocumentState.Disposed;
        }

        private void Client_GetPageInfoCompleted(object sender, GetPageInfoCompletedEventArgs e)
        {
            if (e.ReportError == null)
            {
                // The page arrives as a compressed archive. Application.GetResourceStream opens it
                // as a zip package and reads its entry named "Data", which holds the page XAML
                // text.
                using (Stream stream = new MemoryStream(e.Result.CompresedXamlPage))
                {
                    StreamResourceInfo archiveResourceStreamInfo = new StreamResourceInfo(stream, null);
                    StreamResourceInfo resourceStreamInfo = Application.GetResourceStream(archiveResourceStreamInfo, new Uri("Data", UriKind.Relative));

                    using (StreamReader reader = new StreamReader(resourceStreamInfo.Stream))
                    {
                        Document.Pages[e.Result.PageNumber].XamlContent = reader.ReadToEnd();
                    }
                }
                // The page number comes from the reply, not from the request, so replies may
                // arrive in any order.
                ViewManager.GetService<IReportViewer>().RaisePageLoaded(new PageLoadedEventArgs { Document = Document, PageNumber = e.Result.PageNumber });
            }
            else
            {
                HandleError(e.ReportError);
            }
        }

        private void Client_GetDocumentInfoCompleted(object sender, GetDocumentInfoCompletedEventArgs e)
        {
            if (State == DocumentState.Disposed)
            {
                return;
            }
            // Like the render callback, a reply that arrives after dispose is dropped, and any
            // state other than Loading throws.
            if (State != DocumentState.Loading)
            {
                throw new InvalidOperationException();
            }
            if (e.ReportError == null)
            {
                State = DocumentState.Loaded;
                for (int i = 0; i < e.Result.PagesSizes.Count; i++)
                {
                    // Pages are numbered from 1. Three sizes from the server give pages 1, 2 and
                    // 3.
                    Document.Pages.Add(new Page(Document, i + 1, e.Result.PagesSizes[i].width, e.Result.PagesSizes[i].height, ViewManager));
                }
                DocumentXMLTree = e.Result.Tree; 
                ThumbnailSize = new Size(e.Result.ThumbnailSize.Width, e.Result.ThumbnailSize.Height); 
                Document.Title = e.Result.Title;

                // Internal subscribers get the event first, through the Raise helper, and the
                // public viewer event is raised after them.
                documentLoadedHandler.Raise(this, EventArgs.Empty);
                ViewManager.GetService<IReportViewer>().RaiseDocumentLoaded(new DocumentLoadedEventArgs { Document = Document });
            }
            else
            {
                HandleError(e.ReportError);
            }
        }



        /// <summary>
        /// Follows the same steps as Client_RenderStringParametersCompleted: an error-free reply
        /// moves State to Loading, creates the Document from the returned id, and requests its
        /// info.
        /// </summary>
        private void Client_RenderCompleted(object sender, RenderCompletedEventArgs e)
        {
            if (State == DocumentState.Disposed)
            {
                return;
            }
            if (State != DocumentState.Rendering)
            {
                throw new InvalidOperationException();
            }
            if (e.ReportError == null)
            {
                State = DocumentState.Loading;
                this.Document = new Document();
                Document.Id = e.Result;
                ViewManager.SetViewModel(new DocumentLoaderModel(ViewManager), false);
                Client.GetDocumentInfoAsync(e.Result);
            }
            else
            {
                HandleError(e.ReportError);
            }
        }

        private void HandleError(ExceptionDetailBase exc)
        {
            // Sets the Error state first. The viewer's listeners can then set Handled to keep the
            // current view, or supply their own ViewModel in place of the default ErrorModel.
            State = DocumentState.Error;
            
            var args = new ReportErrorEventArgs { Exception = exc, Handled = false, ViewModel = null };
            ViewManager.GetService<IReportViewer>().RaiseReportError(args);
            if (!args.Handled)
            {
                ViewManager.SetViewModel(args.ViewModel ?? new ErrorModel(ViewManager, exc), false);
            }
        }

        public void Export(string format) 
		{ 
            // The format goes into the query string unchanged, next to the document id.
            string exportAddress = string.Format((Client.Endpoint.Address + "/Rest/Export?id={0}&format={1}"), Document.Id, format); 
			NavigationHelper.Navigate(new Uri(exportAddress)); 
		} 
		 
		public void Export(string format, string option) 
		{ 
            string exportAddress = string.Empty; 
			// Only "excel" and "pdf" are matched, in any letter case. The option text is appended
			// to the query as given, so it must already be in name=value form.
			switch (format.ToLower()) 
			{ 
				case "excel": 
					{ 
                        exportAddress = string.Format((Client.Endpoint.Address + "/Rest/ExportExcel?id={0}&format=excel&{2}"), Document.Id, format, option); 
						break; 
					} 
				case "pdf": 
					{ 
                        exportAddress = string.Format((Client.Endpoint.Address + "/Rest/ExportPdf?id={0}&format=pdf&{2}"), Document.Id, format, option); 
						break; 
					} 
			} 
			NavigationHelper.Navigate(new Uri(exportAddress)); 
		} 

        public void Print()
        {
            // The print address is the endpoint, then "/Rest/Print", with the document id as its
            // only query value.
            string printAddress = string.Format("{0}/Rest/Print?id={1}", Client.Endpoint.Address, Document.Id);
            NavigationHelper.Navigate(new Uri(printAddress), true);
        }

        public SearchResult SearchResult
        {
            get
            {
                return searchResult;
            }
            set
            {
                searchResult = value;
            }
        }

        public bool TextNotFound
        {
            get
            {
                return textNotFound;
            }
            set
            {
                textNotFound = value;
            }
        }

        public bool IsSearchWatermarkVisible
        {
            get
            {
                return _isSearchWatermarkVisible;
            }
            set
            {
                _isSearchWatermarkVisible = value;
            }
        }

        public void Search(string text, SearchDirection direction, bool fromBeginning)
        {
            // When fromBeginning is true, the search starts at control 0 on page 0. Otherwise it
            // goes on from the last result, so repeated calls step from one match to the next.
            var oldSearchResult = searchResult; 
            if (fromBeginning)
                oldSearchResult = new SearchResult { ControlIndex = 0, PageIndex = 0}; 

            FindOptions options = new FindOptions { Direction = direction, FindText = text, StartLocation = oldSearchResult };

            Client.FindAsync(Document.Id, options); 
        }

        private void Client_FindCompleted(object sender, FindCompletedEventArgs e)
        {
            if (e.ReportError == null)
            {
                var oldSearchResult = searchResult;
                // The new result becomes the start point for the next Search, even when nothing
                // was found.
                searchResult = e.Result;

                if (searchResult.TextFound)
                {
                    this.textNotFound = false;
                    RememberSearchHistory(oldSearchResult);
                    ViewManager.ViewModel.ShowSearchResult(e.Result.Region);
                }
                else
                {
                    this.textNotFound = true;
                    // When nothing is found, the not-found message is shown and the highlighted
                    // result is cleared.
                    this.ViewManager.PrintNotFound();
                    this.ViewManager.ViewModel.ResetSearchResult();
                }
            }
            else
            {
                HandleError(e.ReportError);
            }
        }


        private void RememberSearchHistory(SearchResult oldSearchResult)
        {
            // A view is remembered only when the search moves to a different control, or when
            // there was no previous result. Several matches inside one control therefore add one
            // history entry, not several.
            if(oldSearchResult == null || oldSearchResult.ControlIndex != searchResult.ControlIndex)
                ViewManager.RememberViewModel();
        }

        private void OnGetFontSource(string fontFamily, Action<string, byte[]> callback)
        {
            FontSourceQuery.GetFontSource(fontFamily, Client, callback); 
        }
    }

    /// <summary>
    /// Shows a server error in the styled error presenter, with the exception's type name and
    /// message, sized to the client area.
    /// </summary>
    internal class ErrorModel : StaticViewModel<ErrorMessagePresenter>
    {
        internal ErrorModel(ViewManager viewManager)
            : this(viewManager, null) 
        { 
        }

        internal ErrorModel(ViewManager viewManager, ExceptionDetailBase ex)
            : base(viewManager)
        {
            exception = ex;
        }

        internal readonly ExceptionDetailBase exception;

        protected override Style GetStyle()
        {
            return ViewManager.GetService<IReportViewer>().ErrorPresenterStyle;
        }

        protected override void UpdateInstance(ErrorMessagePresenter instance)
        {
            instance.Caption = ViewManager.LocalizationManager.ServerError;
            // The text has the form "TypeName: message".
            instance.Text = string.Format("{0}: {1}", exception.GetType().Name, exception.Message);
            instance.MaxWidth = ClientSize.Width;
            instance.Width = ClientSize.Width;
            instance.MaxHeight = ClientSize.Height;
        }
    }
}
