/*
 * Factory picked for the "webservice" type; CreateAdapter throws an Exception on every call.
 */
using System;

namespace U8Workflow.NORTATIA.Factory
{
    class WebServiceFactory : AbstractFactory
    {
        public override string CreateAdapter(string xml)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
