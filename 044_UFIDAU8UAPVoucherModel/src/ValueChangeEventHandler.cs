namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	///数据改变事件的委托
	/// </summary>
	public delegate void ValueChangeEventHandler(object sender,ValueChangeEventArgs e);
}
