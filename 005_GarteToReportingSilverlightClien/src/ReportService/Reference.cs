#pragma warning disable 1591

namespace GarteTo.Reporting.Silverlight.Client.ReportService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchDirection", Namespace="http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server" +
        "")]
    public enum SearchDirection : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Forward = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Backward = 1,
    }
}

namespace GarteTo.Reporting.Silverlight.Client.ReportService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ReportService.IReportService")]
    public interface IReportService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportService/GetDocumentInfo", ReplyAction="http://tempuri.org/IReportService/GetDocumentInfoResponse")]
        System.IAsyncResult BeginGetDocumentInfo(string id, System.AsyncCallback callback, object asyncState);
        
        DocumentInfo EndGetDocumentInfo(out GarteTo.Reporting.Silverlight.Client.ReportService.ExceptionDetailBase ReportError, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportService/Render", ReplyAction="http://tempuri.org/IReportService/RenderResponse")]
        System.IAsyncResult BeginRender(System.Collections.Generic.Dictionary<string, object> parameters, string reportName, System.AsyncCallback callback, object asyncState);
        
        string EndRender(out GarteTo.Reporting.Silverlight.Client.ReportService.ExceptionDetailBase ReportError, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportService/RenderStringParameters", ReplyAction="http://tempuri.org/IReportService/RenderStringParametersResponse")]
        System.IAsyncResult BeginRenderStringParameters(string parameters, string parametersType, string reportName, System.AsyncCallback callback, object asyncState);
        
        string EndRenderStringParameters(out GarteTo.Reporting.Silverlight.Client.ReportService.ExceptionDetailBase ReportError, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportService/GetPageInfo", ReplyAction="http://tempuri.org/IReportService/GetPageInfoResponse")]
        System.IAsyncResult BeginGetPageInfo(string id, int pageNumber, System.AsyncCallback callback, object asyncState);
        
        PageInfo EndGetPageInfo(out GarteTo.Reporting.Silverlight.Client.ReportService.ExceptionDetailBase ReportError, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportService/Init", ReplyAction="http://tempuri.org/IReportService/InitResponse")]
        System.IAsyncResult BeginInit(System.AsyncCallback callback, object asyncState);
        
        void EndInit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportService/Find", ReplyAction="http://tempuri.org/IReportService/FindResponse")]
        System.IAsyncResult BeginFind(string id, FindOptions findOptions, System.AsyncCallback callback, object asyncState);
        
        SearchResult EndFind(out GarteTo.Reporting.Silverlight.Client.ReportService.ExceptionDetailBase ReportError, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IReportService/GetReportsList", ReplyAction = "http://tempuri.org/IReportService/GetReportsListResponse")]
        System.IAsyncResult BeginGetReportsList(System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<string> EndGetReportsList(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IReportService/GetPageThumbnail", ReplyAction = "http://tempuri.org/IReportService/GetPageThumbnailResponse")]
        System.IAsyncResult BeginGetPageThumbnail(int pageNumber, string id, System.AsyncCallback callback, object asyncState);

        ThumbnailInfo EndGetPageThumbnail(System.IAsyncResult result);
    }
}
namespace GarteTo.Reporting.Silverlight.Client.ReportService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ReportService.IReportServiceResources")]
    public interface IReportServiceResources {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportServiceResources/Export", ReplyAction="http://tempuri.org/IReportServiceResources/ExportResponse")]
        System.IAsyncResult BeginExport(string id, string format, System.AsyncCallback callback, object asyncState);
        
        byte[] EndExport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportServiceResources/ExportExcel", ReplyAction="http://tempuri.org/IReportServiceResources/ExportExcelResponse")]
        System.IAsyncResult BeginExportExcel(string id, string pr, string em, string ac, System.AsyncCallback callback, object asyncState);
        
        byte[] EndExportExcel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportServiceResources/ExportPdf", ReplyAction="http://tempuri.org/IReportServiceResources/ExportPdfResponse")]
        System.IAsyncResult BeginExportPdf(string id, string pr, string ko, string cr, string iq, string co, string ef, string nlh, string apri, string acom, string acha, string acop, string dop, string cpp, System.AsyncCallback callback, object asyncState);
        
        byte[] EndExportPdf(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportServiceResources/Print", ReplyAction="http://tempuri.org/IReportServiceResources/PrintResponse")]
        System.IAsyncResult BeginPrint(string id, System.AsyncCallback callback, object asyncState);
        
        byte[] EndPrint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportServiceResources/GetImage", ReplyAction="http://tempuri.org/IReportServiceResources/GetImageResponse")]
        System.IAsyncResult BeginGetImage(string id, int pageIndex, int controlIndex, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportServiceResources/GetFont", ReplyAction="http://tempuri.org/IReportServiceResources/GetFontResponse")]
        System.IAsyncResult BeginGetFont(string resourceKey, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetFont(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IReportServiceResources/GetResource", ReplyAction="http://tempuri.org/IReportServiceResources/GetResourceResponse")]
        System.IAsyncResult BeginGetResource(string culture, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetResource(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
