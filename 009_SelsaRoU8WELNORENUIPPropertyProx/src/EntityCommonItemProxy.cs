/*
 * Formats an entity's audit fields (who created and last modified it, and when) as display strings
 * and writes them into an XmlDataCreator under a caller prefix. Each property returns an empty
 * string when no item is wrapped or its field is null. User properties resolve the stored ID to a
 * user name through UserRef.Instance. ID is always null, while SameTargetInstance compares the
 * wrapped item by reference.
 */
using SelsaRo.U8.Framework.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
	public class EntityCommonItemProxy : PropertyProxyBase
	{
		/// <summary>
		/// Typed as the interface so that both constructors, one taking the concrete class and one
		/// the interface, feed the same field; it may be null.
		/// </summary>
		private SelsaRo.U8.Framework.BE.IEntityCommonItem __commontItem;

		public EntityCommonItemProxy(SelsaRo.U8.Framework.BE.EntityCommonItem aCommonItem)
		{
			this.__commontItem = aCommonItem;
		}

		public EntityCommonItemProxy(SelsaRo.U8.Framework.BE.IEntityCommonItem aCommonItem)
		{
			this.__commontItem = aCommonItem;
		}

		public string CreateUser
		{
			get
			{
				if (this.__commontItem == null || this.__commontItem.IsPropertyNull("CreateUser"))
				{
					return string.Empty;
				}
				string _userID = this.__commontItem.CreateUser;
				// Looks up the stored ID; when the user is not a valid reference or has no
				// UserName, the raw ID is returned, so an ID "u01" with no user record comes back
				// as "u01".
				SelsaRo.U8.BAS.BE.UserRefItem _UserItem = SelsaRo.U8.BAS.BE.UserRef.Instance[_userID];
				if (SelsaRo.U8.BAS.BE.UserRef.Instance.IsValidRefItem(_UserItem) && !_UserItem.IsPropertyNull("UserName"))
				{
					return _UserItem.UserName;
				}
				return _userID;
			}
		}

		public string CreateDate
		{
			get
			{
				if (this.__commontItem == null || this.__commontItem.IsPropertyNull("CreateDate"))
				{
					return string.Empty;
				}
				// ToLongDateString follows the current culture, while the time properties use a
				// fixed year-month-day pattern with 24-hour time.
				return this.__commontItem.CreateDate.ToLongDateString();
			}
		}

		public string CreateTime
		{
			get
			{
				if (this.__commontItem == null || this.__commontItem.IsPropertyNull("CreateTime"))
				{
					return string.Empty;
				}
				return this.__commontItem.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
			}
		}

		public string ModifyUser
		{
			get
			{
				if (this.__commontItem == null || this.__commontItem.IsPropertyNull("ModifyUser"))
				{
					return string.Empty;
				}
				string _userID = this.__commontItem.ModifyUser;
				SelsaRo.U8.BAS.BE.UserRefItem _UserItem = SelsaRo.U8.BAS.BE.UserRef.Instance[_userID];
				if (SelsaRo.U8.BAS.BE.UserRef.Instance.IsValidRefItem(_UserItem) && !_UserItem.IsPropertyNull("UserName"))
				{
					return _UserItem.UserName;
				}
				return _userID;
			}
		}

		public string ModifyDate
		{
			get
			{
				if (this.__commontItem == null || this.__commontItem.IsPropertyNull("ModifyDate"))
				{
					return string.Empty;
				}
				return this.__commontItem.ModifyDate.ToLongDateString();
			}
		}

		public string ModifyTime
		{
			get
			{
				if (this.__commontItem == null || this.__commontItem.IsPropertyNull("ModifyTime"))
				{
					return string.Empty;
				}
				return this.__commontItem.ModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
			}
		}

		public static void AppendStandardXmlData(SelsaRo.U8.Framework.BE.EntityCommonItem aCommonItem, XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			EntityCommonItemProxy _Proxy = new EntityCommonItemProxy(aCommonItem);
			_Proxy.AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
		}

		public override void AppendStandardXmlData(XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			// All six keys are written unconditionally, empty when a value is missing, so the
			// output has the same shape for any item.
			aXmlCreator.AddData(aPropertyPrefix + "CreateUser", this.CreateUser);
			aXmlCreator.AddData(aPropertyPrefix + "CreateDate", this.CreateDate);
			aXmlCreator.AddData(aPropertyPrefix + "CreateTime", this.CreateTime);
			aXmlCreator.AddData(aPropertyPrefix + "ModifyUser", this.ModifyUser);
			aXmlCreator.AddData(aPropertyPrefix + "ModifyDate", this.ModifyDate);
			aXmlCreator.AddData(aPropertyPrefix + "ModifyTime", this.ModifyTime);
		}

		/// <summary>
		/// 更改默认实现
		/// </summary>
		public override object ID
		{
			get
			{
				return null;
			}
		}
		
		public override bool SameTargetInstance(object aTarget)
		{
			return this.__commontItem == aTarget;
		}
	}
}
