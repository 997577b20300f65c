/*
 * Declares the three operation modes for private database pages (add, modify and view details),
 * numbered 0 to 2 in declaration order.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Web.UI.WebControls;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Web.common;


namespace SELSARO.SYDAFEN.Web.aspx.PrivateDB
{
	public enum DBOperTypeEnum
	{
		DBAdd,   //添加
		DBModify,   //修改
		DBDetails   //查看
	}
}
