using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.ObjectWrap;

namespace SelsaRo.U8.WELNOREN.BF
{
    /// <summary>
    /// Base of the business facades. The dispatcher sets the caller's context; a method unwraps
    /// the parameters it was given (_UnWrapObject) and wraps the named values it returns
    /// (_WrapObject), when the call came from a client, which wrapped them and unwraps them.
    /// </summary>
    public abstract class BFObject : IContextContainer
    {
        /// <summary>The parameter by which a client's call says where it was sent from.</summary>
        public const string RunPortKey = "WELNOREN_RunPort";

        private Context __context;

        public Context context
        {
            get { return __context; }
            set { __context = value; }
        }

        /// <summary>Hands this facade's call context on to the business object it calls.</summary>
        protected void TransUserContext(IContextContainer target)
        {
            target.context = __context;
        }

        private static bool __FromClient(IParameterBase param)
        {
            return param != null && "Client".Equals(param[RunPortKey]);
        }

        protected void _UnWrapObject(IParameterBase param)
        {
            if (!__FromClient(param)) return;
            foreach (string key in param.KeysList)
            {
                param[key] = ObjectWrapHelper.UnWrap(param[key]);
            }
        }

        protected IServiceReturn _WrapObject(IParameterBase param, IServiceReturn serviceReturn)
        {
            if (__FromClient(param))
            {
                foreach (string key in serviceReturn.Datas.KeysList)
                {
                    serviceReturn.Datas[key] = ObjectWrapHelper.Wrap(serviceReturn.Datas[key]);
                }
            }
            return serviceReturn;
        }

        /// <summary>The value a call returns (its DataObject), wrapped as _WrapObject wraps it.</summary>
        protected IServiceReturn _Return(IParameterBase param, object value)
        {
            IServiceReturn serviceReturn = new ServiceReturn();
            serviceReturn.Datas.DataObject = value;
            return _WrapObject(param, serviceReturn);
        }
    }
}
