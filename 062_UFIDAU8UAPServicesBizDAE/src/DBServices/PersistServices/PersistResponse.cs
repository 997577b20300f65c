namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.PersistServices
{
	/// <summary>
	/// Summary description for PersistResponse.
	/// </summary>
	public class PersistResponse
	{
		public PersistResponse()
		{
			
		}
	}
}
