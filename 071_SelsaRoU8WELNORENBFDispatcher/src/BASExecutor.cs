using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.WELNOREN.BFDispatcher
{
    public partial class BASExecutor : ExecutorObject
    {
	}
}
