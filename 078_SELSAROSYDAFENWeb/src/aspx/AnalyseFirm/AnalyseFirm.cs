/*
 * Declares the three firm operation modes (add, transfer, view details) and a plain value struct
 * that carries a private database code, a firm code and a status string.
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


namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
	public enum FirmOperTypeEnum
	{
		FirmAdd,   //添加
		FirmTransfer,   //调整
		FirmDetails   //查看
	}

	/// <summary>
	/// As a struct it is copied on assignment, and each string field starts as null until set.
	/// </summary>
	public struct FirmParamerters 
	{
		public string PrivateDbCode;
		public string FirmCode;
		public string status;
	}
}
