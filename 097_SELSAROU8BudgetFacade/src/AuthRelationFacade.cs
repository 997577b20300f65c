/*
 * Serves as the web-facing entry point for authorization relations. It parses caller XML into
 * AuthRelation objects and an ID-to-order map, then passes them to a lazily created
 * AuthRelationRules instance. Update and delete calls run between ApplyTask and FreeTask on one
 * fixed task ID, and report the literal "true" on success or the exception message otherwise. Read
 * methods combine stored relations with the key-to-name map from GetAllRelAuths, returning XML, a
 * SortedList, or a CELL grid drawn by RelAuthWriter.
 */
using System;
using System.Xml;
using System.Collections;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Rules;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;


namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 权限关系的外观类。
	/// </summary>
	public class AuthRelationFacade : FacadeBase
	{

		#region 基础设置



		//执行时遵守的任务不可更改
		private const string taskID="BM01060102";

		/// <summary>
		/// Created on the first GetRules call with the current login data, then reused for the rest
		/// of this facade's lifetime.
		/// </summary>
		private AuthRelationRules mRules;
		private AuthRelationRules GetRules()
		{
			if(mRules==null)
			{
				mRules = new AuthRelationRules(GetLoginData(),null);
			}
			return mRules;
		}


		/// <summary>
		/// Built lazily in the same way as mRules.
		/// </summary>
		private AuthRelationAccess mAccess;
		private AuthRelationAccess GetAccess()
		{
			if(mAccess==null)
			{
				mAccess = new AuthRelationAccess(GetLoginData(),null);
			}
			return mAccess;
		}

		#endregion





		//构造函数
		#region 构造函数

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public AuthRelationFacade(SELSARO.U8.Budget.SystemFramework.LoginData objLogin) : base(objLogin)
		{
		}
		#endregion

		//供Web界面调用的方法
		#region 供Web界面调用的方法

		/// <summary>
		/// 更新权限关系
		/// </summary>
		/// 示例参数:
		/// <根层>
		/// <AuthRelations>
		///   <RelAuthID></RelAuthID>
		///    <RelAuthName></RelAuthName>
		///    <RelAuthKey1></RelAuthKey1>
		///    <RelAuthKey2></RelAuthKey2>
		///    <RelAuthKey3></RelAuthKey3>
		///    <RelAuthKey4></RelAuthKey4>
		///    <OwnRelAuth></OwnRelAuth>
		///    <RelAuthVersion>123</RelAuthVersion>
		///    <CreatePerson></CreatePerson>
		///    <CreateDate></CreateDate>
		///    <BudgetMaking>True</BudgetMaking>
		///    <BudgetControl>True</BudgetControl>
		/// </AuthRelations>
		/// <UpdateOrders>
		///   <Order>
		///    <RelAuthID>RA001</RelAuthID>
		///    <NewOrder>3</NewOrder>
		///   </Order>
		///  <Order>
		///    <RelAuthID>RA002</RelAuthID>
		///    <NewOrder>1</NewOrder>
		///   </Order>
		///  </UpdateOrders>
		/// 	</根层>
		public string UpdateAuthRelation(string authRelsXml)
		{			


			// ApplyTask sits inside the try, so the finally block calls FreeTask on every exit,
			// including when ApplyTask itself throws.
			try
			{
				ApplyTask(taskID);

				XmlDocument xml=new XmlDocument();
				// A null resolver stops caller-supplied XML from pulling in external entities or
				// DTDs while loading.
				xml.XmlResolver=null;
				xml.LoadXml(authRelsXml);

				XmlElement root=xml.DocumentElement;
				// If AuthRelations is absent, this returns null and the foreach throws; the
				// general catch then returns that exception's message instead of "true".
				XmlNode authRelNode=root.SelectSingleNode("AuthRelations");

				ArrayList authrels=new ArrayList();
				// Each child element is one relation, handed to AuthRelation.ReadXml as its own
				// XML fragment.
				foreach(XmlNode node in authRelNode.ChildNodes)
				{
					AuthRelation authrel=new AuthRelation();
					authrel.ReadXml(node.OuterXml);
					authrels.Add(authrel);
					CustomArchiveAccess customArchiveAccess=new CustomArchiveAccess(GetLoginData(),null);
					// Non-empty keys other than the built-in Form, Item and Organ are looked up as
					// custom archives, and any exception from GetArchive ends the update before
					// the rules run. The returned archive is not used.
					if(authrel.RelAuthKey1!="" &&authrel.RelAuthKey1!="Form" && authrel.RelAuthKey1!="Item" && authrel.RelAuthKey1!="Organ")
						customArchiveAccess.GetArchive(authrel.RelAuthKey1);
					if(authrel.RelAuthKey2!="" &&authrel.RelAuthKey2!="Form" && authrel.RelAuthKey2!="Item" && authrel.RelAuthKey2!="Organ")
						customArchiveAccess.GetArchive(authrel.RelAuthKey2);
					if(authrel.RelAuthKey3!="" &&authrel.RelAuthKey3!="Form" && authrel.RelAuthKey3!="Item" && authrel.RelAuthKey3!="Organ")
						customArchiveAccess.GetArchive(authrel.RelAuthKey3);
					if(authrel.RelAuthKey4!="" &&authrel.RelAuthKey4!="Form" && authrel.RelAuthKey4!="Item" && authrel.RelAuthKey4!="Organ")
						customArchiveAccess.GetArchive(authrel.RelAuthKey4);
				}

				XmlNode orderNode=root.SelectSingleNode("UpdateOrders");
				Hashtable hashTable=new Hashtable();
				// Each Order child supplies RelAuthID and NewOrder; a missing child element makes
				// SelectSingleNode return null and InnerText throw.
				foreach(XmlNode node in orderNode.ChildNodes)
				{
					string strID=node.SelectSingleNode("RelAuthID").InnerText;
					string strOrder=node.SelectSingleNode("NewOrder").InnerText;

					// Hashtable.Add throws on a repeated ID, so two Order entries for RA001 abort
					// the whole update. Order values stay strings.
					hashTable.Add(strID,strOrder);
				}

				// The rules receive every parsed relation together with the order map in a single
				// call.
				GetRules().UpdateAuthRelation(authrels,hashTable);
				return "true";
			}
			catch(AppException ex)
			{
				// Both catch blocks return only the message, so callers tell success from failure
				// by comparing against "true".
				return ex.Message;
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				FreeTask(taskID);
			}
		}

		#region 删除权限关系
		/// <summary>
		/// 删除权限关系
		/// </summary>
		public string DelAuthRelation(string authRelID)
		{

			try
			{
				ApplyTask(taskID);
				// Runs under the same task ID as updates.
				GetRules().DelAuthRelation(authRelID);
				return "true";
			}
			catch(AppException ex)
			{
				return ex.Message;
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				FreeTask(taskID);
			}

		}
		#endregion

		#region 获得权限关系

		/// <summary>
		/// 获得权限关系
		/// </summary>
		public ArrayList GetAuthRelations()
		{
			return GetRules().GetAuthRelations();
		}
		
		/// <summary>
		/// CELL界面专用--获得权限关系
		/// </summary>
		public string GetAuthRelationsCell()
		{
			// Pairs each relation with the key-to-name map so RelAuthWriter can show readable
			// compositions; CellOperation.Operate produces the returned string.
			ArrayList authRelations=GetAuthRelations();
			SortedList dicLevels=GetAllRelAuths();
			return new CellOperation(new RelAuthWriter(authRelations,dicLevels)).Operate();
		}
		#endregion
		
		#region 根据权限关系ID获得其xml字符串,出错时返回以err:开头的信息

		public string GetAuthRelation(string relAuthID)
		{
			try
			{
				// Errors come back as text prefixed with "err:" rather than as exceptions, so
				// callers must check that prefix before parsing the result as XML.
				AuthRelation authRel=GetRules().GetAuthRelation(relAuthID);
				return authRel.GetXml();
			}
			catch(AppException ex)
			{
				return "err:"+ex.Message;
			}
			catch(Exception ex)
			{
				return "err:"+ex.Message;
			}
		}
		#endregion

		public string GetAllSelectedObjs()
		{
			// Emits one Item element per map entry in ascending key order, for example <Item
			// Key="Form" Name="预算表"/>.
			SortedList sortedList=GetAllRelAuths();
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<root></root>");
			XmlElement root=doc.DocumentElement;
			foreach(string key in sortedList.Keys)
			{
				XmlElement element= doc.CreateElement("Item");
				XmlAttribute keyAttr=doc.CreateAttribute("Key");
				keyAttr.InnerText=key;
				XmlAttribute valueAttr=doc.CreateAttribute("Name");
				valueAttr.InnerText=sortedList[key].ToString();

				element.Attributes.Append(keyAttr);
				element.Attributes.Append(valueAttr);

				root.AppendChild(element);

			}

			return doc.InnerXml;
		}
		
		#region 获得所有权限关系
		/// <summary>
		/// Keys are the dimension keys and values are their display names. Item and Form are always
		/// present and caliber archives follow. An archive key equal to Item, Form or one already
		/// added makes Add throw. Organ is added when no archive already uses that key.
		/// </summary>
		public SortedList GetAllRelAuths()
		{
			SortedList hashTable=new SortedList();
			hashTable.Add("Item","预算项目");
			hashTable.Add("Form","预算表");
			// Caliber archives come from a separate facade that uses the same login data.
			CaliberArchiveFacade caliberArchiveFacade=new CaliberArchiveFacade(GetLoginData());
			ArchiveCollection caliberArchives=caliberArchiveFacade.GetCaliberArchives();
			foreach(Archive archive in caliberArchives)
			{
				hashTable.Add(archive.Key,archive.Name);
			}
			if(!hashTable.ContainsKey("Organ"))
				hashTable.Add("Organ","预算组织");


			return hashTable;

		}
		#endregion

		#region 根据权限ID获得关系表名

		/// <summary>
		/// 根据权限ID获得关系表名
		/// </summary>
		/// <param name="relAuthID"></param>
		public string GetRelAuthsName(string relAuthID)
		{
			// Always writes eight elements, Key1/Name1 through Key4/Name4; unused slots stay
			// empty. For keys Item, Organ, "", "" the result is Key1=Item, Name1=预算项目, Key2=Organ,
			// Name2=预算组织, followed by four empty elements.
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<root></root>");
			XmlElement root=doc.DocumentElement;
			SortedList dicsLevelNames=GetAllRelAuths();

			AuthRelation authRelation=GetRules().GetAuthRelation(relAuthID);
			ArrayList relAuths=new ArrayList();
			relAuths.Add(authRelation.RelAuthKey1);
			relAuths.Add(authRelation.RelAuthKey2);
			relAuths.Add(authRelation.RelAuthKey3);
			relAuths.Add(authRelation.RelAuthKey4);
			int index=1;
			foreach(string key in relAuths)
			{
				XmlElement elementKey= doc.CreateElement("Key"+index);
				XmlElement elementName= doc.CreateElement("Name"+index);
				if(key!="")
				{
					// Throws if the stored key has no entry in GetAllRelAuths.
					string name=dicsLevelNames[key].ToString();
					elementKey.InnerText=key;
					elementName.InnerText=name;
				}
				else
				{
					elementKey.InnerText="";
					elementName.InnerText="";
				}
				root.AppendChild(elementKey);
				root.AppendChild(elementName);

				index++;
			}
			return doc.InnerXml;
		}

		/// <summary>
		/// 根据权限ID获得关系表名
		/// </summary>
		/// <param name="relAuthID"></param>
		public SortedList GetRelAuthsNameHT(string relAuthID)
		{
			// Maps slot number to "key'name". Empty slots are skipped without renumbering, so keys
			// Item, "", Organ give entries 1 and 3. A key missing from the name map gives a null
			// lookup, which yields "key'" instead of throwing.
			SortedList hTable=new SortedList();
			SortedList dicsLevelNames=GetAllRelAuths();

			AuthRelation authRelation=GetRules().GetAuthRelation(relAuthID);
			if(authRelation.RelAuthKey1!="")
				hTable.Add(1,authRelation.RelAuthKey1+"'"+dicsLevelNames[authRelation.RelAuthKey1]);
			if(authRelation.RelAuthKey2!="")
				hTable.Add(2,authRelation.RelAuthKey2+"'"+dicsLevelNames[authRelation.RelAuthKey2]);
			if(authRelation.RelAuthKey3!="")
				hTable.Add(3,authRelation.RelAuthKey3+"'"+dicsLevelNames[authRelation.RelAuthKey3]);
			if(authRelation.RelAuthKey4!="")
				hTable.Add(4,authRelation.RelAuthKey4+"'"+dicsLevelNames[authRelation.RelAuthKey4]);

			return hTable;
		}
		#endregion


		#endregion

	}


	/// <summary>
	/// Renders the relations as a CELL grid, with headers in row 0 and one row per relation below
	/// them.
	/// </summary>
	internal class RelAuthWriter : CellOperator
	{
		ArrayList relAuths;
		SortedList lists;
		public RelAuthWriter(ArrayList relAuths,SortedList lists)
		{
			this.relAuths=relAuths;
			this.lists=lists;
		}

			
		protected override void DO(CELL50LibU.CellClass cell)
		{
			// Adds an entry to the caller's list itself; SortedList.Add throws if "" is already
			// present, so a list can pass through DO only once.
			lists.Add("","");
			string[] names={"序号","名称","构成","预算编制","预算控制"};
			// Six columns: column 0 is hidden below and the five headers fill columns 1 to 5.
			cell.SetCols(names.Length+1,0);
			cell.SetRows(relAuths.Count+1,0);

			for(int i=0;i<names.Length;i++)
			{
				cell.S(i+1,0,0,names[i]);
			}

			for(int i=0;i<relAuths.Count;i++)
			{				
				AuthRelation authrel=(AuthRelation)relAuths[i];
				string relAuthID=authrel.RelAuthID;
				string relAuthName=authrel.RelAuthName;
				string key1=authrel.RelAuthKey1;
				string key2=authrel.RelAuthKey2;
				string key3=authrel.RelAuthKey3;
				string key4=authrel.RelAuthKey4;
				bool	budgetMaking=authrel.BudgetMaking;
				bool	budgetControl=authrel.BudgetControl;
				int order=authrel.Order;

				// Joins all four keys with apostrophes, so Item, Organ, "", "" becomes
				// "Item'Organ''". This string is stored as the column 3 note and matched below.
				string key5=key1+"'"+key2+"'"+key3+"'"+key4;

				string top="";
				// Builds names joined by "+", for example "预算项目+预算组织", after the trailing "+" is
				// removed. If all four keys are empty, top is "" and Remove(-1,1) throws.
				if(key1!="")top+=lists[key1]+"+";
				if(key2!="")top+=lists[key2]+"+";
				if(key3!="")top+=lists[key3]+"+";
				if(key4!="")top+=lists[key4]+"+";
				top=top.Remove(top.Length-1,1);


				cell.SetColHidden(0,0);
				// Column 1 holds the order, column 2 the name with the relation ID as its note,
				// and column 3 the composition button.
				cell.S(1,i+1,0,order.ToString());
				cell.SetCellInput(1,i+1,0,5);	

				cell.S(2,i+1,0,relAuthName); 
				cell.SetCellTextStyle(2,i+1,0,3);

				cell.SetCellNumType(2,i+1,0,7);
				cell.SetCellNote(2,i+1,0,relAuthID);

				cell.SetButtonCell(3,i+1,0,"...",0,"",5);	
				cell.S(3,i+1,0,top);
				cell.SetCellNote(3,i+1,0,key5);

				cell.SetCheckCell(4,i+1,0,"",2);
				cell.SetCheckCell(5,i+1,0,"",2);	

				// Check cells are stored as 1.0 for true and 0.0 for false.
				if(budgetMaking)		cell.SetCellDouble(4,i+1,0,1.0);
				else cell.SetCellDouble(4,i+1,0,0.0);
				if(budgetControl)		cell.SetCellDouble(5,i+1,0,1.0);	
				else cell.SetCellDouble(5,i+1,0,0.0);


				// Only the exact compositions Organ, Item, or Item then Organ set input mode 1 on
				// both check columns. Any key string containing "Form", including a custom key
				// with that substring, forces column 4 to 1.0 and sets mode 5 on both.
				if(key5=="Organ'''" || key5=="Item'''" || key5=="Item'Organ''")
				{
					cell.SetCellInput(4,i+1,0,1);
					cell.SetCellInput(5,i+1,0,1);
				}
				else if(key5.IndexOf("Form")!=-1)
				{
					cell.SetCellDouble(4,i+1,0,1.0);	
					cell.SetCellInput(4,i+1,0,5);
					cell.SetCellInput(5,i+1,0,5);
				}
			}
			
			// The first width is derived from GetColBestWidth(3) plus 35; the second is a fixed
			// 200.
			cell.SetColWidth(1,cell.GetColBestWidth(3)+35,3,0);
			cell.SetColWidth(1,200,2,0);
		}
	}
}
