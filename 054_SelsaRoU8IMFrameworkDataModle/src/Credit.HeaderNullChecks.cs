/*
 * Gives each column of a credit header row two null helpers. One reports whether this row's cell
 * in that column is null: it passes the column object taken from the row's tableCreditHeader
 * reference to the row's IsNull check. The other clears the cell by writing System.Convert.DBNull
 * through the row's column indexer. Each Is and Set method of a pair reaches its column through
 * the same tableCreditHeader field, so both touch the same cell. The methods hold no state of
 * their own, need no call order, and each touches only its own column of this one row.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    
    public partial class Credit : IMDataSet {
        public partial class CreditHeaderRow : IMDataRow {
            
            /// <summary>
            /// Looks only at this row's ccreditman cell, so the same column can be null here and
            /// filled in another row of the table.
            /// </summary>
            public bool IsccreditmanNull() {
                return this.IsNull(this.tableCreditHeader.ccreditmanColumn);
            }
            
            /// <summary>
            /// Stores System.Convert.DBNull, the DBNull marker, rather than a C# null, so the cell
            /// is marked empty in the data-row sense; IsccreditmanNull then reads the same column.
            /// </summary>
            public void SetccreditmanNull() {
                this[this.tableCreditHeader.ccreditmanColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// ccreditmanaddr is its own column, separate from ccreditman and from the four
            /// numbered ebaddr columns below, so its null state is checked on its own.
            /// </summary>
            public bool IsccreditmanaddrNull() {
                return this.IsNull(this.tableCreditHeader.ccreditmanaddrColumn);
            }
            
            /// <summary>
            /// Clearing this address cell leaves ccreditman and the numbered ebaddr cells
            /// unchanged; to empty the whole group, call each setter.
            /// </summary>
            public void SetccreditmanaddrNull() {
                this[this.tableCreditHeader.ccreditmanaddrColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The numbered columns ccreditmanebaddr1 to ccreditmanebaddr4 each have their own
            /// pair. This one checks slot 1 only, so a null here says nothing about slots 2 to 4.
            /// </summary>
            public bool Isccreditmanebaddr1Null() {
                return this.IsNull(this.tableCreditHeader.ccreditmanebaddr1Column);
            }
            
            /// <summary>
            /// Clears slot 1 only. It writes through ccreditmanebaddr1Column, the same column
            /// object the matching check reads.
            /// </summary>
            public void Setccreditmanebaddr1Null() {
                this[this.tableCreditHeader.ccreditmanebaddr1Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Slot 2 of the numbered address columns; it is checked apart from slots 1, 3 and 4.
            /// </summary>
            public bool Isccreditmanebaddr2Null() {
                return this.IsNull(this.tableCreditHeader.ccreditmanebaddr2Column);
            }
            
            /// <summary>
            /// Clears only slot 2. A caller that empties the address slots one by one needs four
            /// separate calls.
            /// </summary>
            public void Setccreditmanebaddr2Null() {
                this[this.tableCreditHeader.ccreditmanebaddr2Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Slot 3 check; it reads ccreditmanebaddr3Column and no other slot.
            /// </summary>
            public bool Isccreditmanebaddr3Null() {
                return this.IsNull(this.tableCreditHeader.ccreditmanebaddr3Column);
            }
            
            /// <summary>
            /// Clears only slot 3 and leaves the other numbered slots as they were.
            /// </summary>
            public void Setccreditmanebaddr3Null() {
                this[this.tableCreditHeader.ccreditmanebaddr3Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Slot 4 is the last numbered ccreditman address column that has a pair here.
            /// </summary>
            public bool Isccreditmanebaddr4Null() {
                return this.IsNull(this.tableCreditHeader.ccreditmanebaddr4Column);
            }
            
            /// <summary>
            /// Clears only slot 4 of the ccreditman address group.
            /// </summary>
            public void Setccreditmanebaddr4Null() {
                this[this.tableCreditHeader.ccreditmanebaddr4Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The cbeneficiary group has the same layout as the ccreditman group: a name column,
            /// an addr column and four numbered columns. Here the numbered ones are spelled enaddr,
            /// not ebaddr, so callers must use these exact method names.
            /// </summary>
            public bool IscbeneficiaryNull() {
                return this.IsNull(this.tableCreditHeader.cbeneficiaryColumn);
            }
            
            /// <summary>
            /// Clears cbeneficiary alone. cbeneficiaryaddr and the enaddr slots keep their values.
            /// </summary>
            public void SetcbeneficiaryNull() {
                this[this.tableCreditHeader.cbeneficiaryColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the beneficiary address column, which is separate from the four numbered
            /// enaddr columns.
            /// </summary>
            public bool IscbeneficiaryaddrNull() {
                return this.IsNull(this.tableCreditHeader.cbeneficiaryaddrColumn);
            }
            
            /// <summary>
            /// Writes DBNull into cbeneficiaryaddr only.
            /// </summary>
            public void SetcbeneficiaryaddrNull() {
                this[this.tableCreditHeader.cbeneficiaryaddrColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Slot 1 of the numbered beneficiary columns, read through cbeneficiaryenaddr1Column.
            /// </summary>
            public bool Iscbeneficiaryenaddr1Null() {
                return this.IsNull(this.tableCreditHeader.cbeneficiaryenaddr1Column);
            }
            
            /// <summary>
            /// Clears beneficiary slot 1. Slots 2 to 4 each need their own setter call.
            /// </summary>
            public void Setcbeneficiaryenaddr1Null() {
                this[this.tableCreditHeader.cbeneficiaryenaddr1Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Slot 2 check, separate from the other enaddr slots.
            /// </summary>
            public bool Iscbeneficiaryenaddr2Null() {
                return this.IsNull(this.tableCreditHeader.cbeneficiaryenaddr2Column);
            }
            
            /// <summary>
            /// Clears only beneficiary slot 2.
            /// </summary>
            public void Setcbeneficiaryenaddr2Null() {
                this[this.tableCreditHeader.cbeneficiaryenaddr2Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Slot 3 check for the beneficiary group.
            /// </summary>
            public bool Iscbeneficiaryenaddr3Null() {
                return this.IsNull(this.tableCreditHeader.cbeneficiaryenaddr3Column);
            }
            
            /// <summary>
            /// Clears only beneficiary slot 3.
            /// </summary>
            public void Setcbeneficiaryenaddr3Null() {
                this[this.tableCreditHeader.cbeneficiaryenaddr3Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Slot 4 check, the last numbered beneficiary column with a pair.
            /// </summary>
            public bool Iscbeneficiaryenaddr4Null() {
                return this.IsNull(this.tableCreditHeader.cbeneficiaryenaddr4Column);
            }
            
            /// <summary>
            /// Clears only beneficiary slot 4.
            /// </summary>
            public void Setcbeneficiaryenaddr4Null() {
                this[this.tableCreditHeader.cbeneficiaryenaddr4Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cinformbank has its own pair. It is not tied to the cbname, cbcode or cbaccount
            /// columns that follow.
            /// </summary>
            public bool IscinformbankNull() {
                return this.IsNull(this.tableCreditHeader.cinformbankColumn);
            }
            
            /// <summary>
            /// Clears cinformbank without touching the cb columns.
            /// </summary>
            public void SetcinformbankNull() {
                this[this.tableCreditHeader.cinformbankColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cbname, cbcode and cbaccount are three separate columns. A null in one says nothing
            /// about the other two.
            /// </summary>
            public bool IscbnameNull() {
                return this.IsNull(this.tableCreditHeader.cbnameColumn);
            }
            
            /// <summary>
            /// Clears only cbname.
            /// </summary>
            public void SetcbnameNull() {
                this[this.tableCreditHeader.cbnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cbcode on its own.
            /// </summary>
            public bool IscbcodeNull() {
                return this.IsNull(this.tableCreditHeader.cbcodeColumn);
            }
            
            /// <summary>
            /// Clears only cbcode; cbname and cbaccount keep their values.
            /// </summary>
            public void SetcbcodeNull() {
                this[this.tableCreditHeader.cbcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cbaccount on its own.
            /// </summary>
            public bool IscbaccountNull() {
                return this.IsNull(this.tableCreditHeader.cbaccountColumn);
            }
            
            /// <summary>
            /// Clears only cbaccount.
            /// </summary>
            public void SetcbaccountNull() {
                this[this.tableCreditHeader.cbaccountColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cpaybank and cpaybankaccount are separate columns, so each is checked on its own.
            /// </summary>
            public bool IscpaybankNull() {
                return this.IsNull(this.tableCreditHeader.cpaybankColumn);
            }
            
            /// <summary>
            /// Clears cpaybank but leaves cpaybankaccount as it was.
            /// </summary>
            public void SetcpaybankNull() {
                this[this.tableCreditHeader.cpaybankColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cpaybankaccount on its own, apart from cpaybank.
            /// </summary>
            public bool IscpaybankaccountNull() {
                return this.IsNull(this.tableCreditHeader.cpaybankaccountColumn);
            }
            
            /// <summary>
            /// Clears only cpaybankaccount.
            /// </summary>
            public void SetcpaybankaccountNull() {
                this[this.tableCreditHeader.cpaybankaccountColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cpayperson on its own, apart from the two cpaybank columns.
            /// </summary>
            public bool IscpaypersonNull() {
                return this.IsNull(this.tableCreditHeader.cpaypersonColumn);
            }
            
            /// <summary>
            /// Clears only cpayperson.
            /// </summary>
            public void SetcpaypersonNull() {
                this[this.tableCreditHeader.cpaypersonColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// dcreditvaliddate, ccreditvaliddesc and ccreditvalidsite each have their own pair.
            /// One can be null while the others are set.
            /// </summary>
            public bool IsdcreditvaliddateNull() {
                return this.IsNull(this.tableCreditHeader.dcreditvaliddateColumn);
            }
            
            /// <summary>
            /// Clears dcreditvaliddate. The desc and site columns keep their values.
            /// </summary>
            public void SetdcreditvaliddateNull() {
                this[this.tableCreditHeader.dcreditvaliddateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ccreditvaliddesc on its own.
            /// </summary>
            public bool IsccreditvaliddescNull() {
                return this.IsNull(this.tableCreditHeader.ccreditvaliddescColumn);
            }
            
            /// <summary>
            /// Clears only ccreditvaliddesc.
            /// </summary>
            public void SetccreditvaliddescNull() {
                this[this.tableCreditHeader.ccreditvaliddescColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ccreditvalidsite on its own.
            /// </summary>
            public bool IsccreditvalidsiteNull() {
                return this.IsNull(this.tableCreditHeader.ccreditvalidsiteColumn);
            }
            
            /// <summary>
            /// Clears only ccreditvalidsite.
            /// </summary>
            public void SetccreditvalidsiteNull() {
                this[this.tableCreditHeader.ccreditvalidsiteColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks dsubmitdate, a column separate from the validity columns above.
            /// </summary>
            public bool IsdsubmitdateNull() {
                return this.IsNull(this.tableCreditHeader.dsubmitdateColumn);
            }
            
            /// <summary>
            /// Clears only dsubmitdate.
            /// </summary>
            public void SetdsubmitdateNull() {
                this[this.tableCreditHeader.dsubmitdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// fcreditmoney and cenglishcreditmoney are two columns with two pairs. Clearing one
            /// leaves the other set.
            /// </summary>
            public bool IsfcreditmoneyNull() {
                return this.IsNull(this.tableCreditHeader.fcreditmoneyColumn);
            }
            
            /// <summary>
            /// Clears fcreditmoney and leaves cenglishcreditmoney untouched.
            /// </summary>
            public void SetfcreditmoneyNull() {
                this[this.tableCreditHeader.fcreditmoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cenglishcreditmoney apart from fcreditmoney.
            /// </summary>
            public bool IscenglishcreditmoneyNull() {
                return this.IsNull(this.tableCreditHeader.cenglishcreditmoneyColumn);
            }
            
            /// <summary>
            /// Clears only cenglishcreditmoney.
            /// </summary>
            public void SetcenglishcreditmoneyNull() {
                this[this.tableCreditHeader.cenglishcreditmoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// ipaystyle here and cpaystyle further down are different columns with their own
            /// pairs; a null in one does not make the other null.
            /// </summary>
            public bool IsipaystyleNull() {
                return this.IsNull(this.tableCreditHeader.ipaystyleColumn);
            }
            
            /// <summary>
            /// Clears ipaystyle only. cpaystyle needs SetcpaystyleNull.
            /// </summary>
            public void SetipaystyleNull() {
                this[this.tableCreditHeader.ipaystyleColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// ipayday and cpayday, further down, are likewise separate columns.
            /// </summary>
            public bool IsipaydayNull() {
                return this.IsNull(this.tableCreditHeader.ipaydayColumn);
            }
            
            /// <summary>
            /// Clears ipayday only, not cpayday.
            /// </summary>
            public void SetipaydayNull() {
                this[this.tableCreditHeader.ipaydayColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// icancelid has a partner column, ccancel, further down, and each has its own pair.
            /// </summary>
            public bool IsicancelidNull() {
                return this.IsNull(this.tableCreditHeader.icancelidColumn);
            }
            
            /// <summary>
            /// Clears icancelid; ccancel keeps its value.
            /// </summary>
            public void SeticancelidNull() {
                this[this.tableCreditHeader.icancelidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// iconvertid and cconvert, further down, are separate columns.
            /// </summary>
            public bool IsiconvertidNull() {
                return this.IsNull(this.tableCreditHeader.iconvertidColumn);
            }
            
            /// <summary>
            /// Clears iconvertid only.
            /// </summary>
            public void SeticonvertidNull() {
                this[this.tableCreditHeader.iconvertidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// csccode is separate from the cscname and cSCEnName columns further down, so each has
            /// its own check.
            /// </summary>
            public bool IscsccodeNull() {
                return this.IsNull(this.tableCreditHeader.csccodeColumn);
            }
            
            /// <summary>
            /// Clears csccode without touching cscname or cSCEnName.
            /// </summary>
            public void SetcsccodeNull() {
                this[this.tableCreditHeader.csccodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// csportcode, caportcode and ctportcode each have a pair. The related id, name and
            /// english columns further down have their own pairs too.
            /// </summary>
            public bool IscsportcodeNull() {
                return this.IsNull(this.tableCreditHeader.csportcodeColumn);
            }
            
            /// <summary>
            /// Clears csportcode only. isportid, csportname and csportenglish keep their values.
            /// </summary>
            public void SetcsportcodeNull() {
                this[this.tableCreditHeader.csportcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks caportcode on its own.
            /// </summary>
            public bool IscaportcodeNull() {
                return this.IsNull(this.tableCreditHeader.caportcodeColumn);
            }
            
            /// <summary>
            /// Clears caportcode only, not iaportid or the aport name columns.
            /// </summary>
            public void SetcaportcodeNull() {
                this[this.tableCreditHeader.caportcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ctportcode on its own.
            /// </summary>
            public bool IsctportcodeNull() {
                return this.IsNull(this.tableCreditHeader.ctportcodeColumn);
            }
            
            /// <summary>
            /// Clears ctportcode only, not itportid or the tport name columns.
            /// </summary>
            public void SetctportcodeNull() {
                this[this.tableCreditHeader.ctportcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// ibatchshippingid and cbatchshipping, further down, are separate columns with
            /// separate pairs.
            /// </summary>
            public bool IsibatchshippingidNull() {
                return this.IsNull(this.tableCreditHeader.ibatchshippingidColumn);
            }
            
            /// <summary>
            /// Clears ibatchshippingid only.
            /// </summary>
            public void SetibatchshippingidNull() {
                this[this.tableCreditHeader.ibatchshippingidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// itransportid and ctransport, further down, are separate columns.
            /// </summary>
            public bool IsitransportidNull() {
                return this.IsNull(this.tableCreditHeader.itransportidColumn);
            }
            
            /// <summary>
            /// Clears itransportid only.
            /// </summary>
            public void SetitransportidNull() {
                this[this.tableCreditHeader.itransportidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks dlastedshippingdate; the column name is used as spelled.
            /// </summary>
            public bool IsdlastedshippingdateNull() {
                return this.IsNull(this.tableCreditHeader.dlastedshippingdateColumn);
            }
            
            /// <summary>
            /// Clears only dlastedshippingdate.
            /// </summary>
            public void SetdlastedshippingdateNull() {
                this[this.tableCreditHeader.dlastedshippingdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cvouchitem and cotheritem are two columns, each with its own pair.
            /// </summary>
            public bool IscvouchitemNull() {
                return this.IsNull(this.tableCreditHeader.cvouchitemColumn);
            }
            
            /// <summary>
            /// Clears cvouchitem and leaves cotheritem as it was.
            /// </summary>
            public void SetcvouchitemNull() {
                this[this.tableCreditHeader.cvouchitemColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cotheritem on its own.
            /// </summary>
            public bool IscotheritemNull() {
                return this.IsNull(this.tableCreditHeader.cotheritemColumn);
            }
            
            /// <summary>
            /// Clears only cotheritem.
            /// </summary>
            public void SetcotheritemNull() {
                this[this.tableCreditHeader.cotheritemColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cincotermcode and iincotermid, further down, are separate columns.
            /// </summary>
            public bool IscincotermcodeNull() {
                return this.IsNull(this.tableCreditHeader.cincotermcodeColumn);
            }
            
            /// <summary>
            /// Clears cincotermcode only; iincotermid needs its own setter.
            /// </summary>
            public void SetcincotermcodeNull() {
                this[this.tableCreditHeader.cincotermcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cvencode is separate from cVenName, cVenAbbName, cVenEnName and the sixteen
            /// cVenDefine columns further down.
            /// </summary>
            public bool IscvencodeNull() {
                return this.IsNull(this.tableCreditHeader.cvencodeColumn);
            }
            
            /// <summary>
            /// Clears cvencode only. The cVen name and define columns keep their values.
            /// </summary>
            public void SetcvencodeNull() {
                this[this.tableCreditHeader.cvencodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// ctmcode and the ctmname and itmid columns further down are three separate cells.
            /// </summary>
            public bool IsctmcodeNull() {
                return this.IsNull(this.tableCreditHeader.ctmcodeColumn);
            }
            
            /// <summary>
            /// Clears ctmcode only.
            /// </summary>
            public void SetctmcodeNull() {
                this[this.tableCreditHeader.ctmcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// iimbustype and cimbustype, further down, are separate columns with separate pairs.
            /// </summary>
            public bool IsiimbustypeNull() {
                return this.IsNull(this.tableCreditHeader.iimbustypeColumn);
            }
            
            /// <summary>
            /// Clears iimbustype only.
            /// </summary>
            public void SetiimbustypeNull() {
                this[this.tableCreditHeader.iimbustypeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cptcode and cptname, further down, are separate columns.
            /// </summary>
            public bool IscptcodeNull() {
                return this.IsNull(this.tableCreditHeader.cptcodeColumn);
            }
            
            /// <summary>
            /// Clears cptcode only; cptname keeps its value.
            /// </summary>
            public void SetcptcodeNull() {
                this[this.tableCreditHeader.cptcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// The column name contains an underscore, cexch_name, and the method names keep it as
            /// is.
            /// </summary>
            public bool Iscexch_nameNull() {
                return this.IsNull(this.tableCreditHeader.cexch_nameColumn);
            }
            
            /// <summary>
            /// Clears cexch_name only; fexchrate is separate.
            /// </summary>
            public void Setcexch_nameNull() {
                this[this.tableCreditHeader.cexch_nameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks fexchrate on its own, apart from cexch_name.
            /// </summary>
            public bool IsfexchrateNull() {
                return this.IsNull(this.tableCreditHeader.fexchrateColumn);
            }
            
            /// <summary>
            /// Clears only fexchrate.
            /// </summary>
            public void SetfexchrateNull() {
                this[this.tableCreditHeader.fexchrateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks fensuremoney, a column separate from the other money columns.
            /// </summary>
            public bool IsfensuremoneyNull() {
                return this.IsNull(this.tableCreditHeader.fensuremoneyColumn);
            }
            
            /// <summary>
            /// Clears only fensuremoney.
            /// </summary>
            public void SetfensuremoneyNull() {
                this[this.tableCreditHeader.fensuremoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cdepcode and cpersoncode are separate columns, each with its own pair.
            /// </summary>
            public bool IscdepcodeNull() {
                return this.IsNull(this.tableCreditHeader.cdepcodeColumn);
            }
            
            /// <summary>
            /// Clears cdepcode only.
            /// </summary>
            public void SetcdepcodeNull() {
                this[this.tableCreditHeader.cdepcodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cpersoncode on its own.
            /// </summary>
            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableCreditHeader.cpersoncodeColumn);
            }
            
            /// <summary>
            /// Clears only cpersoncode.
            /// </summary>
            public void SetcpersoncodeNull() {
                this[this.tableCreditHeader.cpersoncodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// csvencode is a column separate from cvencode above, with its own pair.
            /// </summary>
            public bool IscsvencodeNull() {
                return this.IsNull(this.tableCreditHeader.csvencodeColumn);
            }
            
            /// <summary>
            /// Clears csvencode; cvencode keeps its value.
            /// </summary>
            public void SetcsvencodeNull() {
                this[this.tableCreditHeader.csvencodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cdefine1 to cdefine16 are sixteen numbered columns, each with its own pair. This one
            /// checks column 1 only.
            /// </summary>
            public bool Iscdefine1Null() {
                return this.IsNull(this.tableCreditHeader.cdefine1Column);
            }
            
            /// <summary>
            /// Clears cdefine1 only. The other fifteen define columns keep their values.
            /// </summary>
            public void Setcdefine1Null() {
                this[this.tableCreditHeader.cdefine1Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 2.
            /// </summary>
            public bool Iscdefine2Null() {
                return this.IsNull(this.tableCreditHeader.cdefine2Column);
            }
            
            /// <summary>
            /// Clears only cdefine2.
            /// </summary>
            public void Setcdefine2Null() {
                this[this.tableCreditHeader.cdefine2Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 3.
            /// </summary>
            public bool Iscdefine3Null() {
                return this.IsNull(this.tableCreditHeader.cdefine3Column);
            }
            
            /// <summary>
            /// Clears only cdefine3.
            /// </summary>
            public void Setcdefine3Null() {
                this[this.tableCreditHeader.cdefine3Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 4.
            /// </summary>
            public bool Iscdefine4Null() {
                return this.IsNull(this.tableCreditHeader.cdefine4Column);
            }
            
            /// <summary>
            /// Clears only cdefine4.
            /// </summary>
            public void Setcdefine4Null() {
                this[this.tableCreditHeader.cdefine4Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 5.
            /// </summary>
            public bool Iscdefine5Null() {
                return this.IsNull(this.tableCreditHeader.cdefine5Column);
            }
            
            /// <summary>
            /// Clears only cdefine5.
            /// </summary>
            public void Setcdefine5Null() {
                this[this.tableCreditHeader.cdefine5Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 6.
            /// </summary>
            public bool Iscdefine6Null() {
                return this.IsNull(this.tableCreditHeader.cdefine6Column);
            }
            
            /// <summary>
            /// Clears only cdefine6.
            /// </summary>
            public void Setcdefine6Null() {
                this[this.tableCreditHeader.cdefine6Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 7.
            /// </summary>
            public bool Iscdefine7Null() {
                return this.IsNull(this.tableCreditHeader.cdefine7Column);
            }
            
            /// <summary>
            /// Clears only cdefine7.
            /// </summary>
            public void Setcdefine7Null() {
                this[this.tableCreditHeader.cdefine7Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 8.
            /// </summary>
            public bool Iscdefine8Null() {
                return this.IsNull(this.tableCreditHeader.cdefine8Column);
            }
            
            /// <summary>
            /// Clears only cdefine8.
            /// </summary>
            public void Setcdefine8Null() {
                this[this.tableCreditHeader.cdefine8Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 9.
            /// </summary>
            public bool Iscdefine9Null() {
                return this.IsNull(this.tableCreditHeader.cdefine9Column);
            }
            
            /// <summary>
            /// Clears only cdefine9.
            /// </summary>
            public void Setcdefine9Null() {
                this[this.tableCreditHeader.cdefine9Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 10. From here on the suffix has two digits, so method names
            /// such as Iscdefine10Null are not Iscdefine1Null with an added 0.
            /// </summary>
            public bool Iscdefine10Null() {
                return this.IsNull(this.tableCreditHeader.cdefine10Column);
            }
            
            /// <summary>
            /// Clears only cdefine10.
            /// </summary>
            public void Setcdefine10Null() {
                this[this.tableCreditHeader.cdefine10Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 11.
            /// </summary>
            public bool Iscdefine11Null() {
                return this.IsNull(this.tableCreditHeader.cdefine11Column);
            }
            
            /// <summary>
            /// Clears only cdefine11.
            /// </summary>
            public void Setcdefine11Null() {
                this[this.tableCreditHeader.cdefine11Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 12.
            /// </summary>
            public bool Iscdefine12Null() {
                return this.IsNull(this.tableCreditHeader.cdefine12Column);
            }
            
            /// <summary>
            /// Clears only cdefine12.
            /// </summary>
            public void Setcdefine12Null() {
                this[this.tableCreditHeader.cdefine12Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 13.
            /// </summary>
            public bool Iscdefine13Null() {
                return this.IsNull(this.tableCreditHeader.cdefine13Column);
            }
            
            /// <summary>
            /// Clears only cdefine13.
            /// </summary>
            public void Setcdefine13Null() {
                this[this.tableCreditHeader.cdefine13Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 14.
            /// </summary>
            public bool Iscdefine14Null() {
                return this.IsNull(this.tableCreditHeader.cdefine14Column);
            }
            
            /// <summary>
            /// Clears only cdefine14.
            /// </summary>
            public void Setcdefine14Null() {
                this[this.tableCreditHeader.cdefine14Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 15.
            /// </summary>
            public bool Iscdefine15Null() {
                return this.IsNull(this.tableCreditHeader.cdefine15Column);
            }
            
            /// <summary>
            /// Clears only cdefine15.
            /// </summary>
            public void Setcdefine15Null() {
                this[this.tableCreditHeader.cdefine15Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks define column 16, the last of the cdefine series.
            /// </summary>
            public bool Iscdefine16Null() {
                return this.IsNull(this.tableCreditHeader.cdefine16Column);
            }
            
            /// <summary>
            /// Clears cdefine16. Emptying all sixteen define columns takes sixteen setter calls.
            /// </summary>
            public void Setcdefine16Null() {
                this[this.tableCreditHeader.cdefine16Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cmemos on its own, apart from cinvgeneraldesc.
            /// </summary>
            public bool IscmemosNull() {
                return this.IsNull(this.tableCreditHeader.cmemosColumn);
            }
            
            /// <summary>
            /// Clears only cmemos.
            /// </summary>
            public void SetcmemosNull() {
                this[this.tableCreditHeader.cmemosColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cinvgeneraldesc on its own.
            /// </summary>
            public bool IscinvgeneraldescNull() {
                return this.IsNull(this.tableCreditHeader.cinvgeneraldescColumn);
            }
            
            /// <summary>
            /// Clears only cinvgeneraldesc.
            /// </summary>
            public void SetcinvgeneraldescNull() {
                this[this.tableCreditHeader.cinvgeneraldescColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// fsummoney, cchinesesummoney, cenglishsummoney and fnatsummoney are four separate
            /// columns. A null in one does not make the others null.
            /// </summary>
            public bool IsfsummoneyNull() {
                return this.IsNull(this.tableCreditHeader.fsummoneyColumn);
            }
            
            /// <summary>
            /// Clears fsummoney only. The three other sum columns keep their values.
            /// </summary>
            public void SetfsummoneyNull() {
                this[this.tableCreditHeader.fsummoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cchinesesummoney on its own.
            /// </summary>
            public bool IscchinesesummoneyNull() {
                return this.IsNull(this.tableCreditHeader.cchinesesummoneyColumn);
            }
            
            /// <summary>
            /// Clears only cchinesesummoney.
            /// </summary>
            public void SetcchinesesummoneyNull() {
                this[this.tableCreditHeader.cchinesesummoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cenglishsummoney, separate from cenglishcreditmoney above.
            /// </summary>
            public bool IscenglishsummoneyNull() {
                return this.IsNull(this.tableCreditHeader.cenglishsummoneyColumn);
            }
            
            /// <summary>
            /// Clears only cenglishsummoney.
            /// </summary>
            public void SetcenglishsummoneyNull() {
                this[this.tableCreditHeader.cenglishsummoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks fnatsummoney on its own.
            /// </summary>
            public bool IsfnatsummoneyNull() {
                return this.IsNull(this.tableCreditHeader.fnatsummoneyColumn);
            }
            
            /// <summary>
            /// Clears only fnatsummoney.
            /// </summary>
            public void SetfnatsummoneyNull() {
                this[this.tableCreditHeader.fnatsummoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// fexsettleupmoney and dexsettleupdate are two columns, each with its own pair.
            /// </summary>
            public bool IsfexsettleupmoneyNull() {
                return this.IsNull(this.tableCreditHeader.fexsettleupmoneyColumn);
            }
            
            /// <summary>
            /// Clears fexsettleupmoney and leaves dexsettleupdate as it was.
            /// </summary>
            public void SetfexsettleupmoneyNull() {
                this[this.tableCreditHeader.fexsettleupmoneyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks dexsettleupdate on its own.
            /// </summary>
            public bool IsdexsettleupdateNull() {
                return this.IsNull(this.tableCreditHeader.dexsettleupdateColumn);
            }
            
            /// <summary>
            /// Clears only dexsettleupdate.
            /// </summary>
            public void SetdexsettleupdateNull() {
                this[this.tableCreditHeader.dexsettleupdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ddate, a column distinct from the other date columns in this row.
            /// </summary>
            public bool IsddateNull() {
                return this.IsNull(this.tableCreditHeader.ddateColumn);
            }
            
            /// <summary>
            /// Clears only ddate.
            /// </summary>
            public void SetddateNull() {
                this[this.tableCreditHeader.ddateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cmaker, ccloser and cverifier are separate columns with separate pairs.
            /// </summary>
            public bool IscmakerNull() {
                return this.IsNull(this.tableCreditHeader.cmakerColumn);
            }
            
            /// <summary>
            /// Clears only cmaker.
            /// </summary>
            public void SetcmakerNull() {
                this[this.tableCreditHeader.cmakerColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ccloser on its own; dclosedate further down is a separate column.
            /// </summary>
            public bool IsccloserNull() {
                return this.IsNull(this.tableCreditHeader.ccloserColumn);
            }
            
            /// <summary>
            /// Clears only ccloser, not dclosedate.
            /// </summary>
            public void SetccloserNull() {
                this[this.tableCreditHeader.ccloserColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cverifier apart from dverifierdate.
            /// </summary>
            public bool IscverifierNull() {
                return this.IsNull(this.tableCreditHeader.cverifierColumn);
            }
            
            /// <summary>
            /// Clears only cverifier.
            /// </summary>
            public void SetcverifierNull() {
                this[this.tableCreditHeader.cverifierColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks dverifierdate on its own.
            /// </summary>
            public bool IsdverifierdateNull() {
                return this.IsNull(this.tableCreditHeader.dverifierdateColumn);
            }
            
            /// <summary>
            /// Clears only dverifierdate; cverifier keeps its value.
            /// </summary>
            public void SetdverifierdateNull() {
                this[this.tableCreditHeader.dverifierdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// iverifystate, iflowstate and ireturncount each have their own pair.
            /// </summary>
            public bool IsiverifystateNull() {
                return this.IsNull(this.tableCreditHeader.iverifystateColumn);
            }
            
            /// <summary>
            /// Clears only iverifystate.
            /// </summary>
            public void SetiverifystateNull() {
                this[this.tableCreditHeader.iverifystateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks iflowstate on its own.
            /// </summary>
            public bool IsiflowstateNull() {
                return this.IsNull(this.tableCreditHeader.iflowstateColumn);
            }
            
            /// <summary>
            /// Clears only iflowstate.
            /// </summary>
            public void SetiflowstateNull() {
                this[this.tableCreditHeader.iflowstateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ireturncount on its own.
            /// </summary>
            public bool IsireturncountNull() {
                return this.IsNull(this.tableCreditHeader.ireturncountColumn);
            }
            
            /// <summary>
            /// Clears only ireturncount.
            /// </summary>
            public void SetireturncountNull() {
                this[this.tableCreditHeader.ireturncountColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// calter and dalterdate are two separate columns.
            /// </summary>
            public bool IscalterNull() {
                return this.IsNull(this.tableCreditHeader.calterColumn);
            }
            
            /// <summary>
            /// Clears calter only; dalterdate keeps its value.
            /// </summary>
            public void SetcalterNull() {
                this[this.tableCreditHeader.calterColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks dalterdate on its own.
            /// </summary>
            public bool IsdalterdateNull() {
                return this.IsNull(this.tableCreditHeader.dalterdateColumn);
            }
            
            /// <summary>
            /// Clears only dalterdate.
            /// </summary>
            public void SetdalterdateNull() {
                this[this.tableCreditHeader.dalterdateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the ufts column of this row.
            /// </summary>
            public bool IsuftsNull() {
                return this.IsNull(this.tableCreditHeader.uftsColumn);
            }
            
            /// <summary>
            /// Writes DBNull into ufts only.
            /// </summary>
            public void SetuftsNull() {
                this[this.tableCreditHeader.uftsColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the ivtid column of this row.
            /// </summary>
            public bool IsivtidNull() {
                return this.IsNull(this.tableCreditHeader.ivtidColumn);
            }
            
            /// <summary>
            /// Clears only ivtid.
            /// </summary>
            public void SetivtidNull() {
                this[this.tableCreditHeader.ivtidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cvouchtype on its own, apart from cvouchitem above.
            /// </summary>
            public bool IscvouchtypeNull() {
                return this.IsNull(this.tableCreditHeader.cvouchtypeColumn);
            }
            
            /// <summary>
            /// Clears only cvouchtype.
            /// </summary>
            public void SetcvouchtypeNull() {
                this[this.tableCreditHeader.cvouchtypeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the idec column of this row.
            /// </summary>
            public bool IsidecNull() {
                return this.IsNull(this.tableCreditHeader.idecColumn);
            }
            
            /// <summary>
            /// Clears only idec.
            /// </summary>
            public void SetidecNull() {
                this[this.tableCreditHeader.idecColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the bcal column of this row.
            /// </summary>
            public bool IsbcalNull() {
                return this.IsNull(this.tableCreditHeader.bcalColumn);
            }
            
            /// <summary>
            /// Clears only bcal.
            /// </summary>
            public void SetbcalNull() {
                this[this.tableCreditHeader.bcalColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks iswfcontrolled on its own.
            /// </summary>
            public bool IsiswfcontrolledNull() {
                return this.IsNull(this.tableCreditHeader.iswfcontrolledColumn);
            }
            
            /// <summary>
            /// Clears only iswfcontrolled.
            /// </summary>
            public void SetiswfcontrolledNull() {
                this[this.tableCreditHeader.iswfcontrolledColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks dclosedate apart from ccloser.
            /// </summary>
            public bool IsdclosedateNull() {
                return this.IsNull(this.tableCreditHeader.dclosedateColumn);
            }
            
            /// <summary>
            /// Clears only dclosedate.
            /// </summary>
            public void SetdclosedateNull() {
                this[this.tableCreditHeader.dclosedateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cpaystyle, which is separate from ipaystyle above.
            /// </summary>
            public bool IscpaystyleNull() {
                return this.IsNull(this.tableCreditHeader.cpaystyleColumn);
            }
            
            /// <summary>
            /// Clears cpaystyle only; ipaystyle keeps its value.
            /// </summary>
            public void SetcpaystyleNull() {
                this[this.tableCreditHeader.cpaystyleColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cpayday, which is separate from ipayday above.
            /// </summary>
            public bool IscpaydayNull() {
                return this.IsNull(this.tableCreditHeader.cpaydayColumn);
            }
            
            /// <summary>
            /// Clears cpayday only.
            /// </summary>
            public void SetcpaydayNull() {
                this[this.tableCreditHeader.cpaydayColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ccancel, which is separate from icancelid above.
            /// </summary>
            public bool IsccancelNull() {
                return this.IsNull(this.tableCreditHeader.ccancelColumn);
            }
            
            /// <summary>
            /// Clears ccancel only.
            /// </summary>
            public void SetccancelNull() {
                this[this.tableCreditHeader.ccancelColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cconvert, which is separate from iconvertid above.
            /// </summary>
            public bool IscconvertNull() {
                return this.IsNull(this.tableCreditHeader.cconvertColumn);
            }
            
            /// <summary>
            /// Clears cconvert only.
            /// </summary>
            public void SetcconvertNull() {
                this[this.tableCreditHeader.cconvertColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cscname and cSCEnName are separate columns, and both are separate from csccode
            /// above.
            /// </summary>
            public bool IscscnameNull() {
                return this.IsNull(this.tableCreditHeader.cscnameColumn);
            }
            
            /// <summary>
            /// Clears only cscname.
            /// </summary>
            public void SetcscnameNull() {
                this[this.tableCreditHeader.cscnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cSCEnName. The mixed-case name is kept in the method name and column
            /// property.
            /// </summary>
            public bool IscSCEnNameNull() {
                return this.IsNull(this.tableCreditHeader.cSCEnNameColumn);
            }
            
            /// <summary>
            /// Clears only cSCEnName.
            /// </summary>
            public void SetcSCEnNameNull() {
                this[this.tableCreditHeader.cSCEnNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// isportid, csportname and csportenglish join csportcode above as four separate
            /// columns.
            /// </summary>
            public bool IsisportidNull() {
                return this.IsNull(this.tableCreditHeader.isportidColumn);
            }
            
            /// <summary>
            /// Clears only isportid.
            /// </summary>
            public void SetisportidNull() {
                this[this.tableCreditHeader.isportidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks csportname on its own.
            /// </summary>
            public bool IscsportnameNull() {
                return this.IsNull(this.tableCreditHeader.csportnameColumn);
            }
            
            /// <summary>
            /// Clears only csportname.
            /// </summary>
            public void SetcsportnameNull() {
                this[this.tableCreditHeader.csportnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks csportenglish on its own.
            /// </summary>
            public bool IscsportenglishNull() {
                return this.IsNull(this.tableCreditHeader.csportenglishColumn);
            }
            
            /// <summary>
            /// Clears only csportenglish.
            /// </summary>
            public void SetcsportenglishNull() {
                this[this.tableCreditHeader.csportenglishColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// iaportid, caportname and caportenglish are separate from caportcode above.
            /// </summary>
            public bool IsiaportidNull() {
                return this.IsNull(this.tableCreditHeader.iaportidColumn);
            }
            
            /// <summary>
            /// Clears only iaportid.
            /// </summary>
            public void SetiaportidNull() {
                this[this.tableCreditHeader.iaportidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks caportname on its own.
            /// </summary>
            public bool IscaportnameNull() {
                return this.IsNull(this.tableCreditHeader.caportnameColumn);
            }
            
            /// <summary>
            /// Clears only caportname.
            /// </summary>
            public void SetcaportnameNull() {
                this[this.tableCreditHeader.caportnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks caportenglish on its own.
            /// </summary>
            public bool IscaportenglishNull() {
                return this.IsNull(this.tableCreditHeader.caportenglishColumn);
            }
            
            /// <summary>
            /// Clears only caportenglish.
            /// </summary>
            public void SetcaportenglishNull() {
                this[this.tableCreditHeader.caportenglishColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// itportid, ctportname and ctportenglish are separate from ctportcode above.
            /// </summary>
            public bool IsitportidNull() {
                return this.IsNull(this.tableCreditHeader.itportidColumn);
            }
            
            /// <summary>
            /// Clears only itportid.
            /// </summary>
            public void SetitportidNull() {
                this[this.tableCreditHeader.itportidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ctportname on its own.
            /// </summary>
            public bool IsctportnameNull() {
                return this.IsNull(this.tableCreditHeader.ctportnameColumn);
            }
            
            /// <summary>
            /// Clears only ctportname.
            /// </summary>
            public void SetctportnameNull() {
                this[this.tableCreditHeader.ctportnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ctportenglish on its own.
            /// </summary>
            public bool IsctportenglishNull() {
                return this.IsNull(this.tableCreditHeader.ctportenglishColumn);
            }
            
            /// <summary>
            /// Clears only ctportenglish.
            /// </summary>
            public void SetctportenglishNull() {
                this[this.tableCreditHeader.ctportenglishColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cbatchshipping, which is separate from ibatchshippingid above.
            /// </summary>
            public bool IscbatchshippingNull() {
                return this.IsNull(this.tableCreditHeader.cbatchshippingColumn);
            }
            
            /// <summary>
            /// Clears only cbatchshipping.
            /// </summary>
            public void SetcbatchshippingNull() {
                this[this.tableCreditHeader.cbatchshippingColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ctransport, which is separate from itransportid above.
            /// </summary>
            public bool IsctransportNull() {
                return this.IsNull(this.tableCreditHeader.ctransportColumn);
            }
            
            /// <summary>
            /// Clears only ctransport.
            /// </summary>
            public void SetctransportNull() {
                this[this.tableCreditHeader.ctransportColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks iincotermid, which is separate from cincotermcode above.
            /// </summary>
            public bool IsiincotermidNull() {
                return this.IsNull(this.tableCreditHeader.iincotermidColumn);
            }
            
            /// <summary>
            /// Clears only iincotermid.
            /// </summary>
            public void SetiincotermidNull() {
                this[this.tableCreditHeader.iincotermidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cVenName, cVenAbbName and cVenEnName are three separate columns, all apart from
            /// cvencode.
            /// </summary>
            public bool IscVenNameNull() {
                return this.IsNull(this.tableCreditHeader.cVenNameColumn);
            }
            
            /// <summary>
            /// Clears only cVenName.
            /// </summary>
            public void SetcVenNameNull() {
                this[this.tableCreditHeader.cVenNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenAbbName on its own.
            /// </summary>
            public bool IscVenAbbNameNull() {
                return this.IsNull(this.tableCreditHeader.cVenAbbNameColumn);
            }
            
            /// <summary>
            /// Clears only cVenAbbName.
            /// </summary>
            public void SetcVenAbbNameNull() {
                this[this.tableCreditHeader.cVenAbbNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenEnName on its own.
            /// </summary>
            public bool IscVenEnNameNull() {
                return this.IsNull(this.tableCreditHeader.cVenEnNameColumn);
            }
            
            /// <summary>
            /// Clears only cVenEnName.
            /// </summary>
            public void SetcVenEnNameNull() {
                this[this.tableCreditHeader.cVenEnNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// cVenDefine1 to cVenDefine16 form a second series of sixteen numbered columns,
            /// separate from cdefine1 to cdefine16. Clearing cVenDefine1 does not touch cdefine1.
            /// </summary>
            public bool IscVenDefine1Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine1Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine1.
            /// </summary>
            public void SetcVenDefine1Null() {
                this[this.tableCreditHeader.cVenDefine1Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine2.
            /// </summary>
            public bool IscVenDefine2Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine2Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine2.
            /// </summary>
            public void SetcVenDefine2Null() {
                this[this.tableCreditHeader.cVenDefine2Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine3.
            /// </summary>
            public bool IscVenDefine3Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine3Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine3.
            /// </summary>
            public void SetcVenDefine3Null() {
                this[this.tableCreditHeader.cVenDefine3Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine4.
            /// </summary>
            public bool IscVenDefine4Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine4Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine4.
            /// </summary>
            public void SetcVenDefine4Null() {
                this[this.tableCreditHeader.cVenDefine4Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine5.
            /// </summary>
            public bool IscVenDefine5Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine5Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine5.
            /// </summary>
            public void SetcVenDefine5Null() {
                this[this.tableCreditHeader.cVenDefine5Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine6.
            /// </summary>
            public bool IscVenDefine6Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine6Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine6.
            /// </summary>
            public void SetcVenDefine6Null() {
                this[this.tableCreditHeader.cVenDefine6Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine7.
            /// </summary>
            public bool IscVenDefine7Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine7Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine7.
            /// </summary>
            public void SetcVenDefine7Null() {
                this[this.tableCreditHeader.cVenDefine7Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine8.
            /// </summary>
            public bool IscVenDefine8Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine8Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine8.
            /// </summary>
            public void SetcVenDefine8Null() {
                this[this.tableCreditHeader.cVenDefine8Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine9.
            /// </summary>
            public bool IscVenDefine9Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine9Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine9.
            /// </summary>
            public void SetcVenDefine9Null() {
                this[this.tableCreditHeader.cVenDefine9Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine10; like cdefine10, the suffix has two digits.
            /// </summary>
            public bool IscVenDefine10Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine10Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine10.
            /// </summary>
            public void SetcVenDefine10Null() {
                this[this.tableCreditHeader.cVenDefine10Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine11.
            /// </summary>
            public bool IscVenDefine11Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine11Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine11.
            /// </summary>
            public void SetcVenDefine11Null() {
                this[this.tableCreditHeader.cVenDefine11Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine12.
            /// </summary>
            public bool IscVenDefine12Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine12Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine12.
            /// </summary>
            public void SetcVenDefine12Null() {
                this[this.tableCreditHeader.cVenDefine12Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine13.
            /// </summary>
            public bool IscVenDefine13Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine13Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine13.
            /// </summary>
            public void SetcVenDefine13Null() {
                this[this.tableCreditHeader.cVenDefine13Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine14.
            /// </summary>
            public bool IscVenDefine14Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine14Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine14.
            /// </summary>
            public void SetcVenDefine14Null() {
                this[this.tableCreditHeader.cVenDefine14Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine15.
            /// </summary>
            public bool IscVenDefine15Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine15Column);
            }
            
            /// <summary>
            /// Clears only cVenDefine15.
            /// </summary>
            public void SetcVenDefine15Null() {
                this[this.tableCreditHeader.cVenDefine15Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cVenDefine16, the last of the cVenDefine series.
            /// </summary>
            public bool IscVenDefine16Null() {
                return this.IsNull(this.tableCreditHeader.cVenDefine16Column);
            }
            
            /// <summary>
            /// Clears cVenDefine16. Emptying the whole series takes sixteen calls.
            /// </summary>
            public void SetcVenDefine16Null() {
                this[this.tableCreditHeader.cVenDefine16Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ctmname, which is separate from ctmcode above and itmid below.
            /// </summary>
            public bool IsctmnameNull() {
                return this.IsNull(this.tableCreditHeader.ctmnameColumn);
            }
            
            /// <summary>
            /// Clears only ctmname.
            /// </summary>
            public void SetctmnameNull() {
                this[this.tableCreditHeader.ctmnameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks itmid on its own.
            /// </summary>
            public bool IsitmidNull() {
                return this.IsNull(this.tableCreditHeader.itmidColumn);
            }
            
            /// <summary>
            /// Clears only itmid; ctmcode and ctmname keep their values.
            /// </summary>
            public void SetitmidNull() {
                this[this.tableCreditHeader.itmidColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cimbustype, which is separate from iimbustype above.
            /// </summary>
            public bool IscimbustypeNull() {
                return this.IsNull(this.tableCreditHeader.cimbustypeColumn);
            }
            
            /// <summary>
            /// Clears only cimbustype.
            /// </summary>
            public void SetcimbustypeNull() {
                this[this.tableCreditHeader.cimbustypeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks cptname, which is separate from cptcode above; the two are different cells of
            /// this row.
            /// </summary>
            public bool IscptnameNull() {
                return this.IsNull(this.tableCreditHeader.cptnameColumn);
            }
        }
    }
}
