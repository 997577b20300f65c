/*
 * Holds one link between a property of one entity and a property of a referenced entity, along
 * with project and relation identifiers, display names and a custom setting. The class is exposed
 * to COM through its ProgId and dual class interface. Equality treats the link as undirected,
 * matching either orientation, and ignores the identifiers and names.
 */
using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region-- EntityRelation 类的定义 --
	/// <summary>
	/// EntityRelation 的摘要说明。
	/// </summary>
	[Serializable]
	[Guid("6E2B372F-A688-4790-907D-06B008E65E59")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.EntityRelation")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class EntityRelation
	{
		#region EntityRelation 构造函数

		/// <summary>
		/// The default constructor leaves every text property empty, and the six-argument form
		/// leaves EntityName and RefEntityName empty.
		/// </summary>
		public EntityRelation():this("","","","","",""){}
		public EntityRelation(string relationId,string projectNo,string  entityId,string propertyName,string refEntityID,string refPropertyName):this(relationId,projectNo,entityId,"",propertyName,refEntityID,"",refPropertyName){}
		public EntityRelation(string relationId,string projectNo,string  entityId,string entityName,string propertyName,string refEntityID,string refEntityName,string refPropertyName)
		{
			this.RelationID = relationId;
			this.ProjectNo = projectNo;
			this.EntityID = entityId;
			this.EntityName = entityName;
			this.PropertyName = propertyName;
			this.RefEntityID = refEntityID;
			this.RefEntityName = refEntityName;
			this.RefPropertyName = refPropertyName;
			// Each relation gets its own new custom setting, disabled at first. CustomSetting has
			// no setter, so the setting can only be changed in place.
			this._customSetting = new RelationCustomSetting();
			this.CustomSetting.Enable = false;			
		}

		#endregion 
	        #region 属性
	        private string _relationId;
	        private string _entityId;
	        private string _entityName;
	        private string _propertyName;
	        private string _refEntityID;
	        private string _refEntityName;
	        private string _refPropertyName;
	        private string _projectNo;
	        private RelationCustomSetting _customSetting;
	        #region 公开属性
	        public string RelationID
	        {
	            get
	            {
	                return _relationId;
	            }
	            set 
	            {_relationId = value;}
	        }

	        public string EntityID
	        {
	            get
	            {
	                return _entityId;
	            }
	            set 
	            {_entityId = value; }
	        }
	        public string EntityName
	        {
	            get
	            {
	                return _entityName;
	            }
	            set 
	            {_entityName = value; }
	        }

	        public string PropertyName
	        {
	            get
	            {
	                return _propertyName;
	            }
	            set 
	            {_propertyName = value; }
	        }

	        public string RefEntityID
	        {
	            get
	            {
	                return _refEntityID;
	            }
	            set 
	            {_refEntityID = value; }
	        }

	        public string RefEntityName
	        {
	            get
	            {
	                return _refEntityName;
	            }
	            set 
	            {_refEntityName = value; }
	        }

	        public string RefPropertyName
	        {
	            get
	            {
	                return _refPropertyName;
	            }
	            set 
	            {_refPropertyName = value; }
	        }
	        public string ProjectNo
	        {
	            get
	            {
	                return _projectNo;
	            }
	            set 
	            {_projectNo = value;}
	        }
	        public RelationCustomSetting CustomSetting
	        {
	            get
	            {
	                return _customSetting;
	            }
	        }
	        #endregion
	        #endregion
		#region 方法
		/// <summary>
		/// Two relations are equal if their endpoints match as written or swapped, so A.p to B.q
		/// equals B.q to A.p. In both cases the custom settings must also be equal under ==.
		/// RelationID, ProjectNo and the two names are not compared, and a null or
		/// non-EntityRelation argument gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			EntityRelation comparer = obj  as EntityRelation;

			if(comparer == null)
				return false;

			return 
				(
					(comparer.EntityID == EntityID 
					&& comparer.PropertyName == PropertyName 
					&& comparer.RefEntityID == RefEntityID 
					&& comparer.RefPropertyName == RefPropertyName 					
					&& comparer.CustomSetting == CustomSetting)
					||
					(comparer.EntityID == RefEntityID 
					&& comparer.PropertyName == RefPropertyName 
					&& comparer.RefEntityID == EntityID 
					&& comparer.RefPropertyName == PropertyName 					
					&& comparer.CustomSetting == CustomSetting)
				);
		}
		/// <summary>
		/// The hash is taken from the ToString text, which is built from the four endpoint values
		/// in their written order.
		/// </summary>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		public override string ToString()
		{
			// With EntityID A, PropertyName p, RefEntityID B and RefPropertyName q, the result is
			// EntityID:A,PropertyName:p,RefEntityID:B,RefPropertyName:q.
			string relation = "EntityID:{0},PropertyName:{1},RefEntityID:{2},RefPropertyName:{3}";
			relation = string.Format(relation,EntityID,PropertyName,RefEntityID,RefPropertyName);
			return relation;
		}
		#endregion
	}
	#endregion
}
