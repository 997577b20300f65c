using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// ItemType功能说明： ItemType Facade操作类,向对外客户端服务器提出数据操作请求
	/// 类的具体功能开发要求请参考Facade模式开发指南的相关章节
	/// 
	/// </summary>
	public class ItemTypeFacade:FacadeBase
	{
		private ItemTypeRules mRules=null ;
		
		/// <summary>
		/// 构造 ItemTypeFacade  类的实例  描述
		/// </summary>
		public ItemTypeFacade(LoginData objLogin):base(objLogin){}

		private ItemTypeRules GetRules()
		{
			if(mRules==null)
			{
				mRules=new ItemTypeRules(GetLoginData());
			}
			return mRules;
		}
		/// <summary>		
		///  根据科目类Code删除科目类collection
		/// </summary>
		/// <param name="itemtypecode"></param>
		/// <returns>成功删除为true</returns>
		public string Delete(string itemtypecode)
		{
			// No exception handling here, so a failed delete throws to the caller instead of
			// returning a message.
			GetRules().Delete(itemtypecode);
			return "true";
		}
		/// <summary>		
		///  根据传入的collection内容更新到数据库表
		/// </summary>
		/// <param name="itemtypecode"></param>			
		/// <param name="objsxml">更新对象,为ItemTypes实体的xml串</param>
		/// <returns>返回更新后的ItemType实体的xml串</returns>
		public string Update(string itemtypecode,string objsxml)
		{
			ItemTypeCollection objs=new ItemTypeCollection();
			objs.ReadXml(objsxml);
			GetRules().Update(objs);
			// Returns the record for itemtypecode re-read after saving, not the posted XML.
			return GetItemTypeXml(itemtypecode);
		}

		/// <summary>		
		///  根据科目类Code返回科目类对象
		/// </summary>
		/// <param name="itemtypecode"></param>
		/// <returns></returns>
		public ItemType GetItemType(string itemtypecode)
		{
			return GetRules().GetItemType(itemtypecode);
		}
		
		/// <summary>		
		///  科目类
		/// </summary>
		/// <returns>返回ItemTypes实体</returns>
		public ItemTypeCollection GetItemTypes()
		{
			return GetRules().GetItemTypes();
		}

		/// <summary>		
		///  根据科目类Code返回科目类对象
		/// </summary>
		/// <returns>返回ItemType实体的sxml串</returns>
		public string GetItemTypeXml(string itemtypecode)
		{
			ItemTypeCollection objs=new ItemTypeCollection();
			objs.Add(GetRules().GetItemType(itemtypecode));
			return objs.GetXml();
		}

		/// <summary>		
		///  查找是否已经存在科目类
		/// </summary>
		/// <returns></returns>
		public bool Contains(string itemtypecode)
		{
			return GetRules().Contains(itemtypecode);
		}

		
	}
}
