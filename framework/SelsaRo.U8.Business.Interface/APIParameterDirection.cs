namespace SelsaRo.U8.Business.Interface
{
	/// <summary>How a business API parameter is passed to the method.</summary>
	public enum APIParameterDirection
	{
		In,
		Out,
		InOut
	}
}
