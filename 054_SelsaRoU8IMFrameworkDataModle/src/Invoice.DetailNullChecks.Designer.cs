namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
	public partial class Invoice : global::SelsaRo.U8.IM.Framework.DataModle.IMDataSet
	{
public partial class InvoiceDetailRow : global::SelsaRo.U8.IM.Framework.DataModle.IMDataRow {

	public bool IscveninvnameNull() {
	    return this.IsNull(this.tableInvoiceDetail.cveninvnameColumn);
	}
	
	public void SetcveninvnameNull() {
	    this[this.tableInvoiceDetail.cveninvnameColumn] = global::System.Convert.DBNull;
	}
	
	public bool IscnlostcodeNull() {
	    return this.IsNull(this.tableInvoiceDetail.cnlostcodeColumn);
	}
	
	public void SetcnlostcodeNull() {
	    this[this.tableInvoiceDetail.cnlostcodeColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsilostquanNull() {
	    return this.IsNull(this.tableInvoiceDetail.ilostquanColumn);
	}
	
	public void SetilostquanNull() {
	    this[this.tableInvoiceDetail.ilostquanColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsmnlosttaxNull() {
	    return this.IsNull(this.tableInvoiceDetail.mnlosttaxColumn);
	}
	
	public void SetmnlosttaxNull() {
	    this[this.tableInvoiceDetail.mnlosttaxColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsinlostquanNull() {
	    return this.IsNull(this.tableInvoiceDetail.inlostquanColumn);
	}
	
	public void SetinlostquanNull() {
	    this[this.tableInvoiceDetail.inlostquanColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsinlostMoneyNull() {
	    return this.IsNull(this.tableInvoiceDetail.inlostMoneyColumn);
	}
	
	public void SetinlostMoneyNull() {
	    this[this.tableInvoiceDetail.inlostMoneyColumn] = global::System.Convert.DBNull;
	}
	
	public bool Isobjectid_sourceNull() {
	    return this.IsNull(this.tableInvoiceDetail.objectid_sourceColumn);
	}
	
	public void Setobjectid_sourceNull() {
	    this[this.tableInvoiceDetail.objectid_sourceColumn] = global::System.Convert.DBNull;
	}
	
	public bool Isautoid_sourceNull() {
	    return this.IsNull(this.tableInvoiceDetail.autoid_sourceColumn);
	}
	
	public void Setautoid_sourceNull() {
	    this[this.tableInvoiceDetail.autoid_sourceColumn] = global::System.Convert.DBNull;
	}
	
	public bool Isufts_sourceNull() {
	    return this.IsNull(this.tableInvoiceDetail.ufts_sourceColumn);
	}
	
	public void Setufts_sourceNull() {
	    this[this.tableInvoiceDetail.ufts_sourceColumn] = global::System.Convert.DBNull;
	}
	
	public bool Isirowno_sourceNull() {
	    return this.IsNull(this.tableInvoiceDetail.irowno_sourceColumn);
	}
	
	public void Setirowno_sourceNull() {
	    this[this.tableInvoiceDetail.irowno_sourceColumn] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree1Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree1Column);
	}
	
	public void Setcfree1Null() {
	    this[this.tableInvoiceDetail.cfree1Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree2Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree2Column);
	}
	
	public void Setcfree2Null() {
	    this[this.tableInvoiceDetail.cfree2Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree3Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree3Column);
	}
	
	public void Setcfree3Null() {
	    this[this.tableInvoiceDetail.cfree3Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree4Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree4Column);
	}
	
	public void Setcfree4Null() {
	    this[this.tableInvoiceDetail.cfree4Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree5Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree5Column);
	}
	
	public void Setcfree5Null() {
	    this[this.tableInvoiceDetail.cfree5Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree6Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree6Column);
	}
	
	public void Setcfree6Null() {
	    this[this.tableInvoiceDetail.cfree6Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree7Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree7Column);
	}
	
	public void Setcfree7Null() {
	    this[this.tableInvoiceDetail.cfree7Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree8Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree8Column);
	}
	
	public void Setcfree8Null() {
	    this[this.tableInvoiceDetail.cfree8Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree9Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree9Column);
	}
	
	public void Setcfree9Null() {
	    this[this.tableInvoiceDetail.cfree9Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscfree10Null() {
	    return this.IsNull(this.tableInvoiceDetail.cfree10Column);
	}
	
	public void Setcfree10Null() {
	    this[this.tableInvoiceDetail.cfree10Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine22Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine22Column);
	}
	
	public void Setcdefine22Null() {
	    this[this.tableInvoiceDetail.cdefine22Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine23Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine23Column);
	}
	
	public void Setcdefine23Null() {
	    this[this.tableInvoiceDetail.cdefine23Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine24Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine24Column);
	}
	
	public void Setcdefine24Null() {
	    this[this.tableInvoiceDetail.cdefine24Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine25Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine25Column);
	}
	
	public void Setcdefine25Null() {
	    this[this.tableInvoiceDetail.cdefine25Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine26Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine26Column);
	}
	
	public void Setcdefine26Null() {
	    this[this.tableInvoiceDetail.cdefine26Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine27Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine27Column);
	}
	
	public void Setcdefine27Null() {
	    this[this.tableInvoiceDetail.cdefine27Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine28Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine28Column);
	}
	
	public void Setcdefine28Null() {
	    this[this.tableInvoiceDetail.cdefine28Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine29Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine29Column);
	}
	
	public void Setcdefine29Null() {
	    this[this.tableInvoiceDetail.cdefine29Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine30Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine30Column);
	}
	
	public void Setcdefine30Null() {
	    this[this.tableInvoiceDetail.cdefine30Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine31Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine31Column);
	}
	
	public void Setcdefine31Null() {
	    this[this.tableInvoiceDetail.cdefine31Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine32Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine32Column);
	}
	
	public void Setcdefine32Null() {
	    this[this.tableInvoiceDetail.cdefine32Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine33Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine33Column);
	}
	
	public void Setcdefine33Null() {
	    this[this.tableInvoiceDetail.cdefine33Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine34Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine34Column);
	}
	
	public void Setcdefine34Null() {
	    this[this.tableInvoiceDetail.cdefine34Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine35Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine35Column);
	}
	
	public void Setcdefine35Null() {
	    this[this.tableInvoiceDetail.cdefine35Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine36Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine36Column);
	}
	
	public void Setcdefine36Null() {
	    this[this.tableInvoiceDetail.cdefine36Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscdefine37Null() {
	    return this.IsNull(this.tableInvoiceDetail.cdefine37Column);
	}
	
	public void Setcdefine37Null() {
	    this[this.tableInvoiceDetail.cdefine37Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine1Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine1Column);
	}
	
	public void Setcinvdefine1Null() {
	    this[this.tableInvoiceDetail.cinvdefine1Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine2Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine2Column);
	}
	
	public void Setcinvdefine2Null() {
	    this[this.tableInvoiceDetail.cinvdefine2Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine3Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine3Column);
	}
	
	public void Setcinvdefine3Null() {
	    this[this.tableInvoiceDetail.cinvdefine3Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine4Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine4Column);
	}
	
	public void Setcinvdefine4Null() {
	    this[this.tableInvoiceDetail.cinvdefine4Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine5Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine5Column);
	}
	
	public void Setcinvdefine5Null() {
	    this[this.tableInvoiceDetail.cinvdefine5Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine6Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine6Column);
	}
	
	public void Setcinvdefine6Null() {
	    this[this.tableInvoiceDetail.cinvdefine6Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine7Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine7Column);
	}
	
	public void Setcinvdefine7Null() {
	    this[this.tableInvoiceDetail.cinvdefine7Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine8Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine8Column);
	}
	
	public void Setcinvdefine8Null() {
	    this[this.tableInvoiceDetail.cinvdefine8Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine9Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine9Column);
	}
	
	public void Setcinvdefine9Null() {
	    this[this.tableInvoiceDetail.cinvdefine9Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine10Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine10Column);
	}
	
	public void Setcinvdefine10Null() {
	    this[this.tableInvoiceDetail.cinvdefine10Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine11Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine11Column);
	}
	
	public void Setcinvdefine11Null() {
	    this[this.tableInvoiceDetail.cinvdefine11Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine12Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine12Column);
	}
	
	public void Setcinvdefine12Null() {
	    this[this.tableInvoiceDetail.cinvdefine12Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine13Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine13Column);
	}
	
	public void Setcinvdefine13Null() {
	    this[this.tableInvoiceDetail.cinvdefine13Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine14Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine14Column);
	}
	
	public void Setcinvdefine14Null() {
	    this[this.tableInvoiceDetail.cinvdefine14Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine15Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine15Column);
	}
	
	public void Setcinvdefine15Null() {
	    this[this.tableInvoiceDetail.cinvdefine15Column] = global::System.Convert.DBNull;
	}
	
	public bool Iscinvdefine16Null() {
	    return this.IsNull(this.tableInvoiceDetail.cinvdefine16Column);
	}
	
	public void Setcinvdefine16Null() {
	    this[this.tableInvoiceDetail.cinvdefine16Column] = global::System.Convert.DBNull;
	}
	
	public bool IsigrouptypeNull() {
	    return this.IsNull(this.tableInvoiceDetail.igrouptypeColumn);
	}
	
	public void SetigrouptypeNull() {
	    this[this.tableInvoiceDetail.igrouptypeColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsiidNull() {
	    return this.IsNull(this.tableInvoiceDetail.iidColumn);
	}
	
	public void SetiidNull() {
	    this[this.tableInvoiceDetail.iidColumn] = global::System.Convert.DBNull;
	}
	
	public bool IscinvennameNull() {
	    return this.IsNull(this.tableInvoiceDetail.cinvennameColumn);
	}
	
	public void SetcinvennameNull() {
	    this[this.tableInvoiceDetail.cinvennameColumn] = global::System.Convert.DBNull;
	}
	
	public bool IscordercodeNull() {
	    return this.IsNull(this.tableInvoiceDetail.cordercodeColumn);
	}
	
	public void SetcordercodeNull() {
	    this[this.tableInvoiceDetail.cordercodeColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsiorderrownoNull() {
	    return this.IsNull(this.tableInvoiceDetail.iorderrownoColumn);
	}
	
	public void SetiorderrownoNull() {
	    this[this.tableInvoiceDetail.iorderrownoColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsiorderautoidNull() {
	    return this.IsNull(this.tableInvoiceDetail.iorderautoidColumn);
	}
	
	public void SetiorderautoidNull() {
	    this[this.tableInvoiceDetail.iorderautoidColumn] = global::System.Convert.DBNull;
	}
	
	public bool IssotypeidNull() {
	    return this.IsNull(this.tableInvoiceDetail.sotypeidColumn);
	}
	
	public void SetsotypeidNull() {
	    this[this.tableInvoiceDetail.sotypeidColumn] = global::System.Convert.DBNull;
	}
	
	public bool IscsocodeNull() {
	    return this.IsNull(this.tableInvoiceDetail.csocodeColumn);
	}
	
	public void SetcsocodeNull() {
	    this[this.tableInvoiceDetail.csocodeColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsisorownoNull() {
	    return this.IsNull(this.tableInvoiceDetail.isorownoColumn);
	}
	
	public void SetisorownoNull() {
	    this[this.tableInvoiceDetail.isorownoColumn] = global::System.Convert.DBNull;
	}
	
	public bool IssodidNull() {
	    return this.IsNull(this.tableInvoiceDetail.sodidColumn);
	}
	
	public void SetsodidNull() {
	    this[this.tableInvoiceDetail.sodidColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsfpaymoneyNull() {
	    return this.IsNull(this.tableInvoiceDetail.fpaymoneyColumn);
	}
	
	public void SetfpaymoneyNull() {
	    this[this.tableInvoiceDetail.fpaymoneyColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsfnatpaymoneyNull() {
	    return this.IsNull(this.tableInvoiceDetail.fnatpaymoneyColumn);
	}
	
	public void SetfnatpaymoneyNull() {
	    this[this.tableInvoiceDetail.fnatpaymoneyColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsccredenceNull() {
	    return this.IsNull(this.tableInvoiceDetail.ccredenceColumn);
	}
	
	public void SetccredenceNull() {
	    this[this.tableInvoiceDetail.ccredenceColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsftaxpriceNull() {
	    return this.IsNull(this.tableInvoiceDetail.ftaxpriceColumn);
	}
	
	public void SetftaxpriceNull() {
	    this[this.tableInvoiceDetail.ftaxpriceColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsftaxmoneyNull() {
	    return this.IsNull(this.tableInvoiceDetail.ftaxmoneyColumn);
	}
	
	public void SetftaxmoneyNull() {
	    this[this.tableInvoiceDetail.ftaxmoneyColumn] = global::System.Convert.DBNull;
	}
	
	public bool IsbGeneFollowVoucherDetailNull() {
	    return this.IsNull(this.tableInvoiceDetail.bGeneFollowVoucherDetailColumn);
	}
	
	public void SetbGeneFollowVoucherDetailNull() {
	    this[this.tableInvoiceDetail.bGeneFollowVoucherDetailColumn] = global::System.Convert.DBNull;
	}
}

[global::System.Diagnostics.DebuggerStepThrough()]
public class InvoiceDetailRowChangeEvent : global::System.EventArgs {
	
	private InvoiceDetailRow eventRow;

	private global::System.Data.DataRowAction eventAction;

	public InvoiceDetailRowChangeEvent(InvoiceDetailRow row, global::System.Data.DataRowAction action) {
	    this.eventRow = row;
	    this.eventAction = action;
	}
	
	public InvoiceDetailRow Row {
	    get {
	        return this.eventRow;
	    }
	}
	
	public global::System.Data.DataRowAction Action {
	    get {
	        return this.eventAction;
	    }
	}
}

    public delegate void InvoiceDetailRowChangeEventHandler(object sender, InvoiceDetailRowChangeEvent e);

    public delegate void InvoiceHeaderRowChangeEventHandler(object sender, InvoiceHeaderRowChangeEvent e);

	}
}
