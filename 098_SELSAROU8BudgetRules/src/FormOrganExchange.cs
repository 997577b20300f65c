/*
 * Moves form-organ assignments between an upper budget center and a sub-account set as one XML
 * package. On export it keeps the assignments whose organ code starts with the destination organ
 * code, adds each matching organ record once, and packs both lists into one string. The
 * IDataExchange Export also builds a preview of record counts and fills the first message, while
 * the second Export overload adds a form-code filter for the financial interface. On import,
 * DoImport unpacks the package, runs CheckFormCode and CheckOrganCode on the Transaction it has
 * already opened and begun, then writes the assignments to the group table and to the local table.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Rules
{
	public class FormOrganExchange : RulesBase, IDataExchange
	{
		public FormOrganExchange(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans){}

		#region 公共方法

		#region IDataExchange 接口
		public string GetName()
		{
			return "编制机构指定";
		}

		public string GetId()
		{
			return "FormOrganDown";
		}
		
		/// <summary>
		/// Reads every assignment and every organ once, filters them against
		/// Condition.DestinationOrgCode, and returns the same DataExchange object with
		/// ContentValueXML, PreviewValueXML and the first message filled in.
		/// </summary>
		public DataExchange Export(DataExchange objDataExchange)
		{
			try
			{
				//组织预算管理中心向预算管理中心(子账套)下发的所有预算编制机构指定数据
				FormOrganCollection objAllFormOrgans = (new FormOrganAccess(GetLoginData(), Transaction)).GetFormOrgans();
				FormOrganCollection objFormOrgans = new FormOrganCollection();
				//预算管理中心所有的编制机构
				OrganCollection objUpOrgans = (new OrganAccess(GetLoginData(), Transaction)).GetOrgans();
				//预算管理中心下发的预算编制机构指定对应的机构
				OrganCollection objOrgans = new OrganCollection();
				foreach(FormOrgan objFormOrgan in objAllFormOrgans)
				{
					//下发的预算表属于下级，并且本级和下级之间是父子或者同级关系
					if((objFormOrgan.OrganCode.IndexOf(objDataExchange.Condition.DestinationOrgCode)== 0))
					{
						objFormOrgans.Add(objFormOrgan);
						// An organ assigned to several forms is added only once, so the organ
						// count in the preview can be smaller than the assignment count.
						if(!objOrgans.Contains(objFormOrgan.OrganCode))
						{
							objOrgans.Add(objUpOrgans[objFormOrgan.OrganCode]);
						}
					}
				}
				// The receiving side reads this string back through UnBindData, which looks up the
				// FormOrganData and OrganData elements by name, so the layout must stay as
				// BindData builds it.
				objDataExchange.ContentValueXML = BindData(objFormOrgans,objOrgans);
				
				// The preview is a two-column table with one row holding the assignment count and
				// one holding the organ count.
				PreviewTable objTable = new PreviewTable();
				objTable.Columns.Add(new PreviewColumn("数据项"));
				objTable.Columns.Add(new PreviewColumn("记录数"));
				PreviewRow objRow = objTable.NewRow();
				objRow[0] ="编制机构指定数据";
				objRow[1]=objFormOrgans.Count.ToString();
				objTable.Rows.Add(objRow);
				PreviewRow objRow1 = objTable.NewRow();
				objRow1[0] ="预算机构数据";
				objRow1[1]=objOrgans.Count.ToString();
				objTable.Rows.Add(objRow1);
				objDataExchange.PreviewValueXML = objTable.GetXml();
				
				// Requires MessageCollection to hold at least one message, since index 0 is
				// written directly.
				objDataExchange.MessageCollection[0].EmailTitle = "U8预算管理编制机构下发";
				//得到发送机构
				OrganAccess access = new OrganAccess(GetLoginData(),Transaction);
				// Both organ names are looked up by code, so SendOrgCode and DestinationOrgCode
				// must resolve to organs for this line to be built.
				objDataExchange.MessageCollection[0].EmailContent = "发送机构："+access.GetOrgan(objDataExchange.Condition.SendOrgCode).OrganName + 
					"      接收机构："+ access.GetOrgan(objDataExchange.Condition.DestinationOrgCode).OrganName;
				return objDataExchange;
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}

		public Condition GetCondition()
		{
			return new Condition();
		}

		/// <summary>
		/// Only ContentValueXML is read on import; the preview and the messages play no part.
		/// </summary>
		public void Import(DataExchange objDataExchange)
		{
			DoImport(objDataExchange.ContentValueXML);
		}
		#endregion
		
		#endregion
	
		#region 辅助方法
		
		/// <summary>
		/// Unpacks and validates the package, then writes the assignments twice, to the group table
		/// through GroupFormOrganAccess and to the local table through FormOrganAccess. Any
		/// exception rolls back and is rethrown, and the transaction is closed in every case.
		/// </summary>
		private void DoImport(string ContentValueXML)
		{
			FormOrganCollection objFormOrgans = new FormOrganCollection();
			OrganCollection objOrgans = new OrganCollection();
			// The two collections created above are replaced by the ones UnBindData creates
			// through its out parameters.
			UnBindData(ContentValueXML,out objFormOrgans,out objOrgans);
			Transaction.Open();
			try
			{
				GroupFormOrganAccess objGroupAccess = new GroupFormOrganAccess(GetLoginData(), Transaction);
				FormOrganAccess objAccess = new FormOrganAccess(GetLoginData(), Transaction);
				// Begin comes before both checks, so their reads and the organ updates in
				// CheckOrganCode run while this transaction is open and begun.
				Transaction.Begin();
		
				//检查是否所有下发的预算表在本账套中都是下发数据
				this.CheckFormCode(objFormOrgans);
				//检查是否本账套中有下发机构指定的编制机构
				this.CheckOrganCode(objFormOrgans, objOrgans);
				
				//组织数据
				FormOrganCollection objFormOrgansGroup = objGroupAccess.GetFormOrgans();
				// An empty group table takes the whole incoming set through Update.
				if(objFormOrgansGroup.Count < 1)
				{
					objGroupAccess.Update(objFormOrgans);
				}
				else
				{
					//只更新下发数据，不要删除下级添加的本级编制机构的数据
					objGroupAccess.UpdatePart(objFormOrgans);
				}
				//子账套中进行编制时所用到的预算编制机构指定数据
				FormOrganCollection objFormOrgansToForm = objAccess.GetFormOrgans();
				// An empty local table takes the incoming set as it is; otherwise the incoming
				// rows are merged against the local rows below.
				if(objFormOrgansToForm.Count < 1)
				{
					objAccess.Update(objFormOrgans);
				}
				else
				{
					//1、找出预算管理中心的编制机构部分的数据
					//     (1)预算管理中心和子账套可能有同样编码的编制机构，表面看起来是同一个
					//          但是在数据中实际上不是同一个，我们把那部分预算管理中心的数据要删除
					//     (2)如果预算管理中心的指定机构的下一级是子账套指定机构，那么也要删除
					Hashtable htTable = new Hashtable();
					ArrayList alFormOrgans = new ArrayList();
					// Each incoming row is compared with every local row of the same form. If the
					// incoming organ code extends a local one (incoming 0102, local 01), the
					// import fails. If a local code equals or extends the incoming one (local 01
					// or 0102, incoming 01), the row is skipped. Only rows with neither match go
					// on.
					foreach(FormOrgan objFormOrgan in objFormOrgans)
					{
						bool b = false;
						foreach(FormOrgan objFormOrganTo in objFormOrgansToForm)
						{
							if(objFormOrgan.FormCode == objFormOrganTo.FormCode && objFormOrgan.OrganCode.IndexOf(objFormOrganTo.OrganCode)==0 && objFormOrgan.OrganCode != objFormOrganTo.OrganCode)
							{
								throw new Exception("对表编号为"+ objFormOrganTo.FormCode +"的预算表，上级指定编制机构("+objFormOrgan.OrganCode+")的级次不能是本级指定编制机构的下级！");
							}
							else if(objFormOrgan.FormCode == objFormOrganTo.FormCode && objFormOrganTo.OrganCode.IndexOf(objFormOrgan.OrganCode)==0 && objFormOrgan.OrganCode != objFormOrganTo.OrganCode)
							{
								b = true;
							}
							else if(objFormOrgan.FormCode == objFormOrganTo.FormCode && objFormOrganTo.OrganCode==objFormOrgan.OrganCode)
							{
								b = true;
							}
						}
						if(!b)
						{
							// Rows are keyed by PKID, so a PKID that appears twice in the package
							// is written once.
							if(!htTable.Contains(objFormOrgan.PKID))
							{
								htTable.Add(objFormOrgan.PKID, objFormOrgan);
							}
						}
					}

					for(int i = 0; i < alFormOrgans.Count; i++)
					{
						objAccess.Delete(((FormOrgan)alFormOrgans[i]).PKID);
						//同时，还要删除编制机构下对应所有的预算数据
						bool bRes = (new MakingServiceRules(GetLoginData(), Transaction)).DelOrganData(((FormOrgan)alFormOrgans[i]).FormCode, ((FormOrgan)alFormOrgans[i]).OrganCode);
						if(!bRes)
						{
							throw new Exception("删除本级编制机构("+((FormOrgan)alFormOrgans[i]).OrganCode+")的数据时出错！");
						}
					}
					//2、显示后续新增加的
					FormOrganCollection objColl = new FormOrganCollection();
					// Only the surviving rows in the hashtable reach Update, in the hashtable's
					// enumeration order rather than the package order.
					IDictionaryEnumerator mm= htTable.GetEnumerator();
					while(mm.MoveNext())
					{
						objColl.Add((FormOrgan)mm.Value);
					}
					//3、更新
					objAccess.Update(objColl);
				}
				// Commit is reached only when both checks and all writes have succeeded.
				Transaction.Commit();
			}
			catch(Exception objException)
			{
				Transaction.RollBack();
				throw objException;
			}
			finally
			{
				Transaction.Close();
			}
		}

		/// <summary>
		/// Every form code in the package must exist locally with Source Download. The first
		/// failure throws, naming the form or giving a generic message when the form is missing.
		/// The method opens and closes the Transaction but never begins or commits it, since it
		/// only reads.
		/// </summary>
		private void CheckFormCode(FormOrganCollection objs)
		{
			Transaction.Open();
			try
			{
				foreach(FormOrgan objFormOrgan in objs)
				{
					
					bool bContain = (new FormAccess(GetLoginData(),Transaction)).Contain(objFormOrgan.FormCode);
					if(bContain)
					{
						Form objForm = (new FormAccess(GetLoginData(), Transaction)).GetForm(objFormOrgan.FormCode);
						if(objForm.Source != BGEnum.SourceEnum.Download)
						{
							throw new Exception("上级编制机构指定的预算表："+ objForm.Name +"("+objForm.Code+")在当前的账套中不是下发表，请先进行修改！");
						}
					}
					else
					{
						throw new Exception("上级编制机构指定的预算表不存在，请先进行体系接收！");
					}
				}
			}
			catch(Exception objException)
			{
				throw objException;
			}
			finally
			{
				Transaction.Close();
			}
			
		}
		/// <summary>
		/// For each assignment, the organ must either exist locally with Source Download, or be
		/// missing locally and present in the package with UpOrgan false. In the second case it is
		/// saved locally marked as Download. Organs in the package that no assignment refers to are
		/// not saved.
		/// </summary>
		private void CheckOrganCode(FormOrganCollection objs, OrganCollection organs)
		{
			Transaction.Open();
			try
			{
				Transaction.Begin();
				//检查子账套中所对应的编制机构是否存在
				//如果存在，判断该机构是否是下发的，如果不是则提示：
				//		"编制机构(机构名称)在当前账套中为本级添加，请先进行修改后再进行数据的组织！"
				//如果不存在，那么判断该机构是否是本账套所有的编制机构（预算管理中心所有的编制机构），
				//		如果不是则提示："接收失败，预算表对应的编制机构在本账套中不存在！"
				//		如果是则将本账套对应的编制机构的下发标识修改为“下发”后保存
				foreach(FormOrgan objFormOrgan in objs)
				{
					
					bool bContain = (new OrganAccess(GetLoginData(), Transaction)).Contains(objFormOrgan.OrganCode);
					if(bContain)
					{
						Organ objOrgan = (new OrganAccess(GetLoginData(), Transaction)).GetOrgan(objFormOrgan.OrganCode);
						if(objOrgan.Source != (int)BGEnum.SourceEnum.Download)
						{
							throw new Exception("编制机构："+ objOrgan.OrganName +"("+objOrgan.OrganCode+")在当前的账套中不是下发机构，请先进行修改！");
						}
					}
					else
					{
						// The package's organ list is indexed by organ code; a null result means
						// the package carries no organ with this code, and the import stops.
						Organ objOrgan = organs[objFormOrgan.OrganCode];
						if(objOrgan!=null)
						{
							//新加编制机构不能有上报机构外部标识
							if(objOrgan.UpOrgan==true)
							{
								throw new Exception("新增的编制机构不能带有上报机构标识！");
							}	
							OrganCollection objColl = new OrganCollection();
							// Source is set on the package's own organ object, so the saved row is
							// marked as delivered.
							objOrgan.Source= (int)BGEnum.SourceEnum.Download;
							objColl.Add(objOrgan);
							// Each new organ is saved on its own through a one-item collection.
							new OrganAccess(GetLoginData(), Transaction).Update(objColl);
						}
						else
						{
							throw new Exception("新增编制机构出错，请重新进行下发和接收操作！");
						}
					}
				}
				Transaction.Commit();
			}
			catch(Exception objException)
			{
				Transaction.RollBack();
				throw objException;
			}
			finally
			{
				Transaction.Close();
			}
		}
		/// <summary>
		/// Wraps the two collection fragments in a root element holding a FormOrganData element and
		/// an OrganData element, the layout UnBindData reads back.
		/// </summary>
		private string BindData(FormOrganCollection objs,OrganCollection organs)
		{
			return "<root><FormOrganData>"+ objs.GetXml() +"</FormOrganData><OrganData>"+organs.GetXml()+"</OrganData></root>";
		}

		/// <summary>
		/// Parses the package and passes the inner XML of the root's FormOrganData and OrganData
		/// children to each collection's ReadXml. If either child is missing, SelectSingleNode
		/// yields null and the call throws.
		/// </summary>
		private void UnBindData(string strXml, out FormOrganCollection objs, out OrganCollection organs)
		{
			objs = new FormOrganCollection();
			organs = new OrganCollection();
			try
			{
				XmlDocument domDoc = new XmlDocument();
				domDoc.LoadXml(strXml);
				XmlElement root = domDoc.DocumentElement;
				
				objs.ReadXml(root.SelectSingleNode("FormOrganData").InnerXml);
				organs.ReadXml(root.SelectSingleNode("OrganData").InnerXml);
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}
		#endregion
		
		#region  财务接口用到的方法
		/// <summary>
		/// Uses the same organ-code prefix selection as the IDataExchange Export, and also requires
		/// the form code to appear in formCodes, compared as strings. It returns only the bound
		/// XML, with no preview or message. With upOrganCode 01 and formCodes holding F1, 0103 on
		/// F1 is kept and 0103 on F2 is not.
		/// </summary>
		public string Export(string upOrganCode, ArrayList formCodes)
		{
			//组织预算管理中心向预算管理中心(子账套)下发的所有预算编制机构指定数据
			FormOrganCollection objAllFormOrgans = (new FormOrganAccess(GetLoginData(), Transaction)).GetFormOrgans();
			FormOrganCollection objFormOrgans = new FormOrganCollection();
			//预算管理中心所有的编制机构
			OrganCollection objUpOrgans = (new OrganAccess(GetLoginData(), Transaction)).GetOrgans();
			//预算管理中心下发的预算编制机构指定对应的机构
			OrganCollection objOrgans = new OrganCollection();
			foreach(FormOrgan objFormOrgan in objAllFormOrgans)
			{
				bool b = false;
				//下发的预算表属于下级，并且本级和下级之间是父子或者同级关系
				if((objFormOrgan.OrganCode.IndexOf(upOrganCode)== 0))
				{
					for(int i = 0; i < formCodes.Count; i++)
					{
						if(objFormOrgan.FormCode == ((string)formCodes[i]))
						{
							b = true;
							break;
						}
					}
					if(b)
					{
						objFormOrgans.Add(objFormOrgan);
						if(!objOrgans.Contains(objFormOrgan.OrganCode))
						{
							objOrgans.Add(objUpOrgans[objFormOrgan.OrganCode]);
						}
					}
				}
			}
			return BindData(objFormOrgans,objOrgans);
		}
		/// <summary>
		/// Runs the same validation and write path as the IDataExchange Import.
		/// </summary>
		public void Import(string strXml)
		{
			this.DoImport(strXml);
		}
		#endregion
	}
}
