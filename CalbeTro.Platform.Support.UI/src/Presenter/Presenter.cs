/*
 * Base for presenters that pairs one view of type T with a support model. Both are set once by the
 * constructor, and only derived presenters can reach the view.
 */
using CalbeTro.Platform.Support.Model.Interfaces;
using CalbeTro.Platform.Support.UI.View;

namespace CalbeTro.Platform.Support.UI.Presenter
{
    public class Presenter<T> where T : IView
    {
        private T _view;
        private ISupportModel _supportModel = null;

        public ISupportModel SupportModel
        {
            get { return _supportModel; }
        }

        public Presenter(T view, ISupportModel supportModel)
        {
            _view = view;
            _supportModel = supportModel;
        }

        /// <summary>
        /// The view is protected while the model is public, so outside callers can read the model
        /// but not the view.
        /// </summary>
        protected T View
        {
            get { return _view; }
        }        
    }
}
