/*
 * Declares a service class with no members.
 */
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM;

namespace SelsaRo.U8.IM.Client.Controllers.Service {
    public class GenerateService {
    }
}
