// The half of the report service's proxy that Reference.cs lacks, written by hand from what the
// client calls: the data contracts it reads, the completed-event arguments, and the clients of
// IReportService and IReportServiceResources.
#pragma warning disable 1591

namespace GarteTo.Reporting.Silverlight.Client.ReportService {
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ExceptionDetailBase", Namespace="http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public partial class ExceptionDetailBase {
        
        /// <summary>
        /// The server's error message, read through the ReportError member of the completed-event
        /// arguments.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SizeF", Namespace="http://schemas.datacontract.org/2004/07/System.Drawing")]
    public partial struct SizeF {
        
        /// <summary>
        /// With no Name given, the field's own name is its data member name, so renaming this field
        /// changes the name it is matched against.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float width;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float height;
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentInfo", Namespace="http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public partial class DocumentInfo {
        
        /// <summary>
        /// The page sizes the server sends, each as a width and a height.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<SizeF> PagesSizes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Windows.Size ThumbnailSize { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tree { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PageInfo", Namespace="http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public partial class PageInfo {
        
        /// <summary>
        /// With no Name given, the property name is also the data member name, so its spelling
        /// cannot change unless a Name is set to match.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CompresedXamlPage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageNumber { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ThumbnailInfo", Namespace="http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public partial class ThumbnailInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ThumbnailImage { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageNumber { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchResult", Namespace="http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public partial class SearchResult {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TextFound { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageIndex { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ControlIndex { get; set; }
        
        /// <summary>
        /// Uses the client's own ReportRegion type, whose data contract name and namespace are set
        /// to the server's, so a result region is read straight into it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GarteTo.Reporting.Silverlight.Client.ReportRegion Region { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="FindOptions", Namespace="http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public partial class FindOptions {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SearchDirection Direction { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FindText { get; set; }
        
        /// <summary>
        /// Typed as SearchResult, so a result received in FindCompleted can be sent back as the
        /// start of the next search.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SearchResult StartLocation { get; set; }
    }
    
    /// <summary>
    /// The results of an operation whose End method also reports the server's error.
    /// </summary>
    public partial class ReportCompletedEventArgs<TResult> : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The End call's outputs in order: the return value at index 0 and the server's error
        /// detail at index 1, as the client methods below pack them.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Keeps the results array here; the base class keeps the exception, the cancelled flag and
        /// the user state.
        /// </summary>
        public ReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Reading this throws when the call failed or was cancelled, so a handler should check
        /// Error and Cancelled first.
        /// </summary>
        public TResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((TResult)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The error the server returned together with its result, apart from Error, which holds a
        /// failure of the call itself; reading it throws in the same cases as Result.
        /// </summary>
        public ExceptionDetailBase ReportError {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ExceptionDetailBase)(this.results[1]));
            }
        }
    }
    
    public partial class GetDocumentInfoCompletedEventArgs : ReportCompletedEventArgs<DocumentInfo> {
        /// <summary>
        /// Each of these subclasses only sets the result type, so a handler gets Result already
        /// typed.
        /// </summary>
        public GetDocumentInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class RenderCompletedEventArgs : ReportCompletedEventArgs<string> {
        public RenderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class RenderStringParametersCompletedEventArgs : ReportCompletedEventArgs<string> {
        /// <summary>
        /// Result carries the string that EndRenderStringParameters returns.
        /// </summary>
        public RenderStringParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class GetPageInfoCompletedEventArgs : ReportCompletedEventArgs<PageInfo> {
        public GetPageInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class FindCompletedEventArgs : ReportCompletedEventArgs<SearchResult> {
        public FindCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(results, exception, cancelled, userState) {
        }
    }
    
    public partial class GetPageThumbnailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds one item only, because EndGetPageThumbnail has no error output; so there is no
        /// ReportError here.
        /// </summary>
        private object[] results;
        
        public GetPageThumbnailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws in the same cases as ReportCompletedEventArgs.Result: when the call failed or was
        /// cancelled.
        /// </summary>
        public ThumbnailInfo Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ThumbnailInfo)(this.results[0]));
            }
        }
    }
    
    public partial class ReportServiceClient : System.ServiceModel.ClientBase<IReportService> {
        
        /// <summary>
        /// The caller supplies the binding and the endpoint address.
        /// </summary>
        public ReportServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Each of these events is raised once for each call to its matching Async method, through
        /// the synchronization context that InvokeAsync captured, so a call made on the UI thread
        /// is answered there.
        /// </summary>
        public event System.EventHandler<GetDocumentInfoCompletedEventArgs> GetDocumentInfoCompleted;
        
        public event System.EventHandler<RenderStringParametersCompletedEventArgs> RenderStringParametersCompleted;
        
        public event System.EventHandler<GetPageInfoCompletedEventArgs> GetPageInfoCompleted;
        
        public event System.EventHandler<FindCompletedEventArgs> FindCompleted;
        
        public event System.EventHandler<GetPageThumbnailCompletedEventArgs> GetPageThumbnailCompleted;
        
        /// <summary>
        /// Calls the operation on the channel; when it ends, completed receives its results on the
        /// caller's synchronization context.
        /// </summary>
        private void Invoke(BeginOperationDelegate begin, object[] inValues, EndOperationDelegate end, System.Action<InvokeAsyncCompletedEventArgs> completed) {
            // InvokeAsync hands the completion over as an object, and the lambda casts it back to
            // InvokeAsyncCompletedEventArgs, whose Results is the array the end delegate built.
            // The user state passed is null, so UserState is null in every event these methods
            // raise.
            base.InvokeAsync(begin, inValues, end, state => completed((InvokeAsyncCompletedEventArgs)(state)), null);
        }
        
        public void GetDocumentInfoAsync(string id) {
            // The begin delegate takes the id from inValues at index 0. The end delegate gets the
            // info as the return value and the error through an out parameter, and packs them as {
            // info, reportError } to fill the two slots ReportCompletedEventArgs reads.
            this.Invoke((inValues, callback, asyncState) => base.Channel.BeginGetDocumentInfo(((string)(inValues[0])), callback, asyncState), new object[] { id },
                result => { ExceptionDetailBase reportError; DocumentInfo info = base.Channel.EndGetDocumentInfo(out reportError, result); return new object[] { info, reportError }; },
                e => { if ((this.GetDocumentInfoCompleted != null)) { this.GetDocumentInfoCompleted(this, new GetDocumentInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)); } });
        }
        
        public void RenderStringParametersAsync(string parameters, string parametersType, string reportName) {
            // The arguments go in as parameters, parametersType and reportName, and come out by
            // indexes 0, 1 and 2. Changing the order on one side only would send the wrong string
            // to the server.
            this.Invoke((inValues, callback, asyncState) => base.Channel.BeginRenderStringParameters(((string)(inValues[0])), ((string)(inValues[1])), ((string)(inValues[2])), callback, asyncState),
                new object[] { parameters, parametersType, reportName },
                result => { ExceptionDetailBase reportError; string id = base.Channel.EndRenderStringParameters(out reportError, result); return new object[] { id, reportError }; },
                e => { if ((this.RenderStringParametersCompleted != null)) { this.RenderStringParametersCompleted(this, new RenderStringParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)); } });
        }
        
        public void GetPageInfoAsync(string id, int pageNumber) {
            // pageNumber is boxed into the object array and unboxed with an int cast, so the value
            // placed at index 1 must stay an int.
            this.Invoke((inValues, callback, asyncState) => base.Channel.BeginGetPageInfo(((string)(inValues[0])), ((int)(inValues[1])), callback, asyncState), new object[] { id, pageNumber },
                result => { ExceptionDetailBase reportError; PageInfo info = base.Channel.EndGetPageInfo(out reportError, result); return new object[] { info, reportError }; },
                e => { if ((this.GetPageInfoCompleted != null)) { this.GetPageInfoCompleted(this, new GetPageInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)); } });
        }
        
        public void FindAsync(string id, FindOptions findOptions) {
            // The end delegate packs the SearchResult and the error detail, in the same two-slot
            // layout as the other report calls.
            this.Invoke((inValues, callback, asyncState) => base.Channel.BeginFind(((string)(inValues[0])), ((FindOptions)(inValues[1])), callback, asyncState), new object[] { id, findOptions },
                result => { ExceptionDetailBase reportError; SearchResult found = base.Channel.EndFind(out reportError, result); return new object[] { found, reportError }; },
                e => { if ((this.FindCompleted != null)) { this.FindCompleted(this, new FindCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)); } });
        }
        
        /// <summary>
        /// Unlike the other calls, the page number comes before the id, in the order
        /// BeginGetPageThumbnail takes them.
        /// </summary>
        public void GetPageThumbnailAsync(int pageNumber, string id) {
            this.Invoke((inValues, callback, asyncState) => base.Channel.BeginGetPageThumbnail(((int)(inValues[0])), ((string)(inValues[1])), callback, asyncState), new object[] { pageNumber, id },
                result => new object[] { base.Channel.EndGetPageThumbnail(result) },
                e => { if ((this.GetPageThumbnailCompleted != null)) { this.GetPageThumbnailCompleted(this, new GetPageThumbnailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState)); } });
        }
    }
    
    public partial class ReportServiceResourcesClient : System.ServiceModel.ClientBase<IReportServiceResources> {
        
        /// <summary>
        /// As with ReportServiceClient, the caller supplies the binding and the endpoint address.
        /// </summary>
        public ReportServiceResourcesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}

#pragma warning restore 1591
