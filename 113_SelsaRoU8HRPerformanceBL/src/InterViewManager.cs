/*
 * Collection manager for interview items: it builds default items from the hr_pf_Interview schema,
 * loads a stored record into an InterViewItem and counts the rows selected by DataRange. Add,
 * Check, Remove and Update report success without doing any other work.
 */
using System;
using System.Data;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	///		面谈谈话单元容器类
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class InterViewManager : BaseCollectionManager
	{
		/// <summary>
		/// Never null unless a caller assigns null; ChildCount runs its SelectString.
		/// </summary>
		private SQLEntity _DataRange=new SQLEntity();
		public InterViewManager()
		{
			
		}
		
		#region 系统基类实现方法

		/// <summary>
		/// 添加一个新的业务项
		/// </summary>
		/// <param name="NewObject">新的业务项</param>
		/// <returns>新业务项的ID</returns>
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
			// Returns success without storing NewObject.
			ResultInfo _r=new ResultInfo(true);
		
			return _r;
		}


		/// <summary>
		/// 判断新的内容是否有效
		/// </summary>
		/// <param name="NewObject">新的内容</param>
		/// <returns>判断的结果信息</returns>
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			return new ResultInfo(true);
		}

		/// <summary>
		/// 获取默认的业务对象
		/// </summary>
		/// <returns>返回默认的业务对象</returns>
		public override BaseBussinessItem GetDefaultItem()
		{
			// The base class fills the new item's attributes with defaults taken from the
			// hr_pf_Interview schema.
			InterViewItem _p=new InterViewItem(); //创建一个新的空项目			
			base.GetDefaultItemFromSchema("hr_pf_Interview",_p);
			return _p;
		}

		/// <summary>
		/// 根据业务ID获取业务对象
		/// </summary>
		/// <param name="ObjectID">业务ID</param>
		/// <returns>返回从数据存储中加载的业务对象</returns>
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
			ADODB.Recordset _aRecordset;
			PersistBroker _Broker=new PersistBroker();
			Object aID;
			ExtendFieldName _FieldItem;
			InterViewItem _Item=new InterViewItem();
			
			// A null reference gives null, but a GuidEX whose IsNull is true gives an empty item
			// and skips the load.
			if(ObjectID ==null)
			{
				return null;
			}

			// The call is made for its effect, and its return value is not used.
			TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_Interview");

			// Each attribute name is copied from the record when the record has a value for it;
			// names without a value stay unset on the item.
			if(!ObjectID.IsNull)
			{
				BaseRecordItem _InterViewItem=TableRecordAccesser.GetRecordItem("hr_pf_Interview",ObjectID);		

				//获取每一个显示字段类
				for(int i=0;i<_Item.GetAttribNameList().Count;i++)
				{	
					_FieldItem=(ExtendFieldName)_Item.GetAttribNameList()[i];
					//获取每一个显示字段的对应的数据库中实际的值
                    ExtendDataType _FieldValueItem=_InterViewItem.GetFieldValue(_FieldItem.FieldCode);
					// The hrts column is not copied directly: its text is re-read from the
					// database by primary key and written into the same value object.
					if(_FieldItem.FieldCode.ToLower()=="hrts")
					{
						if(_FieldValueItem!=null)
						{
							//字符型转换成SqlServer不支持的整型之后再使用CONVERT转为字符DATETIME，解决在8.5下会出现小数点的情况。
							_aRecordset=_Broker.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_Interview where PK_hr_pf_Interview = '"+ObjectID.Value.ToString()+"'");
							// This condition fails only when the recordset is both at EOF and at
							// BOF, that is when it is empty; then the item keeps no hrts value.
							if(!_aRecordset.EOF || !_aRecordset.BOF)
							{
								aID=_aRecordset.Collect["stamp"];
								_FieldValueItem.Value=aID.ToString().Trim();			
								_Item.SetAttrib(_FieldItem.FieldCode,_FieldValueItem);							
							}
							_aRecordset.Close();
						}
					}
					else
					{
						if(_FieldValueItem!=null)
						{
							_Item.SetAttrib(_FieldItem.FieldCode,_FieldValueItem);
						}
					}
				}	
			}
			return _Item;
		}

		/// <summary>
		/// 根据业务ID删除一个业务项
		/// </summary>
		/// <param name="ObjectGUID">业务ID</param>
		/// <returns>业务项删除后的返回结果</returns>
		public override ResultInfo Remove(string ObjectGUID)
		{
			// Deletes nothing and always reports success.
			ResultInfo _Reslult=new ResultInfo(true);
			
			
			return _Reslult;
		}

		/// <summary>
		/// 根据业务项删除一个业务项
		/// </summary>
		/// <param name="NewObject">业务项</param>
		/// <returns>业务项删除后的返回结果</returns>
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			// Forwards the item's key value, so both Remove overloads give the same result.
			return Remove(NewObject.ObjectGUID.Value);
			
		}

		/// <summary>
		/// 更新一个已有的业务项
		/// </summary>
		/// <param name="ModifyedObject">新的业务项</param>
		/// <returns>业务项更新后返回的结果</returns>
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
			ResultInfo _Reslult=new ResultInfo(true);
										
			return _Reslult;
		}

		/// <summary>
		/// 获取业务项的数量
		/// </summary>
		public override int ChildCount
		{
			get
			{
				PersistBroker _Broker=new PersistBroker();
				// Every read runs the DataRange query again on a new broker and returns that
				// recordset's RecordCount.
				return _Broker.Query(this.DataRange.SelectString).RecordCount;
			}
		}

		/// <summary>
		/// 设置数据的范围条件
		/// </summary>
		public override SQLEntity DataRange
		{
			get
			{
				return _DataRange;
			}
			set
			{
				_DataRange=value;
			}
		}
		#endregion
	}
}
