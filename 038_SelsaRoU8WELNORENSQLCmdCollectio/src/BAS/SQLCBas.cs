/*
 * Builds one SqlCommand per lookup against warehouse, person, department, user, sales order,
 * equipment, quality, BOM, routing, operation, resource and system-setting tables. Each method
 * returns a new command that holds SQL text and declared parameters but no connection, so the
 * caller attaches a connection and supplies parameter values by name before executing it. Most
 * lookups filter on a single id or code. The id-list builders and the vendor builder instead
 * assemble their SQL text from values passed in a Hashtable. The methods share no state and can be
 * called in any order.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS
{
	/// <summary>
	/// Holds only protected factory methods, so the commands are reached through derived classes,
	/// and none of the methods reads or writes instance fields.
	/// </summary>
	public class SQLCBas : SqlCmdCollection
	{
		/// <summary>
		/// Looks up one UserDefine row by its integer cID. The parameter is created with name, type
		/// and size only, so its value starts unset until the caller assigns it.
		/// </summary>
		protected SqlCommand _newDefaultSelectInvFree()
		{
			SqlCommand cmd = new SqlCommand(" SELECT UserDefine.cID as Id, UserDefine.cValue as Value ,UserDefine.cAlias as AliasCode  FROM UserDefine where UserDefine.cID = @Index");
			cmd.Parameters.Add(new SqlParameter("@Index",SqlDbType.Int,10));
			return cmd;
		}
		protected SqlCommand _newDefaultSelectWarehouse()
		{
			// The with(nolock) hint reads without taking shared locks, so a warehouse row being
			// changed by another transaction can be returned before that change is committed.
			SqlCommand cmd = new SqlCommand("SELECT cWhCode as WhCode,cWhName as WhName,cDepCode as DeptCode,bMRP as MRPFlag ,bProxyWh as SMFlag FROM Warehouse with(nolock) where cWhCode = @WhCode ");
			CommonCMDParameters.Add_QueryParam(cmd,"@WhCode",SqlDbType.NVarChar,10);
			return cmd;
		}
		protected SqlCommand _newDefaultSelectAllWarehouse()
		{
			// Uses the same columns and aliases as the single-warehouse query but has no filter
			// and no nolock hint, so it returns every Warehouse row and reads under normal
			// locking.
			return new SqlCommand("SELECT cWhCode as WhCode,cWhName as WhName,cDepCode as DeptCode,bMRP as MRPFlag , bProxyWh as SMFlag FROM Warehouse ");
		}
		protected SqlCommand _newDefaultSelectEmployee()
		{
			SqlCommand cmd = new SqlCommand("SELECT cPersonCode as EmplCode,cPersonName as EmplName,cDepCode as DeptCode,pubufts as Ufts FROM Person with(nolock) where cPersonCode = @EmplCode ");
			CommonCMDParameters.Add_QueryParam(cmd,"@EmplCode",SqlDbType.NVarChar,20);
			return cmd; 
		}
		protected SqlCommand _newDefaultSelectMachine()
		{
			// Joins equipment data to its type to get the spec and model columns. A row comes back
			// only when cChecker is non-empty, so an existing AutoID whose cChecker is null or
			// blank finds nothing.
			SqlCommand cmd = new SqlCommand("select d.AutoID as EQId,d.cEQCode as MachineCode,d.cEQName as MachineName,h.cgg as MachineStd,h.cxh as MachineType from EQ_EQData d with(nolock) ,EQ_EQType h with(nolock) where h.cEQTypeCode = d.cEQTypeCode and d.AutoID = @EQId and IsNull(d.cChecker,'') <> ''");
			CommonCMDParameters.Add_QueryParam(cmd,"@EQId",SqlDbType.Int,10);
			return cmd; 
		}
		protected SqlCommand _newDefaultSelectDepartment()
		{
			// Only rows with bDepEnd = 1 match, so a department code that exists with bDepEnd 0
			// returns no row.
			SqlCommand cmd = new SqlCommand("SELECT cDepCode as DeptCode,cDepName as DeptName ,bDepEnd as IsDepEnd ,pubufts as Ufts FROM Department with(nolock) where cDepCode = @DeptCode and bDepEnd = 1 ");
			CommonCMDParameters.Add_QueryParam(cmd,"@DeptCode",SqlDbType.NVarChar,12);
			return cmd; 
		}
		protected SqlCommand _newDefaultSelectUser()
		{
			// Reads UA_User through the UFSystem database name with its default schema, so the
			// server behind the connection must also host that database.
			SqlCommand cmd = new SqlCommand("SELECT cUser_Id AS UserId,cUser_Name AS UserName,iAdmin AS Admin,cDept AS DeptCode,cBelongGrp AS BelongGrp,nState AS State,cUserEmail AS UserEmail,cUserHand AS UserHand FROM UFSystem..UA_User with(nolock) where cUser_Id = @UserID");
			CommonCMDParameters.Add_QueryParam(cmd,"@UserID",SqlDbType.NVarChar,20);
			return cmd; 
		}
		protected SqlCommand _newDefaultSelectSalesOrder()
		{
			// Returns one sales order line with header fields, defines 22–37 and free items 1–10.
			// A header qualifies when clocker or cverifier is non-empty and ccloser is empty. Each
			// free-item clause picks the bas_part row: if Inventory flags item n as 1, the part's
			// Free n must equal the line's cfree n; if flagged 0, the part's Free n must be empty.
			// For example, bConfigFree1 = 1 with cfree1 'A' needs c.Free1 'A', and bConfigFree1 =
			// 0 needs c.Free1 ''.
			SqlCommand cmd = new SqlCommand("SELECT b.isosid as SoDId,a.csocode as SoCode,a.Id as SoId, b.iRowNo as SoSeq,a.ddate as DocDate,a.ccuscode as CustomCode,a.ccusname as CustomName,a.ufts,b.cmemo as Remark,b.cdefine22 as Define22,b.cdefine23 as Define23,b.cdefine24 as Define24,b.cdefine25 as Define25,b.cdefine26 as Define26,b.cdefine27 as Define27,b.cdefine28 as Define28,b.cdefine29 as Define29,b.cdefine30 as Define30,b.cdefine31 as Define31,b.cdefine32 as Define32,b.cdefine33 as Define33,b.cdefine34 as Define34,b.cdefine35 as Define35,b.cdefine36 as Define36,b.cdefine37 as Define37,c.PartId,b.cfree1 as Free1,b.cfree2 as Free2,b.cfree3 as Free3,b.cfree4 as Free4,b.cfree5 as Free5,b.cfree6 as Free6,b.cfree7 as Free7,b.cfree8 as Free8,b.cfree9 as Free9,b.cfree10 as Free10 from SO_SOMain a with(nolock),so_sodetails b with(nolock),bas_part c with(nolock),Inventory i with(nolock) where a.id = b.id and b.cinvcode = i.cinvcode and b.cinvcode = c.invcode and (coalesce(a.clocker,'') <> '' or coalesce(a.cverifier,'') <> '' ) and coalesce(a.ccloser,'') = '' and b.isosid  = @SoDId and  (i.bConfigFree1 = 1 and c.Free1 = b.cfree1 or i.bConfigFree1 = 0 and c.Free1 = '') and  (i.bConfigFree2 = 1 and c.Free2 = b.cfree2 or i.bConfigFree2 = 0 and c.Free2 = '') and  (i.bConfigFree3 = 1 and c.Free3 = b.cfree3 or i.bConfigFree3 = 0 and c.Free3 = '') and  (i.bConfigFree4 = 1 and c.Free4 = b.cfree4 or i.bConfigFree4 = 0 and c.Free4 = '') and  (i.bConfigFree5 = 1 and c.Free5 = b.cfree5 or i.bConfigFree5 = 0 and c.Free5 = '') and  (i.bConfigFree6 = 1 and c.Free6 = b.cfree6 or i.bConfigFree6 = 0 and c.Free6 = '') and  (i.bConfigFree7 = 1 and c.Free7 = b.cfree7 or i.bConfigFree7 = 0 and c.Free7 = '') and  (i.bConfigFree8 = 1 and c.Free8 = b.cfree8 or i.bConfigFree8 = 0 and c.Free8 = '') and  (i.bConfigFree9 = 1 and c.Free9 = b.cfree9 or i.bConfigFree9 = 0 and c.Free9 = '') and  (i.bConfigFree10 = 1 and c.Free10 = b.cfree10 or i.bConfigFree10 = 0 and c.Free10 = '') ");
			cmd.Parameters.Add(new SqlParameter("@SoDId",SqlDbType.Int,10));
			return cmd;
		}
		protected SqlCommand _newSelectSalesOrderByCode()
		{
			// Uses the same columns, joins and filters as the lookup by line id, but chooses the
			// line by order code plus iRowNo. A code and row that exist on a header with ccloser
			// set, or whose free items match no bas_part row, return nothing.
			SqlCommand cmd = new SqlCommand("SELECT b.isosid as SoDId,a.csocode as SoCode,a.Id as SoId, b.iRowNo as SoSeq,a.ddate as DocDate,a.ccuscode as CustomCode,a.ccusname as CustomName,a.ufts,b.cmemo as Remark,b.cdefine22 as Define22,b.cdefine23 as Define23,b.cdefine24 as Define24,b.cdefine25 as Define25,b.cdefine26 as Define26,b.cdefine27 as Define27,b.cdefine28 as Define28,b.cdefine29 as Define29,b.cdefine30 as Define30,b.cdefine31 as Define31,b.cdefine32 as Define32,b.cdefine33 as Define33,b.cdefine34 as Define34,b.cdefine35 as Define35,b.cdefine36 as Define36,b.cdefine37 as Define37,c.PartId,b.cfree1 as Free1,b.cfree2 as Free2,b.cfree3 as Free3,b.cfree4 as Free4,b.cfree5 as Free5,b.cfree6 as Free6,b.cfree7 as Free7,b.cfree8 as Free8,b.cfree9 as Free9,b.cfree10 as Free10 from SO_SOMain a with(nolock),so_sodetails b with(nolock),bas_part c with(nolock),Inventory i with(nolock) where a.id = b.id and b.cinvcode = i.cinvcode and b.cinvcode = c.invcode and (coalesce(a.clocker,'') <> '' or coalesce(a.cverifier,'') <> '' ) and coalesce(a.ccloser,'') = '' and a.csocode = @SoCode and b.irowno = @SoSeq and  (i.bConfigFree1 = 1 and c.Free1 = b.cfree1 or i.bConfigFree1 = 0 and c.Free1 = '') and  (i.bConfigFree2 = 1 and c.Free2 = b.cfree2 or i.bConfigFree2 = 0 and c.Free2 = '') and  (i.bConfigFree3 = 1 and c.Free3 = b.cfree3 or i.bConfigFree3 = 0 and c.Free3 = '') and  (i.bConfigFree4 = 1 and c.Free4 = b.cfree4 or i.bConfigFree4 = 0 and c.Free4 = '') and  (i.bConfigFree5 = 1 and c.Free5 = b.cfree5 or i.bConfigFree5 = 0 and c.Free5 = '') and  (i.bConfigFree6 = 1 and c.Free6 = b.cfree6 or i.bConfigFree6 = 0 and c.Free6 = '') and  (i.bConfigFree7 = 1 and c.Free7 = b.cfree7 or i.bConfigFree7 = 0 and c.Free7 = '') and  (i.bConfigFree8 = 1 and c.Free8 = b.cfree8 or i.bConfigFree8 = 0 and c.Free8 = '') and  (i.bConfigFree9 = 1 and c.Free9 = b.cfree9 or i.bConfigFree9 = 0 and c.Free9 = '') and  (i.bConfigFree10 = 1 and c.Free10 = b.cfree10 or i.bConfigFree10 = 0 and c.Free10 = '') ");
			CommonCMDParameters.Add_QueryParam(cmd,"@SoCode",SqlDbType.NVarChar,30);
			CommonCMDParameters.Add_QueryParam(cmd,"@SoSeq",SqlDbType.Int,10);
			return cmd;
		}
		protected SqlCommand _newDefaultSelectQCheckProject()
		{
			// Fetches one quality check project by its integer Id, with the code, name and
			// ChkNormalName columns aliased.
			SqlCommand cmd = new SqlCommand("SELECT Id,cProjectCode as ProjectCode,cProjectName as ProjectName,cChkNormalName as ChkNormalName from QM_QCheckProjectB with(nolock) where  Id = @Id ");
			cmd.Parameters.Add(new SqlParameter("@Id",SqlDbType.Int,10));
			return cmd;
		}
		protected SqlCommand _newSelectQCheckProjectByCode()
		{
			// Returns the same columns as the lookup by Id, selected by cProjectCode instead.
			SqlCommand cmd = new SqlCommand("SELECT Id,cProjectCode as ProjectCode,cProjectName as ProjectName,cChkNormalName as ChkNormalName from QM_QCheckProjectB with(nolock) where  cProjectCode = @Code ");
			cmd.Parameters.Add(new SqlParameter("@Code",SqlDbType.NVarChar,30));
			return cmd;
		}
		protected SqlCommand _newGetQCProjectIdByCode()
		{
			// Returns only the Id column and, unlike the two queries above, reads
			// QM_QCheckProjectB without a nolock hint.
			SqlCommand cmd = new SqlCommand("SELECT Id from QM_QCheckProjectB WHERE ( cProjectCode = @code  ) ");
			cmd.Parameters.Add(new SqlParameter("@code",SqlDbType.NVarChar,30));
			return cmd;
		}
		protected SqlCommand _newGetQCRejectIdByCode()
		{
			// Resolves a reject code to the ID of its QMREJECTVOUCHER row.
			SqlCommand cmd = new SqlCommand("SELECT ID FROM QMREJECTVOUCHER With (NoLock) WHERE ( CRejectCode = @CRejectCode ) ");
			CommonCMDParameters.Add_QueryParam(cmd,"@CRejectCode",SqlDbType.NVarChar,30);
			return cmd;
		}
		protected SqlCommand _newGetEQIdByCode()
		{
			// Applies the same non-empty cChecker test as the machine query, so resolving a code
			// and then loading by AutoID accept the same set of machines.
			SqlCommand cmd = new SqlCommand("SELECT AutoID from EQ_EQData WHERE ( cEQCode = @code  ) and IsNull(cChecker,'') <> ''");
			cmd.Parameters.Add(new SqlParameter("@code",SqlDbType.NVarChar,30));
			return cmd;
		}
		protected SqlCommand _newGetSoDIdByCodeSeq()
		{
			// Resolves an order code and row number to the line id isosid. It applies the same
			// clocker, cverifier and ccloser test as the full line queries and also skips headers
			// whose cbustype equals the literal compared here. The full line queries have no
			// cbustype test, so a line can be loaded by id there yet not be resolved here.
			SqlCommand cmd = new SqlCommand("SELECT d.isosid  from so_somain h,so_sodetails d WHERE  h.id = d.id and h.csocode = @code and d.irowno = @seq and (coalesce(h.clocker,'') <> '' or coalesce(h.cverifier,'') <> '') and coalesce(h.ccloser,'') = '' and h.cbustype <> '直运销售'");
			cmd.Parameters.Add(new SqlParameter("@code",SqlDbType.NVarChar,30));
			cmd.Parameters.Add(new SqlParameter("@seq",SqlDbType.Int,10));
			return cmd;
		}

		protected SqlCommand _newGetSoIdByCode()
		{
			// Resolves an order code to the header id, with the same state and cbustype filters as
			// the line resolver above.
			SqlCommand cmd = new SqlCommand("SELECT id from so_somain WHERE csocode = @code and (coalesce(clocker,'') <> '' or coalesce(cverifier,'') <> '') and coalesce(ccloser,'') = '' and cbustype <> '直运销售'");
			cmd.Parameters.Add(new SqlParameter("@code",SqlDbType.NVarChar,30));
			return cmd;
		}	

		protected SqlCommand _newGetVoucherId()
		{
			// MIN over the matching VT_ID values always yields exactly one row: the lowest id
			// among templates with that card number and VT_Templatemode 0, or NULL when none
			// match.
			SqlCommand cmd = new SqlCommand("select min(VT_ID) from vouchertemplates where VT_CardNumber = @Voucher and VT_Templatemode = 0 ");
			cmd.Parameters.Add(new SqlParameter("@Voucher",SqlDbType.NVarChar,4));
			return cmd;
		}
		protected SqlCommand _newDefaultSelectVendor(Hashtable param)
		{
			// Appends param["WhereInfo"] verbatim after the closing parenthesis, so any extra
			// condition must start with its own connector such as " and ...". A missing key
			// returns null from the Hashtable, which concatenates as nothing. Besides matching the
			// code, a vendor needs bProxyForeign = 1 and either no dEndDate or one later than
			// today at midnight. A dEndDate of exactly today at midnight fails because the
			// comparison is strict.
			SqlCommand cmd = new SqlCommand("SELECT cVenCode as VenCode,cVenName as VenAbbName,cVenAbbName as VenName,cVenWhCode as VenWhCode, cVenPhone as VenPhone,cVenDepart as  VenDepart,cVenDefine1 as VenDefine1,cVenDefine2 as VenDefine2,cVenDefine3 as VenDefine3,cVenDefine4 as VenDefine4,cVenDefine5 as VenDefine5,cVenDefine6 as VenDefine6,cVenDefine7 as VenDefine7,cVenDefine8 as VenDefine8,cVenDefine9 as VenDefine9,cVenDefine10 as VenDefine10,cVenDefine11 as VenDefine11,cVenDefine12 as VenDefine12,cVenDefine13 as VenDefine13,cVenDefine14 as VenDefine14,cVenDefine15 as VenDefine15,cVenDefine16 as VenDefine16 from Vendor with(nolock) where cVenCode = @VenCode and bProxyForeign = 1 and ( isnull(dEndDate,'') = '' or Convert(datetime,convert(nchar(20),getdate(),101),101) < dEndDate )" + param["WhereInfo"] );
			CommonCMDParameters.Add_QueryParam(cmd,"@VenCode",SqlDbType.NVarChar,20);
			return cmd;
		}
		protected SqlCommand _newGetScale()
		{
			// Returns the stored cValue of the AA setting iStrsQuanDecDgt. The scale query below
			// reports this same setting under the code Qty.
			return new SqlCommand("SELECT cValue from AccInformation with(nolock) where cSysID = 'AA' and cName='iStrsQuanDecDgt' ");
		}
		protected SqlCommand _newGetAuxScale()
		{
			// Does the same lookup for the setting iNumDecDgt, which the scale query below reports
			// under the code AuxQty.
			return new SqlCommand("SELECT cValue from AccInformation with(nolock) where cSysID = 'AA' and cName='iNumDecDgt' ");

		}
		protected SqlCommand _newGetChangeRateScale()
		{
			// Does the same lookup for the setting iExchRateDecDgt, which the scale query below
			// reports under the code ChangeRate.
			return new SqlCommand("SELECT cValue from AccInformation with(nolock) where cSysID = 'AA' and cName='iExchRateDecDgt' ");
		}
		protected SqlCommand _newDefaultSelectScale()
		{
			// Maps a short code to a setting name and back. @Code 'Qty' selects iStrsQuanDecDgt,
			// 'AuxQty' selects iNumDecDgt, and 'ChangeRate' selects iExchRateDecDgt. The CASE
			// rebuilds the same code in the Code column, so @Code = 'AuxQty' returns Code 'AuxQty'
			// with that setting's cValue as Scale. Any other @Code value matches no row.
			SqlCommand cmd = new SqlCommand("SELECT Code = case when cName='iStrsQuanDecDgt' then 'Qty' when cName='iNumDecDgt' then 'AuxQty' else 'ChangeRate' end ,Scale=cValue from AccInformation with(nolock) where cSysID = 'AA' and (cName='iStrsQuanDecDgt' and @Code = 'Qty' or cName='iNumDecDgt' and @Code = 'AuxQty' or @Code = 'ChangeRate' and cName='iExchRateDecDgt' )");
			CommonCMDParameters.Add_QueryParam(cmd,"@Code",SqlDbType.NVarChar,10);
			return cmd;
		}
		protected SqlCommand _newDefaultSelectExOrder()
		{
			// Mirrors the sales-order line query for Ex_Order and Ex_OrderDetail and returns the
			// same column names, with the same header state test and free-item matching.
			// Differences: the customer name comes from customer joined on ccuscode, so a header
			// whose ccuscode has no customer row is dropped, and bas_part is joined through
			// Inventory's cinvcode.
			SqlCommand cmd = new SqlCommand("SELECT c.autoid as SoDId,a.ccode as SoCode,a.Id as SoId, c.irowno as SoSeq,a.ddate as DocDate,a.ccuscode as CustomCode,cc.ccusname as CustomName,a.ufts,c.cmemo as Remark,c.cdefine22 as Define22,c.cdefine23 as Define23,c.cdefine24 as Define24,c.cdefine25 as Define25,c.cdefine26 as Define26,c.cdefine27 as Define27,c.cdefine28 as Define28,c.cdefine29 as Define29,c.cdefine30 as Define30,c.cdefine31 as Define31,c.cdefine32 as Define32,c.cdefine33 as Define33,c.cdefine34 as Define34,c.cdefine35 as Define35,c.cdefine36 as Define36,c.cdefine37 as Define37,d.PartId,c.cfree1 as Free1,c.cfree2 as Free2,c.cfree3 as Free3,c.cfree4 as Free4,c.cfree5 as Free5,c.cfree6 as Free6,c.cfree7 as Free7,c.cfree8 as Free8,c.cfree9 as Free9,c.cfree10 as Free10   from Ex_Order a with(nolock),Ex_OrderDetail c with(nolock) ,bas_part d with(nolock),Inventory i with(nolock),customer cc with(nolock) where a.id = c.id and c.cinvcode = i.cinvcode and i.cinvcode = d.invcode and cc.ccuscode=a.ccuscode and (coalesce(a.clocker,'') <> '' or coalesce(a.cverifier,'') <> '' ) and coalesce(a.ccloser,'') = '' and  c.autoid  = @SoDId and  (i.bConfigFree1 = 1 and d.Free1 = c.cfree1 or i.bConfigFree1 = 0 and d.Free1 = '') and  (i.bConfigFree2 = 1 and d.Free2 = c.cfree2 or i.bConfigFree2 = 0 and d.Free2 = '') and  (i.bConfigFree3 = 1 and d.Free3 = c.cfree3 or i.bConfigFree3 = 0 and d.Free3 = '') and  (i.bConfigFree4 = 1 and d.Free4 = c.cfree4 or i.bConfigFree4 = 0 and d.Free4 = '') and  (i.bConfigFree5 = 1 and d.Free5 =c.cfree5 or i.bConfigFree5 = 0 and d.Free5 = '') and  (i.bConfigFree6 = 1 and d.Free6 = c.cfree6 or i.bConfigFree6 = 0 and d.Free6 = '') and  (i.bConfigFree7 = 1 and d.Free7 = c.cfree7 or i.bConfigFree7 = 0 and d.Free7 = '') and  (i.bConfigFree8 = 1 and d.Free8 = c.cfree8 or i.bConfigFree8 = 0 and d.Free8 = '') and  (i.bConfigFree9 = 1 and d.Free9 = c.cfree9 or i.bConfigFree9 = 0 and d.Free9 = '') and  (i.bConfigFree10 = 1 and d.Free10 = c.cfree10 or i.bConfigFree10 = 0 and d.Free10 = '') ");
			cmd.Parameters.Add(new SqlParameter("@SoDId",SqlDbType.Int,10));
			return cmd;
		}
		protected SqlCommand _newSelectExOrderByCode()
		{
			// Uses the same columns, joins and filters as the Ex_Order line-id lookup but selects
			// the line by header ccode and row irowno.
			SqlCommand cmd = new SqlCommand("SELECT c.autoid as SoDId,a.ccode as SoCode,a.Id as SoId, c.irowno as SoSeq,a.ddate as DocDate,a.ccuscode as CustomCode,cc.ccusname as CustomName,a.ufts,c.cmemo as Remark,c.cdefine22 as Define22,c.cdefine23 as Define23,c.cdefine24 as Define24,c.cdefine25 as Define25,c.cdefine26 as Define26,c.cdefine27 as Define27,c.cdefine28 as Define28,c.cdefine29 as Define29,c.cdefine30 as Define30,c.cdefine31 as Define31,c.cdefine32 as Define32,c.cdefine33 as Define33,c.cdefine34 as Define34,c.cdefine35 as Define35,c.cdefine36 as Define36,c.cdefine37 as Define37,d.PartId,c.cfree1 as Free1,c.cfree2 as Free2,c.cfree3 as Free3,c.cfree4 as Free4,c.cfree5 as Free5,c.cfree6 as Free6,c.cfree7 as Free7,c.cfree8 as Free8,c.cfree9 as Free9,c.cfree10 as Free10   from Ex_Order a with(nolock),Ex_OrderDetail c with(nolock) ,bas_part d with(nolock),Inventory i with(nolock),customer cc with(nolock) where a.id = c.id and c.cinvcode = i.cinvcode and i.cinvcode = d.invcode and cc.ccuscode=a.ccuscode and (coalesce(a.clocker,'') <> '' or coalesce(a.cverifier,'') <> '' ) and coalesce(a.ccloser,'') = '' and  a.ccode = @SoCode and c.irowno = @SoSeq and  (i.bConfigFree1 = 1 and d.Free1 = c.cfree1 or i.bConfigFree1 = 0 and d.Free1 = '') and  (i.bConfigFree2 = 1 and d.Free2 = c.cfree2 or i.bConfigFree2 = 0 and d.Free2 = '') and  (i.bConfigFree3 = 1 and d.Free3 = c.cfree3 or i.bConfigFree3 = 0 and d.Free3 = '') and  (i.bConfigFree4 = 1 and d.Free4 = c.cfree4 or i.bConfigFree4 = 0 and d.Free4 = '') and  (i.bConfigFree5 = 1 and d.Free5 =c.cfree5 or i.bConfigFree5 = 0 and d.Free5 = '') and  (i.bConfigFree6 = 1 and d.Free6 = c.cfree6 or i.bConfigFree6 = 0 and d.Free6 = '') and  (i.bConfigFree7 = 1 and d.Free7 = c.cfree7 or i.bConfigFree7 = 0 and d.Free7 = '') and  (i.bConfigFree8 = 1 and d.Free8 = c.cfree8 or i.bConfigFree8 = 0 and d.Free8 = '') and  (i.bConfigFree9 = 1 and d.Free9 = c.cfree9 or i.bConfigFree9 = 0 and d.Free9 = '') and  (i.bConfigFree10 = 1 and d.Free10 = c.cfree10 or i.bConfigFree10 = 0 and d.Free10 = '') ");
			CommonCMDParameters.Add_QueryParam(cmd,"@SoCode",SqlDbType.NVarChar,30);
			CommonCMDParameters.Add_QueryParam(cmd,"@SoSeq",SqlDbType.Int,10);
			return cmd;
		}
		protected SqlCommand _newGetExSoDIdByCodeSeq()
		{
			// Unlike the sales-order line resolver, this one applies no clocker, cverifier,
			// ccloser or cbustype test, so it can resolve lines that the full Ex_Order queries
			// then reject.
			SqlCommand cmd = new SqlCommand("SELECT d.autoid  from Ex_Order h,Ex_OrderDetail d WHERE  h.id = d.id and h.ccode = @code and d.irowno = @seq");
			cmd.Parameters.Add(new SqlParameter("@code",SqlDbType.NVarChar,30));
			cmd.Parameters.Add(new SqlParameter("@seq",SqlDbType.Int,10));
			return cmd;
		}
		protected SqlCommand _newGetExSoIdByCode()
		{
			// Returns the header id of any Ex_Order with that ccode, with no state filter.
			SqlCommand cmd = new SqlCommand("SELECT id from Ex_Order WHERE ccode = @code");
			cmd.Parameters.Add(new SqlParameter("@code",SqlDbType.NVarChar,30));
			return cmd;
		}
		protected SqlCommand _newDefaultSelectEcnApplyDetail()
		{
			// Loads one ECN apply line by ApplyDId together with its header DocCode and the line's
			// SortSeq.
			SqlCommand cmd = new SqlCommand("SELECT a.ApplyDId, b.DocCode, a.SortSeq from ecn_ecnapplydetail a with(nolock), ecn_ecnapply b with(nolock) where a.ApplyId = b.ApplyId and a.ApplyDId = @ApplyDId");
            cmd.Parameters.Add(new SqlParameter("@ApplyDId", SqlDbType.Int, 10));
			return cmd;
		}
		
		protected SqlCommand _newGetEcnApplyDetailByEcnApplyCode()
		{
			// Selects the line by header DocCode plus line SortSeq and returns the same three
			// columns as the lookup by ApplyDId.
			SqlCommand cmd = new SqlCommand("SELECT a.ApplyDId, b.DocCode, a.SortSeq from ecn_ecnapplydetail a with(nolock), ecn_ecnapply b with(nolock) where a.ApplyId = b.ApplyId and b.DocCode = @ApplyCode and a.SortSeq = @ApplySeq");
            cmd.Parameters.Add(new SqlParameter("@ApplyCode", SqlDbType.NVarChar, 50));
            cmd.Parameters.Add(new SqlParameter("@ApplySeq", SqlDbType.Int, 10));
			return cmd;
		}
		protected SqlCommand _newDefaultSelectBom()
		{
			// Returns only the BOM header columns. Unlike the MoId and id-list variants, it does
			// not join bom_parent, so ParentScrap is absent from this result.
			SqlCommand cmd = new SqlCommand("select BomType,BomId,Version,VersionDesc,VersionEffDate,VersionEndDate,IdentCode,IdentDesc from bom_bom with(nolock) where BomId = @BomId");
            cmd.Parameters.Add(new SqlParameter("@BomId", SqlDbType.Int, 10));
			return cmd;
		}
		
		protected SqlCommand _newRetrieveBomByMoId()
		{
			// DISTINCT collapses the repeated rows produced when several mom_orderdetail lines of
			// one MoId share a BomId. Only bom_parent rows with SharingPartId = 0 join, so a BOM
			// without such a row is left out. bom_parent is read without nolock, unlike the other
			// two tables.
			SqlCommand cmd = new SqlCommand("select distinct b.BomType,b.BomId,b.Version,b.VersionDesc,b.VersionEffDate,b.VersionEndDate,b.IdentCode,b.IdentDesc ,p.ParentScrap from mom_orderdetail d with(nolock) inner join bom_bom b with(nolock) on d.BomId = b.BomId inner join bom_parent p on p.BomId=b.BomId and SharingPartId=0 where d.MoId = @MoId");
            CommonCMDParameters.Add_QueryParam(cmd, "@MoId", SqlDbType.Int, 4);
			return cmd;
		}
		
		protected SqlCommand _newRetrieveBomByIds(Hashtable param)
		{
			// The IN list is filled by text replacement rather than by SQL parameters, and each
			// int id is written as its decimal digits followed by " , ".
			string sql = @"select distinct a.BomType,a.BomId,a.Version,a.VersionDesc,a.VersionEffDate,a.VersionEndDate,a.IdentCode,a.IdentDesc ,b.ParentScrap from bom_bom a with(nolock) inner join bom_parent b with(nolock) on b.BomId=a.BomId and b.SharingPartId=0 where a.bomid in ( @@BomIds )";

			string ids=string.Empty;
			// param["BomIds"] must hold an int[]. Another type makes the cast throw
			// InvalidCastException, and a missing key yields null, which the foreach then rejects.
			int[] BomIds=((int[])param["BomIds"]);
			foreach (int Id in BomIds)
			{
				ids+=Id+" , ";
			}
			// Drops the last two characters of the trailing separator. For example, ids 12 and 7
			// build "12 , 7 , ", which becomes "12 , 7 ". With an empty array the text is empty
			// and Substring gets length -2, which throws, so at least one id is required.
			ids=ids.Substring(0,ids.Length-2);
			// @@BomIds is only a text marker and not a SQL parameter, so the returned command
			// carries no parameters to fill.
			sql=sql.Replace("@@BomIds",ids);
			return new SqlCommand(sql);
		}
		
		protected SqlCommand _newDefaultSelectRouting()
		{
			// Returns the RountingType column under the alias RoutingType, as the other routing
			// queries do, for one PRoutingId.
			SqlCommand cmd = new SqlCommand("select distinct RountingType as RoutingType,PRoutingId,Version,VersionDesc,VersionEffDate,VersionEndDate,IdentCode,IdentDesc from sfc_prouting with(nolock) where PRoutingId = @PRoutingId");
            cmd.Parameters.Add(new SqlParameter("@PRoutingId", SqlDbType.Int, 10));
			return cmd;
		}
		
		protected SqlCommand _newRetrieveRoutingByMoId()
		{
			// Joins order details to routings on RoutingId. DISTINCT keeps one row per routing
			// when several lines of the MoId share it.
			SqlCommand cmd = new SqlCommand("select distinct b.RountingType as RoutingType,b.PRoutingId,b.Version,b.VersionDesc,b.VersionEffDate,b.VersionEndDate,b.IdentCode,b.IdentDesc from mom_orderdetail d with(nolock) ,sfc_prouting b with(nolock) where d.MoId = @MoId and d.RoutingId = b.PRoutingId");
            CommonCMDParameters.Add_QueryParam(cmd, "@MoId", SqlDbType.Int, 4);
			return cmd;
		}
		
		protected SqlCommand _newRetrieveRoutingByIds(Hashtable param)
		{
			string sql = @"select distinct RountingType as RoutingType,PRoutingId,Version,VersionDesc,VersionEffDate,VersionEndDate,IdentCode,IdentDesc from sfc_prouting with(nolock) where PRoutingId in ( @@PRoutingIds )";
			string ids=string.Empty;
			// param["RoutingIds"] must hold an int[], under the same cast and null rules as the
			// BOM id list.
			int[] RoutingIds=((int[])param["RoutingIds"]);
			foreach (int Id in RoutingIds)
			{
				ids+=Id+" , ";
			}
			// Trims the final ", " exactly as in the BOM builder. For example, ids 3 and 9 give "3
			// , 9 ", and an empty array makes Substring throw.
			ids=ids.Substring(0,ids.Length-2);
			// The marker is replaced by literal id text, so this command also has no parameters.
			sql=sql.Replace("@@PRoutingIds",ids);
			return new SqlCommand(sql);
		}
		protected SqlCommand _newIsHYStart()
		{
			// COUNT(*) always returns exactly one row. It is 0 when no HY setting with cid '603'
			// has a non-empty cValue, and otherwise the number of such rows.
			return new SqlCommand("select count(*) as cnt from dbo.AccInformation where csysid = 'HY' and cid = '603' and IsNull(cValue,'') != '' ");
		}	
		protected SqlCommand _newRetrieveOperationById()
		{
            // Loads one operation by OperationId. Its column list is identical to the lookup by
            // code below, which keeps the two result shapes interchangeable for the same reader.
            SqlCommand cmd = new SqlCommand("SELECT OperationId AS OperationId, OpCode AS OpCode, Description AS Description, WcId AS WcId, RltOptionFlag AS RltOptionFlag, SubFlag AS SubFlag, SVendorCode AS SVendorCode, Remark AS Remark, OperationInspId AS OperationInspId, Ufts AS Ufts, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , VTid AS VTid, ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, DeliveryDays AS DeliveryDays FROM sfc_operation Operation with(nolock)  WHERE (OperationId = @OperationId)");
            cmd.Parameters.Add(new SqlParameter("@OperationId", SqlDbType.Int, 10));
            return cmd;
		}
		protected SqlCommand _newRetrieveOperationByCode()
		{
            // @Code is declared NVarChar of size 10. For an input parameter, SqlClient sends at
            // most that many characters of the value.
            SqlCommand cmd = new SqlCommand("SELECT OperationId AS OperationId, OpCode AS OpCode, Description AS Description, WcId AS WcId, RltOptionFlag AS RltOptionFlag, SubFlag AS SubFlag, SVendorCode AS SVendorCode, Remark AS Remark, OperationInspId AS OperationInspId, Ufts AS Ufts, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , VTid AS VTid, ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, DeliveryDays AS DeliveryDays FROM sfc_operation Operation with(nolock)  WHERE (OpCode = @Code)");
            cmd.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 10));
            return cmd;
		}
        protected SqlCommand _newRetrieveResourceById()
		{
            // Loads one resource by ResId, including audit columns and Define1–Define16. The
            // column list is identical to the lookup by code below.
            SqlCommand cmd = new SqlCommand("SELECT ResId AS ResId, ResCode AS ResCode, Description AS Description, ResType AS ResType, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts ,VTid AS VTid, BaseType AS BaseType, FeeType AS FeeType, Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 FROM sfc_resource Resource with(nolock)  WHERE (ResId = @ResId)");
            cmd.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 10));
            return cmd;
        }
		protected SqlCommand _newRetrieveResourceByCode()
		{
            SqlCommand cmd = new SqlCommand("SELECT ResId AS ResId, ResCode AS ResCode, Description AS Description, ResType AS ResType, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts ,VTid AS VTid, BaseType AS BaseType, FeeType AS FeeType, Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 FROM sfc_resource Resource with(nolock)  WHERE (ResCode = @Code)");
            // The resource code parameter is sized 6, smaller than the 10 used for operation
            // codes.
            cmd.Parameters.Add(new SqlParameter("@Code", SqlDbType.NVarChar, 6));
            return cmd;
        }
        protected SqlCommand _newGetDataBaseDate()
		{
			// Converting getdate() to nchar(10) with style 101 keeps only the month/day/year text.
			// Converting it back with the same style gives the server's current date at midnight,
			// so the day comes from the database server's clock.
			return new SqlCommand("select convert(datetime, convert(nchar(10), getdate(), 101), 101)");
		}
		protected SqlCommand _newGetDataBaseDateTime()
		{
			// Returns the database server's current date and time, including the time part.
			return new SqlCommand("select getdate()");
		}
	}
}
