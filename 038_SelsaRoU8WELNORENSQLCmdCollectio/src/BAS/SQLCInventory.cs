/*
 * Builds SqlCommand objects for part and inventory lookups, current-stock reports, BOM and
 * order-based item lists, and user-defined value lookups. Each protected method creates a new
 * command with SQL text and, where needed, typed parameters, and hands it back without a
 * connection, so the caller must attach one and set parameter values before running it. Most
 * methods bind values as SqlParameters. The two list methods instead splice a comma-separated list
 * into the SQL text, reading it from a Hashtable entry. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Data.SqlClient;

using System.Collections;
   
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS
{
	/// <summary>
	/// 零件档案SQL命令集
	/// </summary>
	public class SQLCInventory : SqlCmdCollection 
	{
		/// <summary>
		/// 零件档案SQL命令集
		/// </summary>
		public SQLCInventory() : base() {}
		/// <summary>
		/// 得到当前存量档案集
		/// </summary>
		protected SqlCommand _newGetCurrentStockDs()
		{
			// The query works in three layers. The innermost joins bas_part to v_CurrentPartStock,
			// so parts with no stock row are dropped, and derives each row's quantity as iquantity
			// + finquantity - foutquantity + ftransinquantity - ftransoutquantity, reading each
			// null as 0; for example 100 + 20 - 5 + 3 - 8 gives 110. The middle layer left-joins
			// warehouse and sums those quantities per part, free-item values, inventory code and
			// warehouse. The outer layer left-joins v_bas_Inventory for names, units and define
			// fields, then applies the code range.
			SqlCommand command = new SqlCommand (" SELECT p.PartId, i.InvCode, i.InvAddCode as cInvAddCode, i.InvName as cInvName,i.InvStd as cInvStd,i.ComUnitCode, i.ComUnitName,p.cWhCode,	p.cWhName, i.InvCode,Qty = isnull(p.Qty,0),	p.Free1 as InvFree_1, p.Free2 as InvFree_2, p.Free3 as InvFree_3,p.Free4 as InvFree_4, p.Free5 as InvFree_5, p.Free6 as InvFree_6, p.Free7 as InvFree_7,p.Free8 as InvFree_8,p.Free9 as InvFree_9,p.Free10 as InvFree_10 ,	i.InvDefine1 as InvDefine_1,i.InvDefine2 as InvDefine_2,i.InvDefine3 as InvDefine_3,i.InvDefine4 as InvDefine_4,	i.InvDefine5 as InvDefine_5,i.InvDefine6 as InvDefine_6,i.InvDefine7 as InvDefine_7,i.InvDefine8 as InvDefine_8,i.InvDefine9 as InvDefine_9,    	i.InvDefine10 as InvDefine_10,i.InvDefine11 as InvDefine_11,i.InvDefine12 as InvDefine_12,i.InvDefine13 as InvDefine_13,	i.InvDefine14 as InvDefine_14,i.InvDefine15 as InvDefine_15,i.InvDefine16 as InvDefine_16 	FROM 	(select p.PartId, p.Free1, p.Free2, p.Free3, p.Free4, p.Free5, p.Free6, p.Free7, p.Free8, p.Free9, p.Free10, p.InvCode, p.cwhcode,w.cwhname,		 Qty=sum(case when @mrpFlag = 1 or isnull(p.cwhcode,'') = '' or w.bMRP=1  then isnull(p.Qty,0) else 0 end) 	from ( select p.PartId, p.Free1, p.Free2, p.Free3, p.Free4, p.Free5, p.Free6, p.Free7, p.Free8, p.Free9, p.Free10, p.InvCode,  cwhcode = c.cwhcode, Qty = isnull(c.iquantity,0) + isnull(c.finquantity,0)- isnull(c.foutquantity,0)+ isnull(c.ftransinquantity,0)-isnull(c.ftransoutquantity,0) from bas_part p Inner join v_CurrentPartStock c on (p.PartId = c.PartId)) as p  left outer join warehouse w ON p.cWhCode = w.cWhCode group by p.PartId, p.Free1, p.Free2, p.Free3, p.Free4, p.Free5, p.Free6, p.Free7, p.Free8, p.Free9, p.Free10, p.InvCode, p.cwhcode,w.cwhname ) as p  left outer join  v_bas_Inventory i ON p.InvCode = i.InvCode where p.InvCode>=@sInvCode and (isnull(@eInvCode,'')='' or p.InvCode<=@eInvCode) "); 
			// Inclusive lower bound on the inventory code. Because the filter is p.InvCode >=
			// @sInvCode, a NULL here makes the comparison unknown for every row and the query
			// returns nothing. An empty string passes every non-null code, so it works as the
			// lowest bound.
			command.Parameters.Add(new SqlParameter("@sInvCode", System.Data.SqlDbType.NVarChar, 20));
			// Inclusive upper bound on the inventory code. The filter treats NULL and the empty
			// string alike as no upper bound, through the isnull(@eInvCode,'')='' test. Size 20
			// caps how many characters of the value are sent.
			command.Parameters.Add(new SqlParameter("@eInvCode", System.Data.SqlDbType.NVarChar, 20));
			// Selects which stock counts in the sum. With 1, every warehouse counts. With any
			// other value, a row counts only when its warehouse code is null or empty, or when its
			// warehouse has bMRP = 1. A warehouse code with no matching warehouse row leaves bMRP
			// null, so that row counts only under flag 1. Example: 50 units in W1 (bMRP 1) and 30
			// in W2 (bMRP 0) with flag 0 give two rows, W1 at 50 and W2 at 0. W2 stays because the
			// grouping keeps warehouses apart.
			command.Parameters.Add(new SqlParameter("@mrpFlag", System.Data.SqlDbType.Int));
			// All three parameter values are left unset here. The caller assigns them, along with
			// a connection, before executing.
			return command;
		}
		 

		/// <summary>
		/// 新建一个零件档案查询对象(默认命令)。
		/// </summary>
		protected SqlCommand _newDefaultSelectInventory()
		{
			// Reads one Inventory row by exact code and renames the columns to shorter aliases.
			// WITH(NOLOCK) reads without taking shared locks, so rows from uncommitted
			// transactions can show up. WIPType remaps iSupplyType: 0 becomes 3, 3 becomes 4, and
			// any other value, say 1, passes through unchanged. Some source columns feed two
			// aliases; bInvQuality appears as InvQuality and IsInvQuality, and bInTotalCost as
			// IsAcuCost and BInTotalCost.
			SqlCommand command = new SqlCommand ("SELECT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory with(nolock) where cInvCode = @InvCode "); 
			// This is an input parameter of type NVarChar with size 20; precision and scale are 0
			// because they do not apply to text. The InvCode source column and the Default row
			// version take effect only when a data adapter fills the parameter from a DataRow. In
			// every other case the caller must set Value before executing.
			command.Parameters.Add(new SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "InvCode", System.Data.DataRowVersion.Default, null));
			return command;
		}
		/// <summary>
		/// 新建通过助记符查询数据的命令对象。
		/// </summary>
		protected SqlCommand _newRetrieveByAddCode()
		{
			// Uses the same column list and WIPType remapping as the lookup by code, but matches
			// on the mnemonic cInvAddCode. TOP 1 has no ORDER BY, so when several items share a
			// mnemonic, which row comes back is not defined. No match gives an empty result.
			// NOLOCK again allows uncommitted rows to be read.
			SqlCommand command = new SqlCommand ("SELECT TOP 1 Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost  FROM Inventory with(nolock) where cInvAddCode = @InvAddCode "); 
			// Bound to the InvAddCode source column for data-adapter use. Otherwise the caller
			// sets Value; at most 20 characters of it are sent.
			command.Parameters.Add(new SqlParameter("@InvAddCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "InvAddCode", System.Data.DataRowVersion.Default, null));
			return command;
		}                              
		/// <summary>
		/// 新建通过Inventory code集合的查询命令对象。
		/// </summary>
		protected SqlCommand _newRetrieveByInvCodes(Hashtable param)
		{
			// Uses the same column list and WIPType remapping as the single-code lookup, but
			// without the NOLOCK hint. The IN list is not a bound parameter. The @@InvCodes marker
			// is plain text that is replaced with quoted literals before the command is built, so
			// the finished SQL carries the codes inline.
			string strsql = "SELECT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost  FROM Inventory where cInvCode IN ( @@InvCodes )";
			// Accumulates the literal list; it starts empty so the first code is not preceded by a
			// separator.
			string invCodes = string.Empty;
			// The Hashtable must hold a string[] under the key InvCodes. A missing key yields null
			// and the foreach below throws NullReferenceException; a value of any other type
			// throws InvalidCastException at this cast.
			string[] codes  = (string[])param["InvCodes"];
			// Every code, duplicates included, becomes one literal, and duplicates do not change
			// the IN result. Codes appear in the SQL in array order.
			foreach (string code in codes )
			{
				// Each embedded single quote is doubled so the code stays inside its SQL literal.
				// The code is wrapped in quotes and followed by " , ". Example: A1 and O'B build
				// "'A1' , 'O''B' , ". A null entry concatenates as nothing and becomes the empty
				// literal '', which matches only items whose code is an empty string.
				invCodes += "'" + (code == null ? null : code.Replace("'", "''")) + "' , " ;
			}

			// Drops the trailing " , ", which is exactly three characters, giving "'A1' , 'O''B'"
			// in the example. With an empty array the string is still empty, Substring receives
			// length -3 and throws ArgumentOutOfRangeException. At least one code is therefore
			// required.
			invCodes = invCodes.Substring(0, invCodes.Length - 3) ;
			// string.Replace swaps every occurrence of the marker. The SQL text holds it once,
			// inside the IN parentheses.
			strsql = strsql.Replace("@@InvCodes", invCodes);
			// The returned command carries no parameters, since all values are already inside its
			// text.
			return new SqlCommand (strsql);
		}
		/// <summary>
		/// 新建通过Part id集合的查询命令对象。
		/// </summary>
		protected SqlCommand _newRetrieveByPartIds(Hashtable param)
		{

			// Uses the same item columns, reached through an implicit inner join of Inventory to
			// bas_part on the inventory code. A part id whose InvCode has no Inventory row
			// produces no output. There is no NOLOCK hint, and the @@PartIds marker is replaced
			// textually as in the code-list method.
			string strsql = "SELECT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost  FROM Inventory, bas_part where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId IN ( @@PartIds ) ";
			// Builds the list of part ids even though the variable is named for codes.
			string invCodes = string.Empty;
			// The Hashtable must hold an int[] under the key PartIds. A missing key leads to a
			// NullReferenceException in the loop, and a value of any other type throws
			// InvalidCastException at this cast.
			int[] partIds  = (int[])param["PartIds"];
			foreach (int partId in  partIds )
			{
				// Integers need no quoting, because ToString yields only digits and an optional
				// minus sign. Example: [5, 12] builds "5 , 12 , ". Repeated ids are harmless,
				// since IN matches each row once.
				invCodes += partId.ToString() + " , " ;
			}

			// Removes the final three-character " , ", turning "5 , 12 , " into "5 , 12". An empty
			// array leaves an empty string, and Substring with length -3 throws
			// ArgumentOutOfRangeException, so at least one id is needed.
			invCodes = invCodes.Substring(0, invCodes.Length - 3) ;
			// Replaces the marker inside the IN parentheses with the id list; the returned command
			// has no parameters.
			strsql = strsql.Replace("@@PartIds", invCodes);
			return new SqlCommand (strsql);
		}
		/// <summary>
		/// 根据Bomid 查询母件
		/// 实际BOM
		/// </summary>

		protected SqlCommand _newRetrieveParentByBomId()
		{
			// Lists the parent item of a BOM. The chain runs Inventory to bas_part by inventory
			// code, then bas_part to bom_parent where PartId equals ParentId, filtered by BomId.
			// DISTINCT collapses repeated matches, so each item appears once. The columns and
			// WIPType remapping match the other item queries, so callers can read every result the
			// same way.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory,bas_part,bom_parent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =bom_parent.ParentId and bom_parent.BomId = @BomId ");
			// This is an Int parameter with size 4; precision 10 and scale 0 mean nothing for Int.
			// The Original row version and BomId source column apply only when a data adapter
			// fills the parameter from a DataRow. Otherwise the caller sets Value.
			command.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			return command;
		}
		/// <summary>
		/// 根据Bomid 查询子件
		/// 实际BOM
		/// </summary>

		protected SqlCommand _newRetrieveComponentByBomId()
		{
			// Lists the component items of a BOM, joining bas_part.PartId to
			// bom_opcomponent.ComponentId for the given BomId. DISTINCT returns a component used
			// on several lines only once. Items whose part has no Inventory row are dropped by the
			// inner join.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory,bas_part, bom_opcomponent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId = bom_opcomponent.ComponentId and bom_opcomponent.BomId = @BomId ");
			// Takes the same BomId parameter shape as the parent query; the caller supplies the
			// value.
			command.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			return command;
		}
		/// <summary>
		/// 根据Bomid 查询替代件的子件
		/// 实际BOM
		/// </summary>

		protected SqlCommand _newRetrieveComponentSubByBomId()
		{
			// Lists the substitute items under a BOM's components. bom_opcomponentsub rows are
			// tied to the BOM through their OpComponentId in bom_OpComponent, and their own PartId
			// resolves to the item. DISTINCT keeps one row per item even when it substitutes on
			// several components.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory,bas_part,bom_opcomponentsub, bom_OpComponent where Inventory.cInvCode = bas_part.InvCode  and bas_part.PartId = bom_opcomponentsub.PartId and bom_opcomponentsub.OpComponentId = bom_OpComponent.OpComponentId and bom_OpComponent.BomId = @BomId ");
			// The BomId here is matched against bom_OpComponent.BomId, not against a column of the
			// substitute table itself.
			command.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			return command;
		}
		/// <summary>
		/// 根据Bomid 查询Ecn母件
		/// Ecn BOM
		/// </summary>

		protected SqlCommand _newRetrieveEcnParentByBomId()
		{
			// Lists the parent item for an ECN BOM. The chain is the same as the regular parent
			// query, but it goes through ecn_bom.ParentId, and @BomId is compared with
			// ecn_bom.eBomId.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory, bas_part,ecn_bom where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =ecn_bom.ParentId and ecn_bom.eBomId = @BomId ");
			// The parameter keeps the name @BomId even though it is matched against the eBomId
			// column.
			command.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			return command;
		}
		/// <summary>
		/// 根据Bomid 查询Ecn子件
		/// Ecn BOM
		/// </summary>

		protected SqlCommand _newRetrieveEcnComponentByBomId()
		{
			// Lists the component items of an ECN BOM through ecn_opcomponent.ComponentId,
			// filtered on eBomId. DISTINCT collapses components that appear on several lines.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory, bas_part,ecn_opcomponent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =ecn_opcomponent.ComponentId and ecn_opcomponent.eBomId = @BomId ");
			// Has the same Int parameter shape as the other BOM queries; the caller sets the
			// eBomId value.
			command.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			return command;
		}
		/// <summary>
		/// 根据Bomid 查询Ecn替代子件
		/// Ecn BOM
		/// </summary>

		protected SqlCommand _newRetrieveEcnComponentSubByBomId()
		{
			// Lists substitute items for an ECN BOM. Each ecn_opcomponentsub row links to its
			// ecn_opcomponent through OpComponentId, and that row carries the eBomId compared with
			// @BomId. The substitute's own PartId resolves to the item.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory, bas_part,ecn_opcomponentsub,ecn_opcomponent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =ecn_opcomponentsub.PartId and ecn_opcomponentsub.OpComponentId = ecn_opcomponent.OpComponentId and ecn_opcomponent.eBomId = @BomId ");
			// The caller supplies the eBomId value through this @BomId parameter.
			command.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "BomId", System.Data.DataRowVersion.Original, null));
			return command;
		}
		/// <summary>
		/// 根据Moid 查询零件<br></br>
		/// 代用BOM
		/// </summary>

		protected SqlCommand _newRetrieveByMoId()
		{
			// Lists the items on an order's detail lines, joining bas_part.PartId to
			// mom_orderdetail.PartId for the given MoId. DISTINCT returns an item used on several
			// lines once.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory,bas_part,mom_orderdetail where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =mom_orderdetail.PartId and  mom_orderdetail.MoId = @MoId ");
			// This Int parameter is named MoId. Its source column only matters when a data adapter
			// fills it; otherwise the caller sets Value.
			command.Parameters.Add(new SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoId", System.Data.DataRowVersion.Original, null));
			return command;
		}
		/// <summary>
		/// 根据MoDid 查询物料主件<br></br>
		/// 代用BOM
		/// </summary>

		protected SqlCommand _newRetrieveByMoDId()
		{
			// Lists the component items allocated to one order detail line, matching
			// bas_part.PartId to mom_moallocate.ComponentId and filtering on MoDId. DISTINCT
			// removes repeated allocations of the same component.
			SqlCommand command = new SqlCommand ("SELECT DISTINCT Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode,Inventory.cInvName as InvName,Inventory.cInvStd as InvStd ,Inventory.dEDate as EndDate,Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4,Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8,Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1,Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3,Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6,Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9,Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate,Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4,Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8,Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12,Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16,Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode,Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode,Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode ,Inventory.cInvDepCode as MDept ,Inventory.iInvAdvance as LeadTime ,Inventory.bCutMantissa as RoundFlag ,case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType ,Inventory.bMPS as MpsFlag ,Inventory.cMassUnit as MassUnit ,Inventory.iMassDate as MassDate ,Inventory.bInvQuality as InvQuality,Inventory.cSRPolicy as Policy , Inventory.bInvQuality as IsInvQuality, Inventory.bPurchase as IsPur ,Inventory.bSelf as IsMom ,Inventory.bProxyForeign as IsSub ,Inventory.bATOModel as IsAto ,Inventory.bPTOModel as IsPto ,Inventory.bCheckItem as IsOptionClass ,Inventory.bPlanInv as IsPlan ,Inventory.bRePlan as IsReM ,Inventory.bInTotalCost as IsAcuCost ,Inventory.bInvBatch as IsLot ,Inventory.bTrack as IsTrack,Inventory.iAlterAdvance as VLeadTime ,Inventory.fAlterBaseNum as VBase,Inventory.pubufts as Ufts,Inventory.iAdvanceDate as AccuLeadTime,Inventory.dReplaceDate as SubDate,Inventory.bInvModel as IsModel,Inventory.bForeExpland as IsForecastExpand, Inventory.bBOMMain as BeBomParent,Inventory.bBOMSub as BeBomComponent,Inventory.bProductBill as BeMOrder,Inventory.iCheckATP as ATPCheckable,Inventory.iInvATPId as ATPId,Inventory.iPlanTfDay as PTF,Inventory.iOverlapDay as OverDays,Inventory.cInvPersonCode as PersonCode,Inventory.bInTotalCost as BInTotalCost FROM Inventory,bas_part, mom_moallocate where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =mom_moallocate.ComponentId and  mom_moallocate.MoDId = @MoDId ");
			// The caller supplies the detail-line id as an Int value.
			command.Parameters.Add(new SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null));
			return command;
		}

		
		/// <summary>
		/// 是否MPS件
		/// </summary>

		protected SqlCommand _newIsMpsItem()
		{
			// Returns a single scalar count of the Inventory rows with this code and bMps = 1. It
			// is 0 when the code does not exist or the flag is anything other than 1, and non-zero
			// otherwise. count(cInvCode) ignores null codes, which the equality filter already
			// excludes.
			SqlCommand command = new SqlCommand ("select count(cInvCode) from inventory where cInvCode = @InvCode and bMps = 1");
			// Same NVarChar(20) input shape as the other lookups by code; the caller sets the
			// code.
			command.Parameters.Add(new SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "InvCode", System.Data.DataRowVersion.Default, null));
			return command;
		}
		/// <summary>
		/// 获取最大或最小TL物料代码
		/// </summary>
		/// <returns>最大或最小TL物料代码</returns>
		protected SqlCommand _newGetInvCodeByMaxLT()
		{
			// 注意 当@flag = 1 时是MPS件(bMps)
			// 查询结果为LT中最大的物料代码 
			//注意此查询需根据 MPS和 非MPS件来查询
			string sqlstr = "select min(cInvCode) from (select IadvanceDate = max(IadvanceDate) from inventory where bMPS = abs(@flag - 2)) as a, inventory b where a.IadvanceDate = b.IadvanceDate and b.bMPS = abs(@flag - 2)";
			// The filtered bMPS value is abs(@flag - 2): flag 1 gives 1 and flag 2 gives 0, while
			// flag 0 would give 2 and flag 3 would give 1. The inner query finds the largest
			// IadvanceDate in that group. The outer query picks the smallest cInvCode among the
			// items holding that value, so ties resolve to the lowest code. When nothing matches,
			// the maximum is NULL, the join is empty and the result is one NULL value.
			SqlCommand command = new SqlCommand(sqlstr);
			// The Int parameter has no size, and its value must be set by the caller before
			// execution.
			command.Parameters.Add(new SqlParameter("@flag",System.Data.SqlDbType.Int));
			return command;
		}

		     protected SqlCommand _newGetUserDefineById()
        {
        	// pubufts is returned as Ufts along with the value, alias and bar code.
        	string strsql = "SELECT cID AS ID,cValue AS Value,cAlias AS Alias,cBarCode AS BarCode, pubufts AS Ufts FROM UserDefine WHERE cID = @ID " ;
            SqlCommand command = new SqlCommand(strsql) ;
			
			// The ID parameter is NVarChar with size 3, so only the first three characters of a
			// longer value are sent.
			command.Parameters.Add(new SqlParameter("@ID",System.Data.SqlDbType.NVarChar, 3 ));
              return command;
        }
        
        protected SqlCommand _newGetUserDefineByIdAndValueOrAlias()
        {
        	// The OR is wrapped in parentheses so the cID condition applies to both alternatives.
        	// Without them a matching alias under any ID would qualify.
        	string strsql = "SELECT cID AS ID,cValue AS Value,cAlias AS Alias,cBarCode AS BarCode, pubufts AS Ufts FROM UserDefine WHERE cID = @ID " 
        				 + "AND ( cValue = @Value OR cAlias = @Value ) ";
            SqlCommand command = new SqlCommand(strsql) ;
			
			command.Parameters.Add(new SqlParameter("@ID",System.Data.SqlDbType.NVarChar, 3)) ;
            // Value is sent as NVarChar(20), and the single parameter is used twice in the text.
            command.Parameters.Add(new SqlParameter("@Value",System.Data.SqlDbType.NVarChar, 20 )) ;
              return command;
        }
        
        
        /// <summary>
        /// Returns every UserDefine row with the same aliases as the filtered lookups. It has no
        /// WHERE clause and no ORDER BY, so row order is not defined.
        /// </summary>
        protected SqlCommand _newGetAllUserDefine()
        {
        	// Shares the column list with the two filtered queries, so callers can read all three
        	// results the same way.
        	string strsql = "SELECT cID AS ID,cValue AS Value,cAlias AS Alias,cBarCode AS BarCode, pubufts AS Ufts FROM UserDefine " ;
            // No parameters are added, since this query takes no input.
            SqlCommand command = new SqlCommand(strsql) ;
			
              return command;
        }
	}
}
