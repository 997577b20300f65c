namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class FeeInvoice : IMDataSet {
		public partial class FeeInvoiceDetailRow : IMDataRow {
			
			public string cinvdefine3 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine3Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine3Column] = value;
				}
			}
			
			public bool IsautoidNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.autoidColumn);
			}
			
			public void SetautoidNull() {
				this[this.tableFeeInvoiceDetail.autoidColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsidNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.idColumn);
			}
			
			public void SetidNull() {
				this[this.tableFeeInvoiceDetail.idColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsguidsNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.guidsColumn);
			}
			
			public void SetguidsNull() {
				this[this.tableFeeInvoiceDetail.guidsColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscinvcodeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cinvcodeColumn);
			}
			
			public void SetcinvcodeNull() {
				this[this.tableFeeInvoiceDetail.cinvcodeColumn] = global::System.Convert.DBNull;
			}
			
			public string cinvdefine4 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine4Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine4Column] = value;
				}
			}
			
			public string cinvdefine5 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine5Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine5Column] = value;
				}
			}
			
			public string cinvdefine6 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine6Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine6Column] = value;
				}
			}
			
			public string cinvdefine7 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine7Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine7Column] = value;
				}
			}
			
			public string cinvdefine8 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine8Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine8Column] = value;
				}
			}
			
			public string cinvdefine9 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine9Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine9Column] = value;
				}
			}
			
			public string cinvdefine10 {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cinvdefine10Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine10Column] = value;
				}
			}
			
			public int cinvdefine11 {
				get {
					try {
						return ((int)(this[this.tableFeeInvoiceDetail.cinvdefine11Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine11Column] = value;
				}
			}
			
			public int cinvdefine12 {
				get {
					try {
						return ((int)(this[this.tableFeeInvoiceDetail.cinvdefine12Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine12Column] = value;
				}
			}
			
			public double cinvdefine13 {
				get {
					try {
						return ((double)(this[this.tableFeeInvoiceDetail.cinvdefine13Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine13Column] = value;
				}
			}
			
			public double cinvdefine14 {
				get {
					try {
						return ((double)(this[this.tableFeeInvoiceDetail.cinvdefine14Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine14Column] = value;
				}
			}
			
			public System.DateTime cinvdefine15 {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableFeeInvoiceDetail.cinvdefine15Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine15Column] = value;
				}
			}
			
			public System.DateTime cinvdefine16 {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableFeeInvoiceDetail.cinvdefine16Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cinvdefine16Column] = value;
				}
			}
			
			public byte igrouptype {
				get {
					try {
						return ((byte)(this[this.tableFeeInvoiceDetail.igrouptypeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.igrouptypeColumn] = value;
				}
			}
			
			public string cordercode {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cordercodeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cordercodeColumn] = value;
				}
			}
			
			public int iorderrowno {
				get {
					try {
						return ((int)(this[this.tableFeeInvoiceDetail.iorderrownoColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.iorderrownoColumn] = value;
				}
			}
			
			public int iorderautoid {
				get {
					try {
						return ((int)(this[this.tableFeeInvoiceDetail.iorderautoidColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.iorderautoidColumn] = value;
				}
			}
			
			public int sotypeid {
				get {
					try {
						return ((int)(this[this.tableFeeInvoiceDetail.sotypeidColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.sotypeidColumn] = value;
				}
			}
			
			public string csocode {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.csocodeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.csocodeColumn] = value;
				}
			}
			
			public int isorowno {
				get {
					try {
						return ((int)(this[this.tableFeeInvoiceDetail.isorownoColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.isorownoColumn] = value;
				}
			}
			
			public int sodid {
				get {
					try {
						return ((int)(this[this.tableFeeInvoiceDetail.sodidColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.sodidColumn] = value;
				}
			}
			
			public decimal fpaymoney {
				get {
					try {
						return ((decimal)(this[this.tableFeeInvoiceDetail.fpaymoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.fpaymoneyColumn] = value;
				}
			}
			
			public decimal fnatpaymoney {
				get {
					try {
						return ((decimal)(this[this.tableFeeInvoiceDetail.fnatpaymoneyColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.fnatpaymoneyColumn] = value;
				}
			}
			
			public string ccredence {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.ccredenceColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.ccredenceColumn] = value;
				}
			}
			
			public string cciqcode {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cciqcodeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cciqcodeColumn] = value;
				}
			}
			
			public string cexpcode {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cexpcodeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cexpcodeColumn] = value;
				}
			}
			
			public decimal itaxrate {
				get {
					try {
						return ((decimal)(this[this.tableFeeInvoiceDetail.itaxrateColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.itaxrateColumn] = value;
				}
			}
			
			public string cExpName {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cExpNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cExpNameColumn] = value;
				}
			}
			
			public string cExpEnName {
				get {
					try {
						return ((string)(this[this.tableFeeInvoiceDetail.cExpEnNameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.cExpEnNameColumn] = value;
				}
			}
			
			public bool bGeneFollowVoucherDetail {
				get {
					try {
						return ((bool)(this[this.tableFeeInvoiceDetail.bGeneFollowVoucherDetailColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableFeeInvoiceDetail.bGeneFollowVoucherDetailColumn] = value;
				}
			}
			
			public bool IscinvnameNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cinvnameColumn);
			}
			
			public void SetcinvnameNull() {
				this[this.tableFeeInvoiceDetail.cinvnameColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscenglishnameNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cenglishnameColumn);
			}
			
			public void SetcenglishnameNull() {
				this[this.tableFeeInvoiceDetail.cenglishnameColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscinvaddcodeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cinvaddcodeColumn);
			}
			
			public void SetcinvaddcodeNull() {
				this[this.tableFeeInvoiceDetail.cinvaddcodeColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscinvstdNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cinvstdColumn);
			}
			
			public void SetcinvstdNull() {
				this[this.tableFeeInvoiceDetail.cinvstdColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsccomunitcodeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.ccomunitcodeColumn);
			}
			
			public void SetccomunitcodeNull() {
				this[this.tableFeeInvoiceDetail.ccomunitcodeColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsccomunitnameNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.ccomunitnameColumn);
			}
			
			public void SetccomunitnameNull() {
				this[this.tableFeeInvoiceDetail.ccomunitnameColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscpucomunitcodeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cpucomunitcodeColumn);
			}
			
			public void SetcpucomunitcodeNull() {
				this[this.tableFeeInvoiceDetail.cpucomunitcodeColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscpucomunitnameNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cpucomunitnameColumn);
			}
			
			public void SetcpucomunitnameNull() {
				this[this.tableFeeInvoiceDetail.cpucomunitnameColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfchangrateNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fchangrateColumn);
			}
			
			public void SetfchangrateNull() {
				this[this.tableFeeInvoiceDetail.fchangrateColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfquantityNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fquantityColumn);
			}
			
			public void SetfquantityNull() {
				this[this.tableFeeInvoiceDetail.fquantityColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfnumNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fnumColumn);
			}
			
			public void SetfnumNull() {
				this[this.tableFeeInvoiceDetail.fnumColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfinqtyNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.finqtyColumn);
			}
			
			public void SetfinqtyNull() {
				this[this.tableFeeInvoiceDetail.finqtyColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfinnumNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.finnumColumn);
			}
			
			public void SetfinnumNull() {
				this[this.tableFeeInvoiceDetail.finnumColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfpriceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fpriceColumn);
			}
			
			public void SetfpriceNull() {
				this[this.tableFeeInvoiceDetail.fpriceColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfmoneyNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fmoneyColumn);
			}
			
			public void SetfmoneyNull() {
				this[this.tableFeeInvoiceDetail.fmoneyColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfnatpriceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fnatpriceColumn);
			}
			
			public void SetfnatpriceNull() {
				this[this.tableFeeInvoiceDetail.fnatpriceColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfnatmoneyNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fnatmoneyColumn);
			}
			
			public void SetfnatmoneyNull() {
				this[this.tableFeeInvoiceDetail.fnatmoneyColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsftaxpriceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.ftaxpriceColumn);
			}
			
			public void SetftaxpriceNull() {
				this[this.tableFeeInvoiceDetail.ftaxpriceColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsftaxmoneyNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.ftaxmoneyColumn);
			}
			
			public void SetftaxmoneyNull() {
				this[this.tableFeeInvoiceDetail.ftaxmoneyColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfnattaxpriceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fnattaxpriceColumn);
			}
			
			public void SetfnattaxpriceNull() {
				this[this.tableFeeInvoiceDetail.fnattaxpriceColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfnattaxmoneyNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fnattaxmoneyColumn);
			}
			
			public void SetfnattaxmoneyNull() {
				this[this.tableFeeInvoiceDetail.fnattaxmoneyColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsftaxNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.ftaxColumn);
			}
			
			public void SetftaxNull() {
				this[this.tableFeeInvoiceDetail.ftaxColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfnattaxNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.fnattaxColumn);
			}
			
			public void SetfnattaxNull() {
				this[this.tableFeeInvoiceDetail.fnattaxColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsdcalcdateNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.dcalcdateColumn);
			}
			
			public void SetdcalcdateNull() {
				this[this.tableFeeInvoiceDetail.dcalcdateColumn] = global::System.Convert.DBNull;
			}
			
			public bool Iscitem_classNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.citem_classColumn);
			}
			
			public void Setcitem_classNull() {
				this[this.tableFeeInvoiceDetail.citem_classColumn] = global::System.Convert.DBNull;
			}
			
			public bool Iscitem_cnameNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.citem_cnameColumn);
			}
			
			public void Setcitem_cnameNull() {
				this[this.tableFeeInvoiceDetail.citem_cnameColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscitemcodeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.citemcodeColumn);
			}
			
			public void SetcitemcodeNull() {
				this[this.tableFeeInvoiceDetail.citemcodeColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscitemnameNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.citemnameColumn);
			}
			
			public void SetcitemnameNull() {
				this[this.tableFeeInvoiceDetail.citemnameColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsfoverflowrangeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.foverflowrangeColumn);
			}
			
			public void SetfoverflowrangeNull() {
				this[this.tableFeeInvoiceDetail.foverflowrangeColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscveninvcodeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cveninvcodeColumn);
			}
			
			public void SetcveninvcodeNull() {
				this[this.tableFeeInvoiceDetail.cveninvcodeColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscveninvnameNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cveninvnameColumn);
			}
			
			public void SetcveninvnameNull() {
				this[this.tableFeeInvoiceDetail.cveninvnameColumn] = global::System.Convert.DBNull;
			}
			
			public bool IscnlostcodeNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.cnlostcodeColumn);
			}
			
			public void SetcnlostcodeNull() {
				this[this.tableFeeInvoiceDetail.cnlostcodeColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsilostquanNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.ilostquanColumn);
			}
			
			public void SetilostquanNull() {
				this[this.tableFeeInvoiceDetail.ilostquanColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsmnlosttaxNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.mnlosttaxColumn);
			}
			
			public void SetmnlosttaxNull() {
				this[this.tableFeeInvoiceDetail.mnlosttaxColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsinlostquanNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.inlostquanColumn);
			}
			
			public void SetinlostquanNull() {
				this[this.tableFeeInvoiceDetail.inlostquanColumn] = global::System.Convert.DBNull;
			}
			
			public bool IsinlostMoneyNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.inlostMoneyColumn);
			}
			
			public void SetinlostMoneyNull() {
				this[this.tableFeeInvoiceDetail.inlostMoneyColumn] = global::System.Convert.DBNull;
			}
			
			public bool Isobjectid_sourceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.objectid_sourceColumn);
			}
			
			public void Setobjectid_sourceNull() {
				this[this.tableFeeInvoiceDetail.objectid_sourceColumn] = global::System.Convert.DBNull;
			}
			
			public bool Isautoid_sourceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.autoid_sourceColumn);
			}
			
			public void Setautoid_sourceNull() {
				this[this.tableFeeInvoiceDetail.autoid_sourceColumn] = global::System.Convert.DBNull;
			}
			
			public bool Isufts_sourceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.ufts_sourceColumn);
			}
			
			public void Setufts_sourceNull() {
				this[this.tableFeeInvoiceDetail.ufts_sourceColumn] = global::System.Convert.DBNull;
			}
			
			public bool Isirowno_sourceNull() {
				return this.IsNull(this.tableFeeInvoiceDetail.irowno_sourceColumn);
			}
			
			public void Setirowno_sourceNull() {
				this[this.tableFeeInvoiceDetail.irowno_sourceColumn] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree1Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree1Column);
			}
			
			public void Setcfree1Null() {
				this[this.tableFeeInvoiceDetail.cfree1Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree2Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree2Column);
			}
			
			public void Setcfree2Null() {
				this[this.tableFeeInvoiceDetail.cfree2Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree3Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree3Column);
			}
			
			public void Setcfree3Null() {
				this[this.tableFeeInvoiceDetail.cfree3Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree4Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree4Column);
			}
			
			public void Setcfree4Null() {
				this[this.tableFeeInvoiceDetail.cfree4Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree5Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree5Column);
			}
			
			public void Setcfree5Null() {
				this[this.tableFeeInvoiceDetail.cfree5Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree6Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree6Column);
			}
			
			public void Setcfree6Null() {
				this[this.tableFeeInvoiceDetail.cfree6Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree7Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree7Column);
			}
			
			public void Setcfree7Null() {
				this[this.tableFeeInvoiceDetail.cfree7Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree8Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree8Column);
			}
			
			public void Setcfree8Null() {
				this[this.tableFeeInvoiceDetail.cfree8Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree9Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree9Column);
			}
			
			public void Setcfree9Null() {
				this[this.tableFeeInvoiceDetail.cfree9Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscfree10Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cfree10Column);
			}
			
			public void Setcfree10Null() {
				this[this.tableFeeInvoiceDetail.cfree10Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine22Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine22Column);
			}
			
			public void Setcdefine22Null() {
				this[this.tableFeeInvoiceDetail.cdefine22Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine23Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine23Column);
			}
			
			public void Setcdefine23Null() {
				this[this.tableFeeInvoiceDetail.cdefine23Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine24Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine24Column);
			}
			
			public void Setcdefine24Null() {
				this[this.tableFeeInvoiceDetail.cdefine24Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine25Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine25Column);
			}
			
			public void Setcdefine25Null() {
				this[this.tableFeeInvoiceDetail.cdefine25Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine26Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine26Column);
			}
			
			public void Setcdefine26Null() {
				this[this.tableFeeInvoiceDetail.cdefine26Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine27Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine27Column);
			}
			
			public void Setcdefine27Null() {
				this[this.tableFeeInvoiceDetail.cdefine27Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine28Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine28Column);
			}
			
			public void Setcdefine28Null() {
				this[this.tableFeeInvoiceDetail.cdefine28Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine29Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine29Column);
			}
			
			public void Setcdefine29Null() {
				this[this.tableFeeInvoiceDetail.cdefine29Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine30Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine30Column);
			}
			
			public void Setcdefine30Null() {
				this[this.tableFeeInvoiceDetail.cdefine30Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine31Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine31Column);
			}
			
			public void Setcdefine31Null() {
				this[this.tableFeeInvoiceDetail.cdefine31Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine32Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine32Column);
			}
			
			public void Setcdefine32Null() {
				this[this.tableFeeInvoiceDetail.cdefine32Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine33Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine33Column);
			}
			
			public void Setcdefine33Null() {
				this[this.tableFeeInvoiceDetail.cdefine33Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine34Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine34Column);
			}
			
			public void Setcdefine34Null() {
				this[this.tableFeeInvoiceDetail.cdefine34Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine35Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine35Column);
			}
			
			public void Setcdefine35Null() {
				this[this.tableFeeInvoiceDetail.cdefine35Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine36Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine36Column);
			}
			
			public void Setcdefine36Null() {
				this[this.tableFeeInvoiceDetail.cdefine36Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscdefine37Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cdefine37Column);
			}
			
			public void Setcdefine37Null() {
				this[this.tableFeeInvoiceDetail.cdefine37Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscinvdefine1Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine1Column);
			}
			
			public void Setcinvdefine1Null() {
				this[this.tableFeeInvoiceDetail.cinvdefine1Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscinvdefine2Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine2Column);
			}
			
			public void Setcinvdefine2Null() {
				this[this.tableFeeInvoiceDetail.cinvdefine2Column] = global::System.Convert.DBNull;
			}
			
			public bool Iscinvdefine3Null() {
				return this.IsNull(this.tableFeeInvoiceDetail.cinvdefine3Column);
			}
		}
	}
}
#pragma warning restore 1591
