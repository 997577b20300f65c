/*
 * Holds one SQL unit's parameter metadata in two synchronized tables, one for command parameters
 * and one for control parameters. Both tables are exposed directly so callers can fill them. Clone
 * builds a new schema whose tables are shallow copies of the source's tables.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	public class SQLUnitSchema : ISQLUnitSchema, System.ICloneable
	{
		private Hashtable m_htCommandParameterMetadata;
		private Hashtable m_htControlParameterMetadata;

		public SQLUnitSchema() 
		{
            m_htCommandParameterMetadata = Hashtable.Synchronized(new Hashtable());
            m_htControlParameterMetadata = Hashtable.Synchronized(new Hashtable());
		}
        
        #region ICloneable 成员

		private SQLUnitSchema(SQLUnitSchema sqlUnitSchema)
        {
            m_htCommandParameterMetadata = Hashtable.Synchronized(new Hashtable());
            m_htControlParameterMetadata = Hashtable.Synchronized(new Hashtable());
            // The tables created just above are replaced by these clones, which hold the same
            // metadata objects as the source; changing a metadata object affects both schemas,
            // while adding or removing keys affects only one.
            m_htCommandParameterMetadata = sqlUnitSchema.CommandParameterMetadataMap.Clone() as Hashtable;
            m_htControlParameterMetadata = sqlUnitSchema.ControlParameterMetadataMap.Clone() as Hashtable;
        }

        public object Clone()
        {
            return new SQLUnitSchema(this);
        }

        #endregion

		public Hashtable CommandParameterMetadataMap
		{
			get 
			{
				return m_htCommandParameterMetadata;
			}
		}
		public Hashtable ControlParameterMetadataMap
		{
            get
            {
				return m_htControlParameterMetadata;
			}
		}
	}
}
