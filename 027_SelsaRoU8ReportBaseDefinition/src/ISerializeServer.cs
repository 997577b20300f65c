/*
 * Turns a report or voucher layout, made of one IReport plus an ArrayList of Drawing elements,
 * into a single XML string named "Window" and back, carried through BinaryFormatter so the whole
 * layout travels as one byte array. GetObjectData writes the report's attributes on a root element
 * and one child element per drawing. The private serialization constructor reads the same
 * attribute names back and rebuilds concrete drawing classes, so an attribute added on one side
 * must be added on the other. Save sends those bytes, a column list from GetColumns and the page
 * settings to a stored procedure inside the caller's transaction, then records the returned
 * timestamp on the report. ReferehDataSubSource and ConvertFromISerializeServer adjust or adopt a
 * loaded layout before it is saved again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using bd = SelsaRo.U8.Report.BaseDefinition;
using System.Data.SqlClient;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Server端序列化类	
	/// </summary>
	[Serializable]
	public class ISerializeServer:ISerializable
	{	
		#region 字段
		/// <summary>
		/// The report-level object. It stays null until it is set through IReport,
		/// ConvertFromISerializeServer or the deserialization constructor, and GetObjectData writes
		/// an empty Window string while it is null.
		/// </summary>
		private IReport iReport;
		/// <summary>
		/// Layout elements in insertion order. GetObjectData casts every entry to Drawing, so only
		/// Drawing instances may be added, and the child elements keep this order through a round
		/// trip.
		/// </summary>
		private System.Collections.ArrayList drawings;
		/// <summary>
		/// Script text for the Window element. On load it is set together with iReport.Script, but
		/// GetObjectData reads only this field, so a script changed only on the report is not
		/// written out.
		/// </summary>
		private string _script;
		private string _connstring;
		/// <summary>
		/// AuthString and FilterString are copied by ConvertFromISerializeServer but are not
		/// written to the XML, so they do not survive a ToBytes/FromBytes round trip.
		/// </summary>
		private string _authstring="";
		private string _filterstring;

        private bool _hasSub=false;

        /// <summary>
        /// Prefix GetColumns uses for data-bound elements that are neither IGeneral nor IGrid. If
        /// it is null, StringBuilder.Append adds nothing and the entry starts with the dot.
        /// </summary>
        private string _headername;

        public ISerializeServer()
        {
            // The deserialization constructor chains to this one through this(), so drawings is a
            // non-null empty list on both construction paths until a caller assigns something
            // else.
            drawings = new ArrayList();
        }

        #region hasSub 包括有无子报表
        /// <summary>
        /// 包括有子表 为true，没子表为false
        /// </summary>
        public bool HasSub
        {
            get { return _hasSub; }
            set { _hasSub = value; }
        }
        #endregion

        #region  添加表头
        /// <summary>
        /// 添加表头名称 之后需要sort排序
        /// </summary>
        public string headerName
        {
            get { return _headername; }
            set { _headername = value; }
        }
        #endregion

        /// <summary>
        /// Renames sources after a layout is copied: htsource maps old data source names to new
        /// ones, and htreport maps old subreport Guids to new Guids. The report's own source is
        /// renamed only when its name is a key. Grid sources are looked up with no check, so each
        /// grid's current source name must be a key in htsource; otherwise the indexer returns null
        /// and ToString throws. Other data-bound elements keep their names, and iReport must be
        /// set.
        /// </summary>
        public void ReferehDataSubSource( Hashtable htsource,string reportsource,Hashtable htreport)
        {
           if( htsource.Contains(reportsource))
           iReport.DataSource.Name = htsource[reportsource].ToString();

            foreach(Drawing drawing in drawings)
            {
                if (drawing is IGrid)
                    (drawing as IDataSource).getDataSource().Name = htsource[(drawing as IDataSource).getDataSource().Name].ToString();

                // Subreports with a null identifier or an empty Guid are left alone. Otherwise the
                // Guid is swapped only when htreport holds it; for example, a mapping from A to B
                // turns a subreport pointing at A into one pointing at B.
                if (drawing is ISubReport)
                {
                    if ((drawing as ISubReport).ReportIdentifier != null && (drawing as ISubReport).ReportIdentifier.Guid != Guid.Empty )
                     {
                     if(htreport.Contains((drawing as ISubReport).ReportIdentifier.Guid))
                        (drawing as ISubReport).ReportIdentifier.Guid =(Guid)htreport[(drawing as ISubReport).ReportIdentifier.Guid];
                    }
                }
            }

        }

        private string GetColumns()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(",");
            
            for (int i = 0; i < drawings.Count; i++)
			{
				// Elements that are not IDataSource go straight to the IUnit check below. Because
				// that check is separate, one element can add both a data-source entry and a unit
				// entry.
				if(drawings[i] is IDataSource)
				{
					// General items are listed under the report's main source name instead of
					// under their own source.
					if( drawings[i] is IGeneral )
					{
						sb.Append( iReport.DataSource.Name );
						sb.Append( "." );
						sb.Append( (drawings[i] as IDataSource).getDataSource().Name );
						sb.Append( "," );
					}
					else if(drawings[i] is IGrid) 
					{
                        // A grid must name its source. An empty name aborts the listing, and with
                        // it Save, with an exception whose text is the element name followed by a
                        // localized message.
                        if ((drawings[i] as IDataSource).getDataSource().Name == "")
                        {
                            throw new Exception((drawings[i] as Drawing).Name + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSourceIsEmpty"));
                        }
                        // Adds one entry per grid column, named by the column's mapped field under
                        // the grid's source. The grid's Columns must be non-null here; the
                        // deserialization constructor leaves it null when the element had no
                        // Columns attribute.
                        for (int j = 0; j < (drawings[i] as IGrid).Columns.Count; j++)
						{
							Column col=(drawings[i] as IGrid).Columns[j];
							sb.Append( (drawings[i] as IDataSource).getDataSource().Name );
							sb.Append( "." );
							sb.Append( col.getMapName().Name );
							sb.Append( "," );							
						}
                    }
                    else
                    {
                        // Any other bound element is listed under headerName rather than under a
                        // source of its own.
                        string dtname = (drawings[i] as IDataSource).getDataSource().Name;
                        sb.Append(headerName);
                        sb.Append(".");
                        sb.Append(dtname);
                        sb.Append(",");

                        // Side effect during listing: an element bound to "cvouchercode" is cast
                        // to IDefaultValidate and gets bNull set to false on the live object, so
                        // it must implement that interface. Save takes the format bytes before
                        // calling GetColumns, so the stored @Format keeps the earlier bNull value,
                        // while later serializations of this instance carry false.
                        if (dtname == "cvouchercode")     //不列出的列的非空属性 赋值为false
                            (drawings[i] as IDefaultValidate).bNull = false;
                        
                    }

                }
			    
                // Unit-bearing elements add their unit column under the report's main source. For
                // example, source "Main" with unit column "Unit" appends "Main.Unit,".
                if( drawings[i] is IUnit )
				{
					sb.Append( iReport.DataSource.Name );
					sb.Append( "." );
					sb.Append( (drawings[i] as IUnit).getUnitColumn().Name );
					sb.Append( "," );					
				}

			}


            return sb.ToString();
		}


        /// <summary>
        /// 从client到server转换
        /// </summary>
        /// <param name="iss"></param>
        public void ConvertFromISerializeServer(ISerializeServer iss)
        {

            // Adopts another instance's layout by reference. The drawings list and the report
            // object become shared with iss, so a change made through either instance is seen by
            // both. HasSub, headerName and ConnString keep this instance's values.
            _authstring = iss.AuthString;
            _filterstring = iss.FilterString;
            _script = iss.Script;
            drawings = iss.Drawings;
            iReport = iss.IReport;
        }
		public void Save( SqlConnection conn,SqlTransaction tran )
		{			
			
		   
			SqlCommand cmd = new SqlCommand() ;
			cmd.Connection = conn ;
			cmd.Transaction = tran ;
			cmd.CommandType = System.Data.CommandType.StoredProcedure ;
			cmd.CommandText = "VQD_Rpt_SaveReportViewFormat";
			SqlParameter param = new SqlParameter("@Guid", iReport.Guid );
			cmd.Parameters.Add( param );
			// The whole instance, report plus drawings, goes into @Format as BinaryFormatter bytes
			// that FromBytes can read back.
			byte[] bytecs = ISerializeServer.ToBytes(this);
			param = new SqlParameter("@Format",bytecs);
			cmd.Parameters.Add( param );
			// GetColumns runs after the bytes are taken. It can throw on a grid without a source,
			// in which case the procedure is never executed.
			param = new SqlParameter("@Columns", GetColumns() );
			cmd.Parameters.Add( param );

            param = new SqlParameter("@hasSub", HasSub);
            cmd.Parameters.Add(param);

			// @ts is always sent as -1; the procedure's new timestamp comes back through the
			// output parameter @nts.
			param = new SqlParameter("@ts",-1);
			cmd.Parameters.Add( param );
			param = new SqlParameter("@Caption",iReport.Text);
			cmd.Parameters.Add( param );

			// Only IGeneralReport reports carry orientation and margins. Other report types send
			// false and an empty string.
			param = new SqlParameter("@bLandScape",(iReport as IGeneralReport)==null?false:(iReport as IGeneralReport).LandScape);
			cmd.Parameters.Add( param );
			param = new SqlParameter("@PageMargins",(iReport as IGeneralReport)==null?"":(iReport as IGeneralReport).PageMargins.ConvertToString());
			cmd.Parameters.Add( param );
			// PaperKind is sent as its integer enum value, the same number the XML stores as
			// PaperType.
			param = new SqlParameter("@PaperType",Convert.ToInt32( iReport.PaperKind) );
			cmd.Parameters.Add( param );
			param = new SqlParameter("@nts",SqlDbType.Money);
			param.Direction = ParameterDirection.Output;
			cmd.Parameters.Add( param );

			param = new SqlParameter("@msg",SqlDbType.VarChar,100);
			param.Direction = ParameterDirection.Output;
			cmd.Parameters.Add( param );

			param = new SqlParameter("@success",SqlDbType.Int);
			param.Direction = ParameterDirection.Output;
			cmd.Parameters.Add( param );

			// ExecuteNonQuery fills the output parameters. A SqlException raised by the procedure
			// propagates before the @success check is reached.
			cmd.ExecuteNonQuery();
			
			if( Convert.ToInt32( cmd.Parameters["@success"].Value ) != 1 )
			{
				throw new Exception( cmd.Parameters["@msg"].Value.ToString() );
			}
			
			// The Money output arrives as a decimal. The cast requires the procedure to set @nts
			// whenever it reports success, because DBNull cannot be cast to decimal.
			this.iReport.ts = (decimal)cmd.Parameters["@nts"].Value;
		}	
		#endregion
		
		#region 构造函数
		/// <summary>
		/// BinaryFormatter calls this constructor on deserialization. It runs this() first, so
		/// drawings starts as an empty list, then rebuilds everything from the single "Window"
		/// string written by GetObjectData. A blank string returns at once with iReport null and no
		/// drawings, which matches what GetObjectData writes for a null report.
		/// </summary>
		private ISerializeServer(SerializationInfo info,StreamingContext context):this()
		{		
			string s = (string)info.GetValue("Window",typeof(string));
			if( s.Trim() == "")
				return;

			FontStyle style = FontStyle.Regular ;

		    //在此对字符串进行解码
			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
			xmldoc.LoadXml(s);
			System.Xml.XmlElement window = xmldoc.DocumentElement ;
			// Type holds the integer enum value. GeneralReport and PrintTemplate both load as
			// GeneralReport, and Voucher loads as Voucher. Any other value leaves iReport null,
			// and the next line then throws NullReferenceException, so only these three types can
			// be reloaded.
			WindowType type = (WindowType)System.Convert.ToInt32(window.GetAttribute("Type"));
			switch( type )
			{
				case WindowType.GeneralReport:
				case WindowType.PrintTemplate:
					iReport =new GeneralReport();
					break;		
				case WindowType.Voucher:
					iReport =new Voucher();
					break;	
			}
			this.iReport.Name = window.GetAttribute("Name");
			iReport.Text = window.GetAttribute("Text");
			iReport.Type = type ;			
			
			// A missing BackColor or ForeColor falls back to the system control colors. A present
			// value is an "R,G,B" string parsed by stringToColor.
			if(window.HasAttribute("BackColor"))
				iReport.BackColor = stringToColor(window.GetAttribute("BackColor"));
			else
				iReport.BackColor = SystemColors.Control;

			if(window.HasAttribute("ForeColor"))
				iReport.ForeColor = stringToColor(window.GetAttribute("ForeColor"));
			else
				iReport.ForeColor = SystemColors.ControlText;

			iReport.setPaperKind( (System.Drawing.Printing.PaperKind)System.Convert.ToInt32( window.GetAttribute("PaperType") ) );

			string fnamec = window.GetAttribute("Font-Name");
			// Numbers are written with ToString and read with Convert under the current culture. A
			// size such as 10.5 therefore round-trips only when the writing and reading machines
			// use the same decimal separator.
			float fsizec = System.Convert.ToSingle(window.GetAttribute("Font-Size"));
			GraphicsUnit funitc = (GraphicsUnit)System.Convert.ToInt32(window.GetAttribute("Font-Unit"));
			byte charsetc = byte.Parse(window.GetAttribute("Font-GdiCharSet"));
			bool vfontc = bool.Parse(window.GetAttribute("Font-GdiVerticalFont"));
			bool boldc = bool.Parse(window.GetAttribute("Font-Bold"));
			bool italicc = bool.Parse(window.GetAttribute("Font-Italic"));
			bool strikec = bool.Parse(window.GetAttribute("Font-StrikeOut"));
			bool nlinec = bool.Parse(window.GetAttribute("Font-UnderLine"));
			// The four booleans are OR-ed into FontStyle flags. For example, Bold and Underline
			// both true give Bold | Underline.
			if(boldc) style |= FontStyle.Bold;
			if(italicc) style |= FontStyle.Italic;
			if(strikec) style |= FontStyle.Strikeout;
			if(nlinec) style |= FontStyle.Underline;
			Font fontc = new System.Drawing.Font(fnamec,fsizec,style,funitc,charsetc,vfontc);			
			iReport.Font = fontc;
			iReport.Location = new System.Drawing.Point(System.Convert.ToInt32(window.GetAttribute("Left")),System.Convert.ToInt32(window.GetAttribute("Top")));
			iReport.Size = new System.Drawing.Size(System.Convert.ToInt32(window.GetAttribute("Width")),System.Convert.ToInt32(window.GetAttribute("Height")));
			iReport.Tag = window.GetAttribute("Tag");
			string dataSource = window.GetAttribute("DataSource");
			// The name is kept in dataSource for the loop below. A child element without its own
			// DataSource attribute reuses this name, or the last name read from an earlier child.
			iReport.DataSource = new DataSource(dataSource);
			if( window.HasAttribute("RowFilter") ) iReport.RowFilter = window.GetAttribute("RowFilter");
			if( window.HasAttribute("ShowStyle") ) iReport.ShowStyle = (ShowStyle)System.Convert.ToInt32(window.GetAttribute("ShowStyle"));
			// The script is stored both on the report and in _script, because GetObjectData writes
			// _script.
			if( window.HasAttribute("Script") )
			{
				iReport.Script = window.GetAttribute("Script");
				_script = window.GetAttribute("Script");
			}
			// These casts assume each attribute appears only for a matching report type.
			// GetObjectData writes voucher attributes only for IVoucher and page attributes only
			// for IGeneralReport; an attribute on the wrong report type throws
			// InvalidCastException.
			if( window.HasAttribute("AuditStyle")) ((IVoucher)iReport).AuditStyle = (AuditStyle)System.Convert.ToInt32(window.GetAttribute("AuditStyle"));
			if( window.HasAttribute("HeaderSource")) ((IVoucher)iReport).HeaderSource = window.GetAttribute("HeaderSource");
			if( window.HasAttribute("StartPosition")) ((IVoucher)iReport).StartPosition = (System.Windows.Forms.FormStartPosition)System.Convert.ToInt32(window.GetAttribute("StartPosition"));
			if( window.HasAttribute("WindowState")) ((IVoucher)iReport).WindowState = (System.Windows.Forms.FormWindowState)System.Convert.ToInt32(window.GetAttribute("WindowState"));
			if( window.HasAttribute("TopMost")) ((IVoucher)iReport).TopMost = bool.Parse(window.GetAttribute("TopMost"));
			if( window.HasAttribute("PageByGroup")) ((IGeneralReport)iReport).PageByGroup= bool.Parse(window.GetAttribute("PageByGroup"));
			if( window.HasAttribute("LandScape")) ((IGeneralReport)iReport).LandScape = bool.Parse(window.GetAttribute("LandScape"));
			if( window.HasAttribute("PageMargins")) ((IGeneralReport)iReport).PageMargins = PageMargins.ConvertToPageMargins(window.GetAttribute("PageMargins"));
			if( window.HasAttribute("PreOutEvent")) ((IEvent)iReport).PreOutEvent = window.GetAttribute("PreOutEvent");

			// These locals, like dataSource and drawing, are declared outside the loop. A child
			// element that lacks one of these attributes therefore inherits the value read for an
			// earlier element instead of a default; for example, a SubReport without
			// ReportIdentifierGuid gets the previous subreport's identifier object.
			string unitName = "";
			PictureBoxSizeMode sizemode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			string dataitem = "";
			FuncLevel funcLevel = FuncLevel.None;
			FuncExpression funcExpression = FuncExpression.Algorithm;
			SortDirection sortDirection = SortDirection.Asc ;
			ReportIdentifier reportidentifier = null;
			RowFilter filter = null;
			string _dataItemDrawing = string.Empty;
			bool _isTitle = false;
			Drawing drawing = null;

			// Each child element becomes one Drawing. The foreach casts every child node to
			// XmlElement, which holds for XML from GetObjectData because it appends only elements.
			foreach( System.Xml.XmlElement node in window.ChildNodes )
			{						
				// The attributes read unconditionally in this block are always written by
				// GetObjectData. If one is missing, GetAttribute returns an empty string and the
				// parse fails with FormatException.
				string name = node.GetAttribute("Name");
				string text = node.GetAttribute("Text");
				string type2 = node.GetAttribute("Type");
				Point location = new System.Drawing.Point(System.Convert.ToInt32(node.GetAttribute("Left")),System.Convert.ToInt32(node.GetAttribute("Top")));
				Size size = new System.Drawing.Size(System.Convert.ToInt32(node.GetAttribute("Width")),System.Convert.ToInt32(node.GetAttribute("Height")));
				if( node.HasAttribute("DataSource") ) dataSource = node.GetAttribute("DataSource");
				if( node.HasAttribute("UnitName") ) unitName = node.GetAttribute("UnitName");
				int z_order = System.Convert.ToInt32(node.GetAttribute("Z_Order"));
				Color backColor = stringToColor(node.GetAttribute("BackColor"));
				Color foreColor = stringToColor(node.GetAttribute("ForeColor"));
				bool autoheight = bool.Parse(node.GetAttribute("AutoHeight"));
				bool addheight = bool.Parse(node.GetAttribute("AddHeight"));
				bool visible = bool.Parse(node.GetAttribute("Visible"));
				string tag = node.GetAttribute("Tag");
				string parent = node.GetAttribute("Parent");
				ContentAlignment alig = (ContentAlignment)System.Convert.ToInt32(node.GetAttribute("TextAlign"));
				string formatStr = node.GetAttribute("FormatString");
				string fname = node.GetAttribute("Font-Name");
				float fsize = System.Convert.ToSingle(node.GetAttribute("Font-Size"));
				GraphicsUnit funit = (GraphicsUnit)System.Convert.ToInt32(node.GetAttribute("Font-Unit"));
				byte charset = byte.Parse(node.GetAttribute("Font-GdiCharSet"));
				bool vfont = bool.Parse(node.GetAttribute("Font-GdiVerticalFont"));
				bool bold = bool.Parse(node.GetAttribute("Font-Bold"));
				bool italic = bool.Parse(node.GetAttribute("Font-Italic"));
				bool strike = bool.Parse(node.GetAttribute("Font-StrikeOut"));
				bool nline = bool.Parse(node.GetAttribute("Font-UnderLine"));
				FontStyle style2 = FontStyle.Regular ;
				if(bold) style2 |= FontStyle.Bold;
				if(italic) style2 |= FontStyle.Italic;
				if(strike) style2 |= FontStyle.Strikeout;
				if(nline) style2 |= FontStyle.Underline;
				Font font = new System.Drawing.Font(fname,fsize,style2,funit,charset,vfont);	
				bool sideleft = bool.Parse(node.GetAttribute("SideLeft"));
				bool sidetop= bool.Parse(node.GetAttribute("SideTop"));
				bool sideright= bool.Parse(node.GetAttribute("SideRight"));
				bool sidebotom= bool.Parse(node.GetAttribute("SideBottom"));
				Color bordercolor = stringToColor(node.GetAttribute("BorderColor"));
				int borderwidth = System.Convert.ToInt32(node.GetAttribute("BorderWidth"));
				if( node.HasAttribute("SizeMode") ) sizemode = (PictureBoxSizeMode)System.Convert.ToInt32(node.GetAttribute("SizeMode"));
				if( node.HasAttribute("DataItem") ) dataitem = node.GetAttribute("DataItem");
				// From here on, per-element values are reset on every pass, unlike the locals
				// declared before the loop.
				int generateindex = 0;
				if( node.HasAttribute("GenerateIndex") ) generateindex = System.Convert.ToInt32(node.GetAttribute("GenerateIndex"));
				if( node.HasAttribute("FuncLevel") ) funcLevel = (FuncLevel)System.Convert.ToInt32(node.GetAttribute("FuncLevel"));
				if( node.HasAttribute("FuncExpression") ) funcExpression = (FuncExpression)System.Convert.ToInt32(node.GetAttribute("FuncExpression"));
				if( node.HasAttribute("SortDirection") ) sortDirection = (SortDirection)System.Convert.ToInt32(node.GetAttribute("SortDirection"));
				if( node.HasAttribute("ReportIdentifierGuid") )
				{
					// new Guid(string) throws FormatException for a malformed value. The value
					// attribute is optional and is applied only when present.
					Guid guid = new System.Guid( node.GetAttribute("ReportIdentifierGuid") );
					reportidentifier = new ReportIdentifier(guid);
					if( node.HasAttribute("ReportIdentifierValue")) reportidentifier.Value = node.GetAttribute("ReportIdentifierValue");
				}
             
				if( node.HasAttribute("FilterString") )
				{
					// FilterString and MapKeys together form the subreport's RowFilter. MapKeys is
					// read even when it is absent, in which case it is an empty string.
					string filterString = node.GetAttribute("FilterString");
					string mapKeys = node.GetAttribute("MapKeys");
					filter = new RowFilter(filterString,mapKeys );
				}
				int _index = 0;
				if( node.HasAttribute("SubIndex") ) _index = System.Convert.ToInt32(node.GetAttribute("SubIndex"));
				bool captionVisible = false ;
				if( node.HasAttribute("CaptionVisible") ) captionVisible = bool.Parse(node.GetAttribute("CaptionVisible"));
				Columns column = null;
				if( node.HasAttribute("Columns") ) column = Columns.FromString(node.GetAttribute("Columns"));
				bool enabled = true;
				if( node.HasAttribute("Enabled") ) enabled = bool.Parse(node.GetAttribute("Enabled"));
				bool readonly2 = false;
				if( node.HasAttribute("ReadOnly") ) readonly2 = bool.Parse(node.GetAttribute("ReadOnly"));
				bool referonly= false;
				if( node.HasAttribute("ReferOnly") ) referonly = bool.Parse(node.GetAttribute("ReferOnly"));
				// Defaults when the attribute is absent: a row header width of 10, enabled true,
				// read-only and refer-only false, nullable true, checked true.
				int rowheaderWidth = 10;
				if( node.HasAttribute("RowHeaderWidth") ) rowheaderWidth = System.Convert.ToInt32(node.GetAttribute("RowHeaderWidth"));
				string customValidate =  "";
				if( node.HasAttribute("CustomValidate") ) customValidate = node.GetAttribute("CustomValidate");
				bool bNull = true;
				if( node.HasAttribute("bNull") ) bNull = bool.Parse(node.GetAttribute("bNull"));
				string maxValue = null;
				if( node.HasAttribute("MaxValue") ) maxValue = node.GetAttribute("MaxValue");
				string minValue = null;
				if( node.HasAttribute("MinValue") ) minValue = node.GetAttribute("MinValue");
				string regExpression = null;
				if( node.HasAttribute("RegExpression") ) regExpression = node.GetAttribute("RegExpression");
				string click = null;
				if( node.HasAttribute("Click") ) click = node.GetAttribute("Click");
				bool _checked = true;
				if( node.HasAttribute("Checked") ) _checked = bool.Parse(node.GetAttribute("Checked"));
				// _dataItemDrawing and _isTitle are also declared outside the loop, so a LabelRect
				// without these attributes takes the previous label's values.
				if ( node.HasAttribute("DataItemDrawing") )
                    _dataItemDrawing = node.GetAttribute("DataItemDrawing").ToString();
				if ( node.HasAttribute( "IsTitle") )
					_isTitle = bool.Parse(node.GetAttribute("IsTitle"));
				bool showSummary = false;
				GridSummaryPosition summaryPosition = GridSummaryPosition.Bottom;
				// Summary rows default to the bottom with a SkyBlue background when the attributes
				// are absent.
				Color summaryBackColor = Color.SkyBlue;
				if( node.HasAttribute("ShowSummary") ) showSummary = bool.Parse(node.GetAttribute("ShowSummary"));
				if( node.HasAttribute("SummaryPosition") ) summaryPosition = (GridSummaryPosition)System.Convert.ToInt32(node.GetAttribute("SummaryPosition"));
				if( node.HasAttribute("SummaryBackColor") ) summaryBackColor = stringToColor(node.GetAttribute("SummaryBackColor"));
				string _defaultvalue = "";
				if( node.HasAttribute("DefaultValue") ) _defaultvalue = node.GetAttribute("DefaultValue");
				AnchorStyles anchorStyle = AnchorStyles.None;
				if( node.HasAttribute("AnchorStyle") ) anchorStyle=(AnchorStyles)System.Convert.ToInt32(node.GetAttribute("AnchorStyle"));
				CusDefineType cusDefine = CusDefineType.None;
				if( node.HasAttribute("CusDefine") ) cusDefine=(CusDefineType)System.Convert.ToInt32(node.GetAttribute("CusDefine"));
				PrecisionType precision = PrecisionType.None;
				if( node.HasAttribute("Precision") ) precision = (PrecisionType)System.Convert.ToInt32(node.GetAttribute("Precision"));
				string preOutEvent = "";
				if( node.HasAttribute("PreOutEvent") ) preOutEvent = node.GetAttribute("PreOutEvent");
				bool lineBeginner = false;
				if( node.HasAttribute("LineBeginner") ) lineBeginner = bool.Parse(node.GetAttribute("LineBeginner"));
				bool multiLine = true;
				if( node.HasAttribute("MultiLine") ) multiLine = bool.Parse(node.GetAttribute("MultiLine"));
				bool fixHeight = false;
				if( node.HasAttribute("FixHeight") ) fixHeight = bool.Parse(node.GetAttribute("FixHeight"));
				bool nullCaptionShow = true;
				if( node.HasAttribute("NullCaptionShow") ) nullCaptionShow = bool.Parse(node.GetAttribute("NullCaptionShow"));

				// The Type attribute, not the element name, selects the concrete class. Every band
				// type loads as Bound except DetailBand, which becomes FormBand for voucher
				// reports. Type must match one of these cases: the default branch leaves drawing
				// holding the previous element's object, and on the first element drawing is still
				// null.
				switch ( type2 )
				{
					case "PageHeader" :
						drawing = new Bound();
						break;
					case "PageTitle" :
						drawing = new Bound();
						break;
					case "ReportHeader" :
						drawing = new Bound();
						break;
					case "GroupHeader" :
						drawing = new Bound();
						break;
					case "DetailBand":
					{
						if( iReport is IVoucher ) drawing = new FormBand();
						else drawing = new Bound();
						break;				
					}
					case "GroupSummary" :
						drawing = new Bound();
						break;
					case "ReportSummary" :
						drawing = new Bound();
						break;
					case "PageSummary" :
						drawing = new Bound();
						break;
					case "PageFooter" :
						drawing = new Bound();
						break;
					case "DBText" :
						drawing = new DBTextRect();
						break;
					case "DBImage" :
						drawing = new DBImageRect();
						break;
					case "SubReport" :
					{
						drawing = new SubReportRect();
						break;
					}
					case "Image":
						drawing = new ImageRect();
						break;
					case "SideLabel" :
						drawing = new SideLabelRect();
						break;
					case "Expression" :
						drawing = new ExpressionRect();
						break;
					case "GroupObject" :
						drawing = new GroupObjectRect();
						break;
					case "SortObject" :
						drawing = new SortObjectRect();
						break;
					case "CheckBox" :
						drawing = new CheckBoxRect();
						break;	
					case "ComboBox" :
					{
						drawing = new ComboBoxRect();
						break;
					}
					case "RadioButton":
						drawing = new RadioButtonRect();
						break;
					case "Grid":
					{
						drawing = new GridRect();
						break;
					}
					case "Label" :
					{
						drawing = new LabelRect();
						break;
					}
					case "TextBox" :
					{
						drawing = new TextBoxRect();
						break;
					}
					case "GroupBox" :
						drawing = new GroupBoxRect();
						break;
					case "PictureBox" :
						drawing = new PictureBoxRect();
						break;
					case "RefBox" :
						drawing = new RefBoxRect();
						break;
					case "DatetimePicker" :
						drawing = new DatetimePickerRect();
						break;
					default :
						break;
				}

				// Values are applied per capability interface, in the same groups GetObjectData
				// writes, so each value reaches only the classes that implement the matching
				// interface.
				if ( drawing is IEvent )
					((IEvent)drawing).PreOutEvent = preOutEvent;

				// An IBound element must also implement IGroupCaptionNull, because the cast inside
				// this block is unchecked.
				if ( drawing is IBound )
				{
					((IBound)drawing).MultiLine = multiLine;
					((IBound)drawing).FixHeight = fixHeight;
					((IGroupCaptionNull)drawing).bNullGroupShow = nullCaptionShow;
				}

				// Columns stays null when the element had no Columns attribute, and GetColumns
				// then needs it to be non-null.
				if ( drawing is IGrid )
				{
					(drawing as IGrid).CaptionVisible = captionVisible;
					(drawing as IGrid).Click = click;
					(drawing as IGrid).Columns = column;
					(drawing as IGrid).RowHeaderWidth = rowheaderWidth;
					(drawing as IGrid).ShowSummary = showSummary;
					(drawing as IGrid).SummaryBackColor = summaryBackColor;
					(drawing as IGrid).SummaryPosition = summaryPosition;
				}

				if ( drawing is IEditState )
				{
					((IEditState)drawing).Enabled = enabled;
					((IEditState)drawing).ReadOnly = readonly2;
					((IEditState)drawing).ReferOnly = referonly;
				}

				if ( drawing is IDefaultValidate )
				{
					((IDefaultValidate)drawing).bNull = bNull;
					((IDefaultValidate)drawing).MaxValue = maxValue;
					((IDefaultValidate)drawing).MinValue = minValue;
					((IDefaultValidate)drawing).RegExpression = regExpression;
				}

				if ( drawing is ICustomValidate )
				{
					((ICustomValidate)drawing).CustomValidate = customValidate;
				}

				if ( drawing is IBoolean )
				{
					((IBoolean)drawing).Checked = _checked;
				}

				if ( drawing is IColumnIntegrate )
				{
					((IColumnIntegrate)drawing).DataItem = dataitem;
					((IColumnIntegrate)drawing).GenerateIndex = generateindex;
				}

				// Each data-bound element gets its own DataSource instance built from the current
				// dataSource name.
				if ( drawing is IDataSource )
				{
					((IDataSource)drawing).DataSource = new DataSource(dataSource);
				}

				if ( drawing is IExpression )
				{
					((IExpression)drawing).Algorithm = node.GetAttribute("Algorithm");
					((IExpression)drawing).FuncExpression = funcExpression;
					((IExpression)drawing).FuncLevel = funcLevel;
				}

				if ( drawing is IPicture )
				{
					((IPicture)drawing).SizeMode = sizemode;
				}

				if ( drawing is ISort )
				{
					((ISort)drawing).SortDirection = sortDirection;
				}

				// ReportIdentifier and RowFilter may still be null for a first subreport that
				// lacks those attributes. GetObjectData dereferences both, so they must be set
				// before the layout is serialized again.
				if ( drawing is ISubReport )
				{
					((ISubReport)drawing).ReportIdentifier = reportidentifier;
					((ISubReport)drawing).RowFilter = filter;
					((ISubReport)drawing).Index = _index; 
				}

				if ( drawing is IUnit )
				{
					((IUnit)drawing).UnitColumn = new DataSource(unitName);
				}

				if ( drawing is IVoucherCommon )
				{
					((IVoucherCommon)drawing).AnchorStyle = anchorStyle;
				}

				if ( drawing is ICusDefineLabel )
				{
					((ICusDefineLabel)drawing).CusDefine = cusDefine;
				}

				if ( drawing is IPrecision )
				{
					((IPrecision)drawing).Precision = precision;
				}

				if ( drawing is IDefaultValue )
				{
					((IDefaultValue)drawing).defaultvalue = _defaultvalue;
				}

				// DataItemDrawing and IsTitle apply only to LabelRect, matching the two
				// LabelRect-only attributes GetObjectData writes.
				if (drawing is LabelRect )
				{
					((LabelRect)drawing).DataItemDrawing = _dataItemDrawing;
				}

				if (drawing is LabelRect)
				{
					((LabelRect)drawing).IsTitle = _isTitle;
				}
				// Common Drawing properties are set after the type-specific ones. Type is stored
				// back so that GetObjectData names the element the same way next time.
				drawing.LineBeginner = lineBeginner;
				drawing.AddHeight = addheight;
				drawing.AutoHeight = autoheight;
				drawing.BackColor = backColor;
				drawing.BorderColor = bordercolor;
				drawing.BorderSide.Left = sideleft;
				drawing.BorderSide.Top = sidetop;
				drawing.BorderSide.Right = sideright;
				drawing.BorderSide.Bottom = sidebotom;
				drawing.BorderWidth = borderwidth;
				drawing.Font = font;
				drawing.ForeColor = foreColor;
				drawing.FormatString = formatStr;
				drawing.Location = location;
				drawing.Name = name;
				drawing.Size = size;
				drawing.Tag = tag;
				drawing.Text = text;
				drawing.TextAlign = alig;
				drawing.Type = type2;
				drawing.Parent = parent;
				drawing.Visible = visible;
				drawing.Z_Order = z_order;
				// Appending keeps the XML order, which GetObjectData wrote from the list order.
				drawings.Add(drawing);
			}
		}



		/// <summary>
		/// Parses "R,G,B" into an opaque color with alpha 255; for example, "255,128,0" gives
		/// R=255, G=128, B=0. Fewer than three parts throws IndexOutOfRangeException, values
		/// outside 0 to 255 make FromArgb throw ArgumentException, and extra parts are ignored.
		/// </summary>
		private static System.Drawing.Color stringToColor(string s)
		{
			string[] colors = s.Split(',');
			return System.Drawing.Color.FromArgb(System.Convert.ToInt32(colors[0]),System.Convert.ToInt32(colors[1]),System.Convert.ToInt32(colors[2]));
		}
		#endregion
		#region Prot
		/// <summary>
		/// VQD_Report.BaseDefinition的属性
		/// </summary>
		public IReport IReport
		{
			get { return iReport; }
			set { iReport = value; }
		}

		public System.Collections.ArrayList Drawings
		{
			// Returns the live list, not a copy, so a caller that adds to it changes what
			// GetObjectData writes. Added elements must be Drawing instances.
			get { return drawings; }
			set { drawings = value; }
		}

		public string Script
		{
			get { return _script; }
			set { _script = value; }
		}

		public string ConnString
		{
			get { return _connstring; }
			set { _connstring = value; }
		}

		public string FilterString
		{
			get { return _filterstring; }
			set { _filterstring = value; }
		}

		public string AuthString
		{
			get { return _authstring; }
			set { _authstring = value; }
		}


		#endregion

		#region 序列化操作
		//序列化报表，序列化实例的_iReport到IReport里面（其实是serialinfo）
		public void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			// Writes a single string value, "Window". It is empty when no report is set; otherwise
			// it is the OuterXml of a Window element whose attribute names are exactly the ones
			// the deserialization constructor reads.
			if( iReport == null )
				info.AddValue("Window","");
			else
			{

				XmlDocument xmldoc = new System.Xml.XmlDocument();
				XmlElement window = xmldoc.CreateElement("Window");
				window.SetAttribute("Name",this.iReport.Name);
				window.SetAttribute("Text",iReport.Text);

				// Type is stored as the integer enum value, which the reader maps back to
				// GeneralReport or Voucher.
				window.SetAttribute("Type",System.Convert.ToInt32(iReport.Type).ToString());
                                
				// Colors are written as "R,G,B", so alpha is dropped and a semi-transparent color
				// reloads opaque.
				window.SetAttribute("BackColor",iReport.BackColor.R.ToString()+","+iReport.BackColor.G.ToString()+","+iReport.BackColor.B.ToString());
				window.SetAttribute("ForeColor",iReport.ForeColor.R.ToString()+","+iReport.ForeColor.G.ToString()+","+iReport.ForeColor.B.ToString());

				window.SetAttribute("Font-Name",iReport.Font.Name);
				// Font size is formatted with the current culture, so the reading machine must use
				// the same decimal separator.
				window.SetAttribute("Font-Size",iReport.Font.Size.ToString());
				window.SetAttribute("Font-Unit",System.Convert.ToInt32(iReport.Font.Unit).ToString());
				window.SetAttribute("Font-GdiCharSet",iReport.Font.GdiCharSet.ToString());
				window.SetAttribute("Font-GdiVerticalFont",iReport.Font.GdiVerticalFont.ToString());
				window.SetAttribute("Font-Bold",iReport.Font.Bold.ToString());
				window.SetAttribute("Font-Italic",iReport.Font.Italic.ToString());
				window.SetAttribute("Font-StrikeOut",iReport.Font.Strikeout.ToString());
				window.SetAttribute("Font-UnderLine",iReport.Font.Underline.ToString());

                window.SetAttribute("PaperType", Convert.ToInt32(iReport.PaperKind).ToString());

				window.SetAttribute("Left",iReport.Location.X.ToString());
				window.SetAttribute("Top",iReport.Location.Y.ToString());
				window.SetAttribute("Width",iReport.Size.Width.ToString());
				window.SetAttribute("Height",iReport.Size.Height.ToString());

				window.SetAttribute("Tag",iReport.Tag);
				window.SetAttribute("DataSource",iReport.DataSource.Name);
				window.SetAttribute("RowFilter",iReport.RowFilter);
				window.SetAttribute("ShowStyle",System.Convert.ToInt32(iReport.ShowStyle).ToString());
				// _script is written, not iReport.Script, so the two must be kept in step by
				// whoever changes the script.
				window.SetAttribute("Script",_script);
 

				// Voucher-only attributes are written here; the reader casts to IVoucher whenever
				// it finds them.
				if( iReport is IVoucher )
				{
					window.SetAttribute("AuditStyle",System.Convert.ToInt32(((IVoucher)iReport).AuditStyle).ToString());
					window.SetAttribute("HeaderSource",((IVoucher)iReport).HeaderSource);
					window.SetAttribute("WindowState",System.Convert.ToInt32(((IVoucher)iReport).WindowState).ToString());
					window.SetAttribute("TopMost",((IVoucher)iReport).TopMost.ToString());
					window.SetAttribute("StartPosition",System.Convert.ToInt32(((IVoucher)iReport).StartPosition).ToString());
				}
 

				// Page layout attributes are written only for IGeneralReport, which is the cast
				// the reader applies.
				if( this.iReport is IGeneralReport )
				{
					window.SetAttribute("PageByGroup",((IGeneralReport)iReport).PageByGroup.ToString());
					window.SetAttribute("LandScape",((IGeneralReport)iReport).LandScape.ToString());
					window.SetAttribute("PageMargins",((IGeneralReport)iReport).PageMargins.ConvertToString());
				}

				if( this.IReport is IEvent )
				{
					window.SetAttribute("PreOutEvent",((IEvent)iReport).PreOutEvent);
				}
                       

                   //子节点序列化 
				for(int i=0;i<drawings.Count;i++)
				{
					Drawing item = (Drawing)drawings[i];
					// The element name is the drawing's Type, so Type must be a valid XML name;
					// CreateElement throws XmlException otherwise. The Type attribute repeats the
					// name and is what the reader uses.
					XmlElement node = xmldoc.CreateElement(item.Type);
					node.SetAttribute("Name",item.Name);
					node.SetAttribute("Text",item.Text);
					node.SetAttribute("Type",item.Type);
					node.SetAttribute("Left",item.Location.X.ToString());
					node.SetAttribute("Top",item.Location.Y.ToString());
					node.SetAttribute("Width",item.Size.Width.ToString());
					node.SetAttribute("Height",item.Size.Height.ToString());
					node.SetAttribute("Z_Order",item.Z_Order.ToString());
					node.SetAttribute("BackColor",item.BackColor.R.ToString()+","+item.BackColor.G.ToString()+","+item.BackColor.B.ToString());
					node.SetAttribute("ForeColor",item.ForeColor.R.ToString()+","+item.ForeColor.G.ToString()+","+item.ForeColor.B.ToString());

					node.SetAttribute("AutoHeight",item.AutoHeight.ToString());
					node.SetAttribute("AddHeight",item.AddHeight.ToString());
					node.SetAttribute("Visible",item.Visible.ToString());
					node.SetAttribute("Tag",item.Tag);
					node.SetAttribute("TextAlign",System.Convert.ToInt32(item.TextAlign).ToString());
					node.SetAttribute("FormatString",item.FormatString);

					node.SetAttribute("Font-Name",item.Font.Name);
					node.SetAttribute("Font-Size",item.Font.Size.ToString());
					node.SetAttribute("Font-Unit",System.Convert.ToInt32(item.Font.Unit).ToString());
					node.SetAttribute("Font-GdiCharSet",item.Font.GdiCharSet.ToString());
					node.SetAttribute("Font-GdiVerticalFont",item.Font.GdiVerticalFont.ToString());
					node.SetAttribute("Font-Bold",item.Font.Bold.ToString());
					node.SetAttribute("Font-Italic",item.Font.Italic.ToString());
					node.SetAttribute("Font-StrikeOut",item.Font.Strikeout.ToString());
					node.SetAttribute("Font-UnderLine",item.Font.Underline.ToString());

					node.SetAttribute("SideLeft",item.BorderSide.Left.ToString());
					node.SetAttribute("SideTop",item.BorderSide.Top.ToString());
					node.SetAttribute("SideRight",item.BorderSide.Right.ToString());
					node.SetAttribute("SideBottom",item.BorderSide.Bottom.ToString());
					node.SetAttribute("BorderColor",item.BorderColor.R.ToString()+","+item.BorderColor.G.ToString()+","+item.BorderColor.B.ToString());
					node.SetAttribute("BorderWidth",item.BorderWidth.ToString());
					node.SetAttribute("Parent",item.Parent);
					node.SetAttribute("LineBeginner",item.LineBeginner.ToString());

					if( item is IEvent )
					{
						node.SetAttribute("PreOutEvent",((IEvent)item).PreOutEvent);
					}
					// The IGroupCaptionNull cast mirrors the reader, so every IBound element must
					// implement both interfaces.
					if( item is IBound  )
					{
                        
						node.SetAttribute("MultiLine",((IBound)item).MultiLine.ToString());
						node.SetAttribute("FixHeight",((IBound)item).FixHeight.ToString());
						node.SetAttribute("NullCaptionShow",((IGroupCaptionNull)item).bNullGroupShow.ToString());
					}

					if( item is IColumnIntegrate )
					{
						node.SetAttribute("DataItem",((IColumnIntegrate)item).DataItem);
						node.SetAttribute("GenerateIndex",((IColumnIntegrate)item).GenerateIndex.ToString());
					}
                    
					if( item is IDataSource )
					{
						node.SetAttribute("DataSource",((IDataSource)item).getDataSource().Name);
					}

					if( item is IExpression )
					{
						node.SetAttribute("Algorithm",((IExpression)item).Algorithm);
						node.SetAttribute("FuncExpression",System.Convert.ToInt32(((IExpression)item).FuncExpression).ToString());
						node.SetAttribute("FuncLevel",System.Convert.ToInt32(((IExpression)item).FuncLevel).ToString());
					}

					if( item is IPicture )
					{
						node.SetAttribute("SizeMode",System.Convert.ToInt32(((IPicture)item).SizeMode).ToString());
					}

					if( item is ISort )
					{
						node.SetAttribute("SortDirection",System.Convert.ToInt32(((ISort)item).SortDirection).ToString());
					}

					// Both ReportIdentifier and RowFilter must be non-null here, or writing a
					// subreport throws NullReferenceException.
					if( item is ISubReport )
					{
						node.SetAttribute("ReportIdentifierGuid",((ISubReport)item).ReportIdentifier.Guid.ToString());
						node.SetAttribute("ReportIdentifierValue",((ISubReport)item).ReportIdentifier.Value);
						node.SetAttribute("FilterString",((ISubReport)item).RowFilter.FilterString);
						node.SetAttribute("MapKeys",((ISubReport)item).RowFilter.MapKeys);
						node.SetAttribute("SubIndex",((ISubReport)item).Index.ToString());
					}

					if( item is IUnit )
					{
						node.SetAttribute("UnitName",((IUnit)item).getUnitColumn().Name);
					}

					if( item is IGrid )
					{
						node.SetAttribute("CaptionVisible",((IGrid)item).CaptionVisible.ToString());
						node.SetAttribute("Click",((IGrid)item).Click);
						// Columns are flattened with Columns.ToString, and the reader restores
						// them with Columns.FromString.
						node.SetAttribute("Columns",Columns.ToString(((IGrid)item).Columns));
						node.SetAttribute("RowHeaderWidth",((IGrid)item).RowHeaderWidth.ToString());
						node.SetAttribute("ShowSummary",((IGrid)item).ShowSummary.ToString());
						node.SetAttribute("SummaryPosition",System.Convert.ToInt32(((IGrid)item).SummaryPosition).ToString());
						Color summbc = ((IGrid)item).SummaryBackColor;
						node.SetAttribute("SummaryBackColor",summbc.R.ToString()+","+summbc.G.ToString()+","+summbc.B.ToString());
					}

					if( item is IBoolean )
					{
						node.SetAttribute("Checked",((IBoolean)item).Checked.ToString());
					}

					if( item is ICustomValidate )
					{
						node.SetAttribute("CustomValidate",((ICustomValidate)item).CustomValidate);
					}

					if( item is IDefaultValidate )
					{
						node.SetAttribute("bNull",((IDefaultValidate)item).bNull.ToString());
						node.SetAttribute("MaxValue",((IDefaultValidate)item).MaxValue);
						node.SetAttribute("MinValue",((IDefaultValidate)item).MinValue);
						node.SetAttribute("RegExpression",((IDefaultValidate)item).RegExpression);
					}

					if( item is IEditState )
					{
						node.SetAttribute("Enabled",((IEditState)item).Enabled.ToString());
						node.SetAttribute("ReadOnly",((IEditState)item).ReadOnly.ToString());
						node.SetAttribute("ReferOnly",((IEditState)item).ReferOnly.ToString());
					}

					if( item is IVoucherCommon )
					{
						node.SetAttribute("AnchorStyle",System.Convert.ToInt32(((IVoucherCommon)item).AnchorStyle).ToString());
					}

					if( item is ICusDefineLabel )
					{
						node.SetAttribute("CusDefine",System.Convert.ToInt32(((ICusDefineLabel)item).CusDefine).ToString());
					}

					if( item is IPrecision )
					{
						node.SetAttribute("Precision",System.Convert.ToInt32(((IPrecision)item).Precision).ToString());
					}

					if( item is IDefaultValue )
					{
						node.SetAttribute("DefaultValue",((IDefaultValue)item).defaultvalue);
					}
                          // LabelRect elements carry DataItemDrawing and IsTitle, which the reader
                          // applies only to LabelRect.
                          if( item is LabelRect )
                         {
                            node.SetAttribute("DataItemDrawing",(((LabelRect)item).DataItemDrawing));
                         }
					if ( item is LabelRect )
						node.SetAttribute("IsTitle", ( ( LabelRect ) item ).IsTitle.ToString() );
                    
					window.AppendChild(node);
				}
				// The root is attached after all children are built. With no declaration node, the
				// document's OuterXml is just the Window element.
				xmldoc.AppendChild(window);
				info.AddValue("Window",xmldoc.OuterXml)	;	
			}
		}
		#endregion

		#region 序列化到二进制流或者文件
		/// <summary>
		/// 反序列化时只允许本类型
		/// </summary>
		private sealed class ISerializeServerBinder : SerializationBinder
		{
			/// <summary>
			/// Accepts only the full name of ISerializeServer and throws SerializationException
			/// naming any other type. assemblyName is ignored, so the match is by type name alone.
			/// The stream from ToBytes holds only this type with one string value, so nothing else
			/// has to be resolved.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				if( typeName == typeof(ISerializeServer).FullName )
					return typeof(ISerializeServer);
				throw new SerializationException(typeName);
			}
		}

		//序列化
		public static byte[] ToBytes(ISerializeServer cs) //实例实现方法的意义
		{
			// ToArray copies the buffer before the finally block closes the stream, so the
			// returned bytes stay valid.
			MemoryStream memory = new MemoryStream();
			BinaryFormatter bf = new BinaryFormatter();
			try
			{
				bf.Serialize(memory,cs);
				return memory.ToArray();
			}
			catch(SerializationException ex)
			{
				throw ex;
			}
			finally
			{
				memory.Close();
			}
		}
        //字符转换
		public static ISerializeServer FromBytes(byte[] s)
		{
			// The binder is attached before Deserialize, so a stream that names any other type
			// fails with SerializationException. A null array throws in the MemoryStream
			// constructor before the try block. The result's state comes entirely from the
			// deserialization constructor.
			MemoryStream memory = new MemoryStream(s);
			try
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Binder = new ISerializeServerBinder();
				return (ISerializeServer)bf.Deserialize(memory);
			}
			catch(SerializationException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				memory.Close();
			}
		}

		public static void ToFile(ISerializeServer cs,string filename)
		{
			// FileMode.Create overwrites an existing file. The stream is opened before the try
			// block, so if opening fails there is nothing left to close.
			FileStream fs = new FileStream(filename,FileMode.Create);
			BinaryFormatter bf = new BinaryFormatter();
			try
			{
				bf.Serialize(fs,cs);
			}
			catch(SerializationException ex)
			{
				throw ex;
			}
			finally
			{
				fs.Close();
			}
		}

		public static ISerializeServer FromFile(string filename)
		{
			// FileMode.Open throws FileNotFoundException when the file is absent. Reading uses the
			// same single-type binder as FromBytes.
			FileStream fs = new FileStream(filename,FileMode.Open);
			try
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Binder = new ISerializeServerBinder();
				return (ISerializeServer)bf.Deserialize(fs);
			}
			catch(SerializationException ex)
			{
				throw ex;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				fs.Close();
			}
		}
        #endregion
	}
}
