/*
 * Holds part of a typed DataSet whose nested inventory table keeps one DataColumn reference per
 * named column in a field. The only method shown, InitVars, refreshes every one of those fields
 * from the table's current Columns collection, looking each one up by its exact name. It must run
 * after the columns are present in the table. Looking up a name that the collection does not hold
 * gives null, and that null stays in the field until InitVars runs again. No other state is
 * shared, and the assignments do not depend on each other.
 */
using System.Data;
namespace SelsaRo.U8.IM.Framework.DataModle {
	public partial class Inventorys : DataSet {
		
		
		public partial class InventoryDataTable : DataTable, System.Collections.IEnumerable {
			
			/// <summary>
			/// Rebinds each cached column field to the DataColumn now in base.Columns under the
			/// matching name; it does not add, create or check any column. Calling it twice leaves
			/// the fields as they were, since each assignment overwrites its field with the same
			/// lookup result. If the table's columns are replaced by new DataColumn objects, the
			/// fields keep pointing at the old ones until this method runs again.
			/// </summary>
			internal void InitVars() {
				// Each line pairs a field named "column" plus the column name with that exact
				// string, so renaming a column means changing the string and the field together.
				// For example, a column renamed from cInvCode would leave columncInvCode null
				// after this runs unless this key changes too.
				this.columncInvCode = base.Columns["cInvCode"];
				this.columncInvAddCode = base.Columns["cInvAddCode"];
				this.columncInvName = base.Columns["cInvName"];
				this.columncInvStd = base.Columns["cInvStd"];
				this.columncInvCCode = base.Columns["cInvCCode"];
				this.columncVenCode = base.Columns["cVenCode"];
				this.columncReplaceItem = base.Columns["cReplaceItem"];
				this.columncPosition = base.Columns["cPosition"];
				this.columnbSale = base.Columns["bSale"];
				this.columnbPurchase = base.Columns["bPurchase"];
				this.columnbSelf = base.Columns["bSelf"];
				this.columnbComsume = base.Columns["bComsume"];
				this.columnbProducing = base.Columns["bProducing"];
				this.columnbService = base.Columns["bService"];
				this.columnbAccessary = base.Columns["bAccessary"];
				// A key with no matching column makes only its own field null; the lookup does not
				// throw, and the assignments that follow still run, so the failure shows up later,
				// wherever that field is used.
				this.columniTaxRate = base.Columns["iTaxRate"];
				this.columniInvWeight = base.Columns["iInvWeight"];
				this.columniVolume = base.Columns["iVolume"];
				this.columniInvRCost = base.Columns["iInvRCost"];
				this.columniInvSPrice = base.Columns["iInvSPrice"];
				this.columniInvSCost = base.Columns["iInvSCost"];
				this.columniInvLSCost = base.Columns["iInvLSCost"];
				this.columniInvNCost = base.Columns["iInvNCost"];
				this.columniInvAdvance = base.Columns["iInvAdvance"];
				this.columniInvBatch = base.Columns["iInvBatch"];
				this.columniSafeNum = base.Columns["iSafeNum"];
				this.columniTopSum = base.Columns["iTopSum"];
				this.columniLowSum = base.Columns["iLowSum"];
				this.columniOverStock = base.Columns["iOverStock"];
				this.columncInvABC = base.Columns["cInvABC"];
				this.columnbInvQuality = base.Columns["bInvQuality"];
				this.columnbInvBatch = base.Columns["bInvBatch"];
				this.columnbInvEntrust = base.Columns["bInvEntrust"];
				this.columnbInvOverStock = base.Columns["bInvOverStock"];
				this.columndSDate = base.Columns["dSDate"];
				this.columndEDate = base.Columns["dEDate"];
				// bFree1 and bFree2 are bound here and bFree3 to bFree10 further down, just as
				// cInvDefine1 to 3 sit apart from cInvDefine4 to 16. A search for one member of
				// such a series has to cover both places.
				this.columnbFree1 = base.Columns["bFree1"];
				this.columnbFree2 = base.Columns["bFree2"];
				this.columncInvDefine1 = base.Columns["cInvDefine1"];
				this.columncInvDefine2 = base.Columns["cInvDefine2"];
				this.columncInvDefine3 = base.Columns["cInvDefine3"];
				// I_id and the later iId are two separate keys with two separate fields; both
				// columns must exist for both fields to be set.
				this.columnI_id = base.Columns["I_id"];
				this.columnbInvType = base.Columns["bInvType"];
				this.columniInvMPCost = base.Columns["iInvMPCost"];
				this.columncQuality = base.Columns["cQuality"];
				this.columniInvSaleCost = base.Columns["iInvSaleCost"];
				// iInvSCost1 to iInvSCost3 are keys distinct from iInvSCost above, and each gets
				// its own field; a missing numbered column does not affect the unnumbered one.
				this.columniInvSCost1 = base.Columns["iInvSCost1"];
				this.columniInvSCost2 = base.Columns["iInvSCost2"];
				this.columniInvSCost3 = base.Columns["iInvSCost3"];
				// Continues the bFree series begun above; these eight lines differ only in the
				// numeric suffix, in both key and field.
				this.columnbFree3 = base.Columns["bFree3"];
				this.columnbFree4 = base.Columns["bFree4"];
				this.columnbFree5 = base.Columns["bFree5"];
				this.columnbFree6 = base.Columns["bFree6"];
				this.columnbFree7 = base.Columns["bFree7"];
				this.columnbFree8 = base.Columns["bFree8"];
				this.columnbFree9 = base.Columns["bFree9"];
				this.columnbFree10 = base.Columns["bFree10"];
				this.columncCreatePerson = base.Columns["cCreatePerson"];
				this.columncModifyPerson = base.Columns["cModifyPerson"];
				this.columndModifyDate = base.Columns["dModifyDate"];
				this.columnfSubscribePoint = base.Columns["fSubscribePoint"];
				this.columnfVagQuantity = base.Columns["fVagQuantity"];
				this.columncValueType = base.Columns["cValueType"];
				this.columnbFixExch = base.Columns["bFixExch"];
				this.columnfOutExcess = base.Columns["fOutExcess"];
				this.columnfInExcess = base.Columns["fInExcess"];
				this.columniMassDate = base.Columns["iMassDate"];
				this.columniWarnDays = base.Columns["iWarnDays"];
				this.columnfExpensesExch = base.Columns["fExpensesExch"];
				this.columnbTrack = base.Columns["bTrack"];
				this.columnbSerial = base.Columns["bSerial"];
				this.columnbBarCode = base.Columns["bBarCode"];
				this.columniId = base.Columns["iId"];
				this.columncBarCode = base.Columns["cBarCode"];
				// Continues the cInvDefine series after cInvDefine3; all sixteen keys are looked
				// up one by one, not in a loop, so each added number needs its own line and field.
				this.columncInvDefine4 = base.Columns["cInvDefine4"];
				this.columncInvDefine5 = base.Columns["cInvDefine5"];
				this.columncInvDefine6 = base.Columns["cInvDefine6"];
				this.columncInvDefine7 = base.Columns["cInvDefine7"];
				this.columncInvDefine8 = base.Columns["cInvDefine8"];
				this.columncInvDefine9 = base.Columns["cInvDefine9"];
				this.columncInvDefine10 = base.Columns["cInvDefine10"];
				this.columncInvDefine11 = base.Columns["cInvDefine11"];
				this.columncInvDefine12 = base.Columns["cInvDefine12"];
				this.columncInvDefine13 = base.Columns["cInvDefine13"];
				this.columncInvDefine14 = base.Columns["cInvDefine14"];
				this.columncInvDefine15 = base.Columns["cInvDefine15"];
				this.columncInvDefine16 = base.Columns["cInvDefine16"];
				this.columniGroupType = base.Columns["iGroupType"];
				this.columncGroupCode = base.Columns["cGroupCode"];
				this.columncComUnitCode = base.Columns["cComUnitCode"];
				this.columncAssComUnitCode = base.Columns["cAssComUnitCode"];
				this.columncSAComUnitCode = base.Columns["cSAComUnitCode"];
				this.columncPUComUnitCode = base.Columns["cPUComUnitCode"];
				this.columncSTComUnitCode = base.Columns["cSTComUnitCode"];
				this.columncCAComUnitCode = base.Columns["cCAComUnitCode"];
				this.columncFrequency = base.Columns["cFrequency"];
				// cFrequency and iFrequency differ only in their first letter and are looked up as
				// separate columns with separate fields.
				this.columniFrequency = base.Columns["iFrequency"];
				this.columniDays = base.Columns["iDays"];
				this.columndLastDate = base.Columns["dLastDate"];
				this.columniWastage = base.Columns["iWastage"];
				this.columnbSolitude = base.Columns["bSolitude"];
				this.columncEnterprise = base.Columns["cEnterprise"];
				this.columncAddress = base.Columns["cAddress"];
				this.columncFile = base.Columns["cFile"];
				this.columncLabel = base.Columns["cLabel"];
				this.columncCheckOut = base.Columns["cCheckOut"];
				this.columncLicence = base.Columns["cLicence"];
				this.columnbSpecialties = base.Columns["bSpecialties"];
				this.columncDefWareHouse = base.Columns["cDefWareHouse"];
				this.columniHighPrice = base.Columns["iHighPrice"];
				this.columniExpSaleRate = base.Columns["iExpSaleRate"];
				this.columncPriceGroup = base.Columns["cPriceGroup"];
				this.columncOfferGrade = base.Columns["cOfferGrade"];
				this.columniOfferRate = base.Columns["iOfferRate"];
				this.columncMonth = base.Columns["cMonth"];
				this.columniAdvanceDate = base.Columns["iAdvanceDate"];
				this.columncCurrencyName = base.Columns["cCurrencyName"];
				this.columncProduceAddress = base.Columns["cProduceAddress"];
				this.columncProduceNation = base.Columns["cProduceNation"];
				this.columncRegisterNo = base.Columns["cRegisterNo"];
				this.columncEnterNo = base.Columns["cEnterNo"];
				this.columncPackingType = base.Columns["cPackingType"];
				this.columncEnglishName = base.Columns["cEnglishName"];
				this.columnbPropertyCheck = base.Columns["bPropertyCheck"];
				this.columncPreparationType = base.Columns["cPreparationType"];
				this.columncCommodity = base.Columns["cCommodity"];
				this.columniRecipeBatch = base.Columns["iRecipeBatch"];
				this.columncNotPatentName = base.Columns["cNotPatentName"];
				this.columnpubufts = base.Columns["pubufts"];
				this.columnbPromotSales = base.Columns["bPromotSales"];
				this.columniPlanPolicy = base.Columns["iPlanPolicy"];
				this.columniROPMethod = base.Columns["iROPMethod"];
				this.columniBatchRule = base.Columns["iBatchRule"];
				this.columnfBatchIncrement = base.Columns["fBatchIncrement"];
				this.columniAssureProvideDays = base.Columns["iAssureProvideDays"];
				this.columniTestStyle = base.Columns["iTestStyle"];
				this.columniDTMethod = base.Columns["iDTMethod"];
				this.columnfDTRate = base.Columns["fDTRate"];
				this.columnfDTNum = base.Columns["fDTNum"];
				this.columncDTUnit = base.Columns["cDTUnit"];
				this.columniDTStyle = base.Columns["iDTStyle"];
				this.columniQTMethod = base.Columns["iQTMethod"];
				// The key is matched exactly as written here, so its field is set only if the
				// table holds a column with this exact name.
				this.columnPictureGUID = base.Columns["PictureGUID"];
				this.columnbPlanInv = base.Columns["bPlanInv"];
				this.columnbProxyForeign = base.Columns["bProxyForeign"];
				this.columnbATOModel = base.Columns["bATOModel"];
				this.columnbCheckItem = base.Columns["bCheckItem"];
				this.columnbPTOModel = base.Columns["bPTOModel"];
				this.columnbEquipment = base.Columns["bEquipment"];
				this.columncProductUnit = base.Columns["cProductUnit"];
				this.columnfOrderUpLimit = base.Columns["fOrderUpLimit"];
				this.columncMassUnit = base.Columns["cMassUnit"];
				this.columnfRetailPrice = base.Columns["fRetailPrice"];
				this.columncInvDepCode = base.Columns["cInvDepCode"];
				this.columniAlterAdvance = base.Columns["iAlterAdvance"];
				this.columnfAlterBaseNum = base.Columns["fAlterBaseNum"];
				this.columncPlanMethod = base.Columns["cPlanMethod"];
				this.columnbMPS = base.Columns["bMPS"];
				this.columnbROP = base.Columns["bROP"];
				this.columnbRePlan = base.Columns["bRePlan"];
				this.columncSRPolicy = base.Columns["cSRPolicy"];
				this.columnbBillUnite = base.Columns["bBillUnite"];
				this.columniSupplyDay = base.Columns["iSupplyDay"];
				this.columnfSupplyMulti = base.Columns["fSupplyMulti"];
				this.columnfMinSupply = base.Columns["fMinSupply"];
				this.columnbCutMantissa = base.Columns["bCutMantissa"];
				this.columncInvPersonCode = base.Columns["cInvPersonCode"];
				this.columniInvTfId = base.Columns["iInvTfId"];
				this.columncEngineerFigNo = base.Columns["cEngineerFigNo"];
				this.columnbInTotalCost = base.Columns["bInTotalCost"];
				this.columniSupplyType = base.Columns["iSupplyType"];
				// bConfigFree1 to bConfigFree10 repeat the one-field-per-name pattern with
				// consecutive suffixes; an eleventh would need a new field and a new line here, or
				// it would never be bound.
				this.columnbConfigFree1 = base.Columns["bConfigFree1"];
				this.columnbConfigFree2 = base.Columns["bConfigFree2"];
				this.columnbConfigFree3 = base.Columns["bConfigFree3"];
				this.columnbConfigFree4 = base.Columns["bConfigFree4"];
				this.columnbConfigFree5 = base.Columns["bConfigFree5"];
				this.columnbConfigFree6 = base.Columns["bConfigFree6"];
				this.columnbConfigFree7 = base.Columns["bConfigFree7"];
				this.columnbConfigFree8 = base.Columns["bConfigFree8"];
				this.columnbConfigFree9 = base.Columns["bConfigFree9"];
				this.columnbConfigFree10 = base.Columns["bConfigFree10"];
				this.columniDTLevel = base.Columns["iDTLevel"];
				this.columncDTAQL = base.Columns["cDTAQL"];
				this.columnbPeriodDT = base.Columns["bPeriodDT"];
				this.columncDTPeriod = base.Columns["cDTPeriod"];
				this.columniBigMonth = base.Columns["iBigMonth"];
				this.columniBigDay = base.Columns["iBigDay"];
				this.columniSmallMonth = base.Columns["iSmallMonth"];
				this.columniSmallDay = base.Columns["iSmallDay"];
				this.columnbOutInvDT = base.Columns["bOutInvDT"];
				this.columnbBackInvDT = base.Columns["bBackInvDT"];
				this.columniEndDTStyle = base.Columns["iEndDTStyle"];
				this.columnbDTWarnInv = base.Columns["bDTWarnInv"];
				this.columnfBackTaxRate = base.Columns["fBackTaxRate"];
				this.columncCIQCode = base.Columns["cCIQCode"];
				this.columncWGroupCode = base.Columns["cWGroupCode"];
				this.columncWUnit = base.Columns["cWUnit"];
				this.columnfGrossW = base.Columns["fGrossW"];
				this.columncVGroupCode = base.Columns["cVGroupCode"];
				this.columncVUnit = base.Columns["cVUnit"];
				this.columnfLength = base.Columns["fLength"];
				this.columnfWidth = base.Columns["fWidth"];
				this.columnfHeight = base.Columns["fHeight"];
				// iDTUCounter, iDTDCounter and iBatchCounter are three independent keys; a failed
				// lookup of one does not affect the other two.
				this.columniDTUCounter = base.Columns["iDTUCounter"];
				this.columniDTDCounter = base.Columns["iDTDCounter"];
				this.columniBatchCounter = base.Columns["iBatchCounter"];
				this.columncShopUnit = base.Columns["cShopUnit"];
				this.columncPurPersonCode = base.Columns["cPurPersonCode"];
				this.columnbImportMedicine = base.Columns["bImportMedicine"];
				this.columnbFirstBusiMedicine = base.Columns["bFirstBusiMedicine"];
				this.columnbForeExpland = base.Columns["bForeExpland"];
				this.columncInvPlanCode = base.Columns["cInvPlanCode"];
				this.columnfConvertRate = base.Columns["fConvertRate"];
				this.columndReplaceDate = base.Columns["dReplaceDate"];
				this.columnbInvModel = base.Columns["bInvModel"];
				// This is the last binding. A column added to the table later is not refreshed by
				// this method unless a line for it is added here, with a field named to match.
				this.columnbKCCutMantissa = base.Columns["bKCCutMantissa"];
			}
		}
	}
}
