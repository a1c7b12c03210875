using System;
using System.Collections.Generic;
using GarteTo.Reporting.Silverlight.Client.Localization;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// Joins the parts of a viewer: its view, the view model shown in it, the active tool, the
    /// document of the report and the services the parts register.
    /// </summary>
    public class ViewManager
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private readonly Stack<ViewState> history = new Stack<ViewState>();
        private readonly Zoom zoom = new Zoom();

        internal ViewManager(IView view, LocalizationManager localizationManager)
        {
            View = view;
            LocalizationManager = localizationManager;
        }

        public IView View { get; private set; }
        public LocalizationManager LocalizationManager { get; private set; }
        public ViewModel ViewModel { get; private set; }
        public ITool Tool { get; set; }

        /// <summary>
        /// The zoom mode and scale, one for every view model and document the viewer shows, so
        /// that a document's pages are laid out with those set before.
        /// </summary>
        public Zoom Zoom
        {
            get { return zoom; }
        }

        internal DocumentManager DocumentManager { get; set; }

        /// <summary>
        /// Raised when a search finds nothing.
        /// </summary>
        public event EventHandler TextNotFound;

        public void AddService(Type type, object service)
        {
            services[type] = service;
        }

        public T GetService<T>() where T : class
        {
            object service;
            return services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }

        /// <summary>
        /// Shows the view model in the view, in place of the one shown before; with remember,
        /// the place shown before can be gone back to.
        /// </summary>
        public void SetViewModel(ViewModel viewModel, bool remember)
        {
            if (remember)
                RememberViewModel();
            if (ViewModel != null)
                ViewModel.Detach();
            ViewModel = viewModel;
            viewModel.Attach();
            View.UpdateView();
        }

        /// <summary>
        /// Remembers the place the view model shows: the scale and the offset.
        /// </summary>
        public void RememberViewModel()
        {
            if (ViewModel != null)
                history.Push(ViewModel.GetState());
        }

        /// <summary>
        /// Goes back to the place remembered last.
        /// </summary>
        public void GoBack()
        {
            if (history.Count > 0 && ViewModel != null)
                ViewModel.SetState(history.Pop());
        }

        public void PrintNotFound()
        {
            if (TextNotFound != null)
                TextNotFound(this, EventArgs.Empty);
        }
    }
}
