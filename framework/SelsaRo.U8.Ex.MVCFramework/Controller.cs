namespace SelsaRo.U8.Ex.MVCFramework
{
    /// <summary>
    /// Binds models to a view: the typed model and view references are taken first, then the
    /// view's controls and their events, then the data bindings.
    /// </summary>
    public partial class Controller
    {
        protected object[] _models;
        protected FormView _view;
        protected object[] _viewArgs;

        internal void Attach(FormView view, object[] models, object[] viewArgs)
        {
            _view = view;
            _models = models;
            _viewArgs = viewArgs;
            setTypedModelReference();
            setTypedViewReference();
            setViewWithEventsReference();
            setViewDataBindings();
        }

        protected virtual void setTypedModelReference()
        {
        }

        protected virtual void setTypedViewReference()
        {
        }

        protected virtual void setViewWithEventsReference()
        {
        }

        protected virtual void setViewDataBindings()
        {
        }
    }
}
