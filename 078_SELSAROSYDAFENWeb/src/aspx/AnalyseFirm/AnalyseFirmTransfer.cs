using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Web.UI.WebControls;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
using System.Web.UI.WebControls.WebParts;

namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
}
