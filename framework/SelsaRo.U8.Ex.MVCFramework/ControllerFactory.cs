namespace SelsaRo.U8.Ex.MVCFramework
{
    /// <summary>Makes the controller of a view and the models it works on, from the view's arguments.</summary>
    public abstract partial class ControllerFactory
    {
        protected object[] _viewArgs;

        public Controller CreateController(FormView view, object[] viewArgs)
        {
            _viewArgs = viewArgs;
            object[] models = getModels();
            Controller controller = getController();
            controller.Attach(view, models, viewArgs);
            return controller;
        }

        protected abstract Controller getController();

        protected abstract object[] getModels();
    }
}
