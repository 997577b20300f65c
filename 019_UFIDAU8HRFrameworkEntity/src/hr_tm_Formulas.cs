/*
 * Gives typed, read-only access to one formula record. Each property returns the EntityItem stored
 * in the inherited Items collection under a key equal to its name, and the class adds no fields or
 * logic.
 */
using System;
using System.Data.SqlClient;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
	public class hr_tm_Formulas : UFIDA.U8.HR.Framework.EM.EntityManaged
	{
		public UFIDA.U8.HR.Framework.EM.EntityItem cCode
		{
			get { return this.Items["cCode"]; }
		}
		public UFIDA.U8.HR.Framework.EM.EntityItem cTableCode
		{
			get { return this.Items["cTableCode"]; }
		}
		public UFIDA.U8.HR.Framework.EM.EntityItem cFieldCode
		{
			get { return this.Items["cFieldCode"]; }
		}
		public UFIDA.U8.HR.Framework.EM.EntityItem cFormulaName
		{
			get { return this.Items["cFormulaName"]; }
		}
		public UFIDA.U8.HR.Framework.EM.EntityItem cFormula
		{
			get { return this.Items["cFormula"]; }
		}
		public UFIDA.U8.HR.Framework.EM.EntityItem cFormulaID
		{
			get { return this.Items["cFormulaID"]; }
		}
        /// <summary>
        /// iComputeOrder is only exposed here. Nothing in this class sorts formulas or applies the
        /// order.
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iComputeOrder
		{
            get { return this.Items["iComputeOrder"]; }
		}
		/// <summary>
		/// bUsedFlag is a plain item, and this class does not skip or filter formulas by it.
		/// </summary>
		public UFIDA.U8.HR.Framework.EM.EntityItem bUsedFlag
		{
			get { return this.Items["bUsedFlag"]; }
		}
        public UFIDA.U8.HR.Framework.EM.EntityItem vStatContent
		{
            get { return this.Items["vStatContent"]; }
		}
        public UFIDA.U8.HR.Framework.EM.EntityItem iXmlID
		{
            get { return this.Items["iXmlID"]; }
		}
        public UFIDA.U8.HR.Framework.EM.EntityItem iAnalysisWay
		{
            get { return this.Items["iAnalysisWay"]; }
		}
        public UFIDA.U8.HR.Framework.EM.EntityItem iQueryJoinMethod
		{
            get { return this.Items["iQueryJoinMethod"]; }
		}
        public UFIDA.U8.HR.Framework.EM.EntityItem bRepeat
		{
            get { return this.Items["bRepeat"]; }
		}
		/// <summary>
		/// Construction relies on the implicit base constructor.
		/// </summary>
		public hr_tm_Formulas()
		{
		}
	}
}
