namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	/// 对象属性存取事件的委托
	/// </summary>
	public delegate void ObjectEventHandler(object sender,ObjectEventArgs e);
}
