using UFIDA.U8.UAP.Services.BizDAE;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
}
