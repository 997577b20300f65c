/*
 * Holds a header record made of a title, a description and ten display flags: an R and a W flag
 * for each of five areas, named Cust, Person, Inv, User and Dept. Each setter writes its private
 * field first. It then passes the same value to the indexer inherited from EntityObject, under a
 * key spelled like the property, so both copies match only while values go through the properties.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Common
{
	/// <summary>
	/// 实体视图:人员授权表头视图类。
	/// </summary>
	[System.Serializable]
	public class PersonAuthHeaderViewData : EntityObject
	{
		#region 类变量

		private string mcTitle;
		private string mcDesc;
		private bool mbCustAuthRDisplay;
		/// <summary>
		/// Only the Person R and W flags start true. The initializer sets the field alone, so the
		/// inherited indexer is not written for these keys until their setters run.
		/// </summary>
		private bool mbPersonAuthRDisplay = true;
		private bool mbInvAuthRDisplay;
		private bool mbUserAuthRDisplay;
		private bool mbDeptAuthRDisplay;
		private bool mbCustAuthWDisplay;
		private bool mbPersonAuthWDisplay = true;
		private bool mbInvAuthWDisplay;
		private bool mbUserAuthWDisplay;
		private bool mbDeptAuthWDisplay;
		#endregion

		/// <summary>
		/// Leaves every field at the defaults above and writes nothing to the indexer.
		/// </summary>
		public PersonAuthHeaderViewData()
		{
		}

		#region 类属性

	


		public string cTitle
		{
			get{ return mcTitle;}
			set
			{ 
				mcTitle = value;
				// The key string must match the property name. Renaming one without the other
				// leaves the indexer entry under the old name.
				this["cTitle"] = value;
			}
		}

	


		public string cDesc
		{
			get{ return mcDesc;}
			set
			{ 
				mcDesc = value;
				this["cDesc"] = value;
			}
		}

	


		public bool bCustAuthRDisplay
		{
			get{ return mbCustAuthRDisplay;}
			set
			{ 
				mbCustAuthRDisplay = value;
				this["bCustAuthRDisplay"] = value;
			}
		}

	


		public bool bPersonAuthRDisplay
		{
			get{ return mbPersonAuthRDisplay;}
			set
			{ 
				mbPersonAuthRDisplay = value;
				this["bPersonAuthRDisplay"] = value;
			}
		}

	


		public bool bInvAuthRDisplay
		{
			get{ return mbInvAuthRDisplay;}
			set
			{ 
				mbInvAuthRDisplay = value;
				this["bInvAuthRDisplay"] = value;
			}
		}

	


		public bool bUserAuthRDisplay
		{
			get{ return mbUserAuthRDisplay;}
			set
			{ 
				mbUserAuthRDisplay = value;
				this["bUserAuthRDisplay"] = value;
			}
		}

	


		public bool bDeptAuthRDisplay
		{
			get{ return mbDeptAuthRDisplay;}
			set
			{ 
				mbDeptAuthRDisplay = value;
				this["bDeptAuthRDisplay"] = value;
			}
		}

	


		public bool bCustAuthWDisplay
		{
			get{ return mbCustAuthWDisplay;}
			set
			{ 
				mbCustAuthWDisplay = value;
				this["bCustAuthWDisplay"] = value;
			}
		}

	


		public bool bPersonAuthWDisplay
		{
			get{ return mbPersonAuthWDisplay;}
			set
			{ 
				mbPersonAuthWDisplay = value;
				this["bPersonAuthWDisplay"] = value;
			}
		}

	


		public bool bInvAuthWDisplay
		{
			get{ return mbInvAuthWDisplay;}
			set
			{ 
				mbInvAuthWDisplay = value;
				this["bInvAuthWDisplay"] = value;
			}
		}

	


		public bool bUserAuthWDisplay
		{
			get{ return mbUserAuthWDisplay;}
			set
			{ 
				mbUserAuthWDisplay = value;
				this["bUserAuthWDisplay"] = value;
			}
		}

	


		public bool bDeptAuthWDisplay
		{
			get{ return mbDeptAuthWDisplay;}
			set
			{ 
				mbDeptAuthWDisplay = value;
				this["bDeptAuthWDisplay"] = value;
			}
		}

	
		#endregion
	}
}
