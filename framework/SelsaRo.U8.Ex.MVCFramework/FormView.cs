using System.Windows.Forms;

namespace SelsaRo.U8.Ex.MVCFramework
{
    /// <summary>
    /// A screen of the EX tools. initView hands the view arguments to the factory of
    /// getControllerFactory, which loads the models and joins a controller to this form.
    /// </summary>
    public partial class FormView : Form
    {
        private Controller controller;

        public Controller Controller
        {
            get { return controller; }
        }

        public void initView(params object[] viewArgs)
        {
            ControllerFactory factory = getControllerFactory();
            if (factory != null)
            {
                controller = factory.CreateController(this, viewArgs);
            }
        }

        protected virtual ControllerFactory getControllerFactory()
        {
            return null;
        }
    }
}
