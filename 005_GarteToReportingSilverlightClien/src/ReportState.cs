/*
 * Holds one report request: a view model and report name, plus parameters and a WCF channel
 * binding from the longer constructor. The short constructor leaves Parameters and Binding null.
 * All properties are set only through the constructors.
 */
using System.Collections.Generic;
using System.ServiceModel.Channels;

namespace GarteTo.Reporting.Silverlight.Client
{
    internal class ReportState
    {
        public ViewModel ViewModel { get; private set; }
        public string ReportName { get; private set; }
        public Dictionary<string, object> Parameters { get; private set; }
        public Binding Binding { get; private set; }

        public ReportState(ViewModel viewModel, string reportName)
        {
            ViewModel = viewModel;
            ReportName = reportName;
        }

        public ReportState(ViewModel viewModel, string reportName, Dictionary<string, object> parameters, Binding binding)
            : this(viewModel, reportName)
        {
            Parameters = parameters;
            Binding = binding;
        }
    }
}
