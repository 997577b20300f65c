using System.Runtime.InteropServices;
using System.Collections;
using System.Data;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using static SelsaRo.U8.Framework.Login.UI.Cryptography;

namespace UFIDA.U8.UAP.Services.BizDAE.ConfigureServices
{
	/// <summary>
	/// 元数据发布Service的Proxy
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)] 
	[Guid("30C3F130-9B1B-4379-8642-BF201DF3710B")] 
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.ConfigureServices.ConfigureServiceProxy")] 
	public class ConfigureServiceProxy
	{
		/// <summary>
		/// 当前语言Id
		/// </summary>
		private string _languageId;
		/// <summary>
		/// 系统中心数据库连接串
		/// </summary>
		private string _strConn;
		/// <summary>
		/// 是否是远程服务
		/// </summary>
		private bool _beRemoting;
		/// <summary>
		/// 远程元数据配置服务器的信息
		/// </summary>
		private RemotingObjectInfo _remotingConfigeInfo;

		/// <summary>
		/// 远程元数据配置服务器的信息
		/// </summary>
		public RemotingObjectInfo RemotingConfigeServiceInfo
		{
			get
			{
				return _remotingConfigeInfo;
			}
		}

		/// <summary>
		/// 系统中心数据库连接串
		/// </summary>
		public string DBConnString
		{
			get
			{
				return _strConn;
			}
			set{
				RegexUtil reg = new RegexUtil();
				// The raw value is not stored; it is passed through RegexUtil.GetNetDBConnStr
				// first, so the getter returns the converted string, not necessarily what was
				// assigned.
				_strConn = reg.GetNetDBConnStr(value);
			}
		}

		/// <summary>
		/// 是否是远程服务
		/// </summary>
		public bool BeRemoting
		{
			get
			{
				return _beRemoting;
			}
			set
			{
				_beRemoting = value;
			}
		}

		/// <summary>
		/// 当前语言Id
		/// </summary>
		public string LanguageId
		{
			get
			{
				return _languageId;
			}
			set
			{
				_languageId = value;
			}
		}


		/// <summary>
		/// 构造器
		/// </summary>
		public ConfigureServiceProxy()
			: this("","")
		{
		}

		/// <summary>
		/// 构造器
		/// <example>
		/// 本示例为通过http协议访问应用服务器serverName上的ConfigureService。
		/// </example>
		/// </summary>
		/// <param name="serverName">应用服务器名</param>
		/// <param name="strConn">系统中心数据库连接串</param>
		public ConfigureServiceProxy(string serverName, string strConn)
			: this(serverName, -1, "http", strConn)
		{
			// An empty server name leaves LoginInfo.AppServer as it was, so the parameterless
			// constructor never overwrites an application server set elsewhere.
			if(serverName != ""){
				LoginInfo.AppServer = serverName;
			}
		}

		/// <summary>
		/// 构造器
		/// </summary>
		public ConfigureServiceProxy(string serverName, int port, string netProtocal, string strConn)
		{
			// Goes through the DBConnString setter so the connection string is converted before
			// any call builds an InvokeExtensionInfo from it.
			DBConnString = strConn;

			_remotingConfigeInfo = new RemotingObjectInfo();
			RemotingConfigeServiceInfo.ServerName = serverName;
			RemotingConfigeServiceInfo.Port = port;
			RemotingConfigeServiceInfo.NetProtocal = netProtocal;
			// A port of zero or less, including the -1 passed by the two-argument constructor,
			// selects the longer object URI under U8ApplicationEx; any positive port uses the bare
			// URI.
			if(port <= 0){
				//云平台
				RemotingConfigeServiceInfo.ObjectUri = "U8ApplicationEx/BizDAE_ConfigureService.rem";
			}
			else{
				RemotingConfigeServiceInfo.ObjectUri = "BizDAE_ConfigureService.rem";
			}
			// Always set to true here, whatever the protocol or port.
			BeRemoting = true;
		}

		#region function members

		/// <summary>
		/// 根据业务对象名判断系统中是否已存在该businessObject
		/// </summary>
		/// <param name="name">业务对象名。</param>
		/// <param name="notIncludeMetaID">需要排除的元数据Id</param>
		/// <returns>存在返回真。否则返回假。</returns>
		public bool ContainsBusinessObject(string name, string notIncludeMetaID){
			// Every public member follows this pattern: a new ConfigureService is made per call
			// and the current connection string travels with each request in a fresh
			// InvokeExtensionInfo.
			return this.GetRemotingConfigureService().ContainsBusinessObject(name, notIncludeMetaID, GetInvokeExtensionInfo());
		}
		/// <summary>
		/// 根据metaId判断系统中是否已存在该businessObject
		/// </summary>
		/// <param name="metaId">元数据Id</param>
		/// <returns>存在返回真。否则返回假。</returns>
		public bool ContainsBusinessObject(string metaId){
			return this.GetRemotingConfigureService().ContainsBusinessObject(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 取得所有的BusinessObject对象
		/// </summary>
		/// <returns>返回所有的BusinessObject</returns>
		public BusinessObject[] GetAllBusinessObject(){
			return this.GetRemotingConfigureService().GetAllBusinessObject(GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据Id取得一个BusinessObject对象
		/// <param name="metaId">metaId</param>
		/// </summary>
		/// <returns>返回BusinessObject</returns>
		public BusinessObject GetBusinessObject(string metaId){
			return this.GetRemotingConfigureService().GetBusinessObject(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据名字取得一个BusinessObject对象
		/// <param name="name">Name</param>
		/// </summary>
		/// <returns>返回BusinessObject</returns>
		public BusinessObject GetBusinessObjectByName(string name){
			return this.GetRemotingConfigureService().GetBusinessObjectByName(name, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据id列表取得BusinessObject对象
		/// <param name="metaIds">metaIds</param>
		/// </summary>
		/// <returns>返回指定的BusinessObject</returns>
		public BusinessObject[] GetBusinessObjects(string[] metaIds){
			return this.GetRemotingConfigureService().GetBusinessObjects(metaIds, GetInvokeExtensionInfo()); 
		}

		/// <summary>
		/// 更新一个BusinessObject对象
		/// </summary>
		/// <param name="bo">BusinessObject对象</param>
		public void UpdateBusinessObject(BusinessObject bo){
			this.GetRemotingConfigureService().UpdateBusinessObject(bo, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 更新一个BusinessObject对象数组
		/// </summary>
		/// <param name="bos">BusinessObject对象数组</param>
		public void UpdateBusinessObjects(BusinessObject[] bos){
			this.GetRemotingConfigureService().UpdateBusinessObjects(bos, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 取所有的BaseInfo列信息表
		/// </summary>
		public DataTable GetAllBOBaseInfo(){
			return this.GetRemotingConfigureService().GetAllBOBaseInfo(GetInvokeExtensionInfo());

		}

		/// <summary>
		/// 删除BusinessObject
		/// </summary>
		/// <param name="metaId">metaId</param>
		public void DeleteBusinessObject(string metaId){
			this.GetRemotingConfigureService().DeleteBusinessObject(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 删除BusinessObject
		/// </summary>
		/// <param name="metaIds">metaIds</param>
		public void DeleteBusinessObjects(string[] metaIds){
			this.GetRemotingConfigureService().DeleteBusinessObjects(metaIds, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据metaId判断系统中是否已存在该EntityRelation
		/// </summary>
		/// <param name="metaId">实体对象关系描述的metaId</param>
		/// <returns>存在返回真。否则返回假。</returns>
		public bool ContainsEntityRelation(string metaId){
			return this.GetRemotingConfigureService().ContainsEntityRelation(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据参数判断metaIDs所有的EntityRelations对象中有含有参数组成的EntityRelation实例
		/// </summary>
		/// <param name="entityId">实体元数据Id</param>
		/// <param name="propertyName">属性名</param>
		/// <param name="refEntityId">引用实体元数据Id</param>
		/// <param name="refPropertyName">引用实体属性名</param>
		/// <param name="burringMetaID">需要排除的MetaID</param>
		/// <returns>存在返回真。否则返回假。</returns>
		public bool ContainsEntityRelation(string entityId, string propertyName, 
			string refEntityId, string refPropertyName, string burringMetaID){
			return this.GetRemotingConfigureService().ContainsEntityRelation(
				entityId, propertyName, refEntityId, refPropertyName, burringMetaID, GetInvokeExtensionInfo());		
		}


		/// <summary>
		/// 取得所有的EntityRelation对象
		/// </summary>
		/// <returns>返回所有的EntityRelation</returns>
		public EntityRelation[] GetAllEntityRelations(){
			return this.GetRemotingConfigureService().GetAllEntityRelations(GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据Id取得一个EntityRelation对象EntityRelation
		/// </summary>
		/// <returns>返回EntityRelation</returns>
		public EntityRelation GetEntityRelation(string metaId){
			return this.GetRemotingConfigureService().GetEntityRelation(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据指定的实体关系id取实体关系表
		/// </summary>
		/// <param name="metaIds">实体关系metaId</param>
		/// <returns>返回EntityRelation[]</returns>
		public EntityRelation[] GetEntityRelations(string[] metaIds){
			return this.GetRemotingConfigureService().GetEntityRelations(metaIds, GetInvokeExtensionInfo()); 
		}

		/// <summary>
		/// 根据EntityID取rel
		/// </summary>
		/// <param name="entityID">entityID</param>
		/// <returns>返回EntityRelation[]</returns>
		public EntityRelation[] GetEntityRelationByEntityID(string entityID){
			return this.GetRemotingConfigureService().GetEntityRelationByEntityID(entityID, GetInvokeExtensionInfo()); 
		}

		/// <summary>
		/// 更新指定的EntityRelation对象数组
		/// </summary>
		/// <param name="ers">EntityRelation对象数组</param>
		public void UpdateEntityRelations(EntityRelation[] ers){
			this.GetRemotingConfigureService().UpdateEntityRelations(ers, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 更新指定的EntityRelation对象
		/// </summary>
		/// <param name="er">EntityRelation对象</param>
		public void UpdateEntityRelation(EntityRelation er){
			EntityRelation[] cs = new EntityRelation[1];
			cs[0] = er;
			// Wraps the single relation in a one-element array so single and batch updates share
			// one service path.
			this.UpdateEntityRelations(cs);
		}

		/// <summary>
		/// 删除EntityRelation
		/// </summary>
		/// <param name="metaId">EntityRelation对象的metaId</param>
		public void DeleteEntityRelation(string metaId){
			this.GetRemotingConfigureService().DeleteEntityRelation(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 删除EntityRelation对象数组
		/// </summary>
		/// <param name="metaIds">EntityRelation对象的metaId数组</param>
		public void DeleteEntityRelations(string[] metaIds){
			this.GetRemotingConfigureService().DeleteEntityRelations(metaIds, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据实体Id删除EntityRelation
		/// </summary>
		/// <param name="entityID">实体的metaId</param>
		public void DeleteEntityRelationByEntityID(string entityID){
			this.GetRemotingConfigureService().DeleteEntityRelationByEntityID(entityID, GetInvokeExtensionInfo());
		}


		/// <summary>
		/// 根据metaId判断系统中是否已存在该实体
		/// </summary>
		/// <param name="metaId">实体对象的metaId</param>
		/// <returns>存在返回真。否则返回假。</returns>
		public bool ContainsEntity(string metaId){
			return this.GetRemotingConfigureService().ContainsEntity(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 取得所有的Entity对象
		/// </summary>
		/// <returns>返回所有的Entity</returns>
		public Entity[] GetAllEntities(){
			// The service returns an untyped ArrayList; CopyTo throws if any element is not an
			// Entity, and an empty list yields an empty array.
			ArrayList result = this.GetRemotingConfigureService().GetAllEntities(GetInvokeExtensionInfo());
			Entity[] items = new Entity[ result.Count];
			result.CopyTo(items);
			return items;

		}

		/// <summary>
		/// 根据id取得实体列表
		/// </summary>
		/// <param name="metaIds">实体元数据Ids</param>
		/// <returns>array对象</returns>
		public Entity[] GetEntities(string[] metaIds){
			ArrayList result =  this.GetRemotingConfigureService().GetEntities(metaIds, GetInvokeExtensionInfo());
			Entity[] items = new Entity[ result.Count];
			result.CopyTo(items);
			return items;
		}

		/// <summary>
		/// 根据Id取得一个实体对象Entity
		/// <param name="metaId">metaId</param>
		/// </summary>
		/// <returns>返回Entity</returns>
		public Entity GetEntity(string metaId){
			return this.GetRemotingConfigureService().GetEntity(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 更新一个指定的Entity对象,如果存在则覆盖
		/// </summary>
		/// <param name="entity">Entity对象</param>
		public void UpdateEntity(Entity entity){
			this.GetRemotingConfigureService().UpdateEntity(entity, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 更新指定Entity对象数组,如果存在则覆盖 
		/// </summary>
		/// <param name="entities">Entity对象数组</param>
		public void UpdateEntities(Entity[] entities){
			// The service expects an ArrayList, so the array is copied; a null entities argument
			// throws here before any remote call.
			ArrayList entityList = new ArrayList(entities);
			this.GetRemotingConfigureService().UpdateEntities(entityList, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 取所有的BaseInfo列信息表
		/// </summary>
		public DataTable GetAllEntityBaseInfo(){
			return this.GetRemotingConfigureService().GetAllEntityBaseInfo(GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 删除实体对象
		/// </summary>
		/// <param name="metaId">metaId</param>
		public void DeleteEntity(string metaId){
			this.GetRemotingConfigureService().DeleteEntity(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 删除实体对象数组
		/// </summary>
		/// <param name="metaIds">实体元数据Id</param>
		public void DeleteEntities(string[] metaIds){
			this.GetRemotingConfigureService().DeleteEntities(metaIds, GetInvokeExtensionInfo()); 
		}


		/// <summary>
		/// 根据metaId判断系统中是否已存在该PhysicsTable
		/// </summary>
		/// <param name="metaId">物理表元数据Id</param>
		/// <returns>存在返回真。否则返回假。</returns>
		public bool ContainsTable(string metaId){
			return this.GetRemotingConfigureService().ContainsTable(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 更新一个物理表信息
		/// </summary>
		/// <param name="table">物理表对象</param>
		public void UpdateTable(PhysicsTable table)
		{
			this.GetRemotingConfigureService().UpdateTable(table, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 删除物理表
		/// </summary>
		/// <param name="metaId">物理表元数据Id</param>
		public void DeleteTable(string metaId){
			this.GetRemotingConfigureService().DeleteTable(metaId, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 根据id的数组删除物理表
		/// </summary>
		/// <param name="metaIds">物理表元数据Id数组</param>
		public void DeleteTables(string[] metaIds){
			this.GetRemotingConfigureService().DeleteTables(metaIds, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 取得所有物理表
		/// </summary>
		/// <returns>物理表对象数组</returns>
		public PhysicsTable[] GetAllTable(){
			return this.GetRemotingConfigureService().GetAllTable(GetInvokeExtensionInfo()); 
		}

		/// <summary>
		/// 根据id的数组取物理表
		/// </summary>
		/// <param name="metaIds">元数据Ids</param>
		/// <returns>物理表对象数组</returns>
		public PhysicsTable[] GetTables(string[] metaIds)		{
			return this.GetRemotingConfigureService().GetTables(metaIds, GetInvokeExtensionInfo()); 
		}

		/// <summary>
		/// 根据metaId取物理表
		/// </summary>
		/// <param name="metaId">元数据Id</param>
		/// <returns>物理表对象</returns>
		public PhysicsTable GetTable(string metaId){
			return this.GetRemotingConfigureService().GetTable(metaId, GetInvokeExtensionInfo()); 
		}

		/// <summary>
		/// 更新指定的物理表数组
		/// </summary>
		/// <param name="tables">物理表对象数组</param>
		public void UpdateTables(PhysicsTable[] tables){
			this.GetRemotingConfigureService().UpdateTables(tables, GetInvokeExtensionInfo());
		}

		/// <summary>
		/// 取所有的BaseInfo列信息表
		/// </summary>
		public DataTable GetAllTableBaseInfo(){
			return this.GetRemotingConfigureService().GetAllTableBaseInfo(GetInvokeExtensionInfo());
		}


		/// <summary>
		/// 取枚举
		/// </summary>
		/// <param name="metaId">枚举元数据Id</param>
		/// <param name="languageId">语言id</param>
		public EnumMeta GetEnumMeta(string metaId, string languageId)
		{
			// languageId is accepted but not forwarded; the service call receives only the
			// metadata Id and the connection info.
			return this.GetRemotingConfigureService().GetEnumMeta(metaId, GetInvokeExtensionInfo()); 
		}

		/// <summary>
		/// 取得所有的枚举
		/// </summary>
		/// <param name="languageId">语言id</param>
		public EnumMeta[] GetAllEnumMeta(string languageId){
			// As with GetEnumMeta, languageId does not reach the service call.
			return this.GetRemotingConfigureService().GetAllEnumMeta(GetInvokeExtensionInfo()); 
		}

		#endregion
		#region some reusable private function
		/// <summary>
		/// 取配置服务
		/// </summary>
		private ConfigureService GetRemotingConfigureService()
		{
			// Returns a new instance on every call; no service object is shared between
			// operations.
			return new ConfigureService();
		}

		/// <summary>
		/// 取调用扩展信息
		/// </summary>
		private InvokeExtensionInfo GetInvokeExtensionInfo(){
			// Reads _strConn at call time, so a later change to DBConnString affects subsequent
			// calls. The second argument is always null.
			return new InvokeExtensionInfo(_strConn, null);
		}
		#endregion

	}
}
