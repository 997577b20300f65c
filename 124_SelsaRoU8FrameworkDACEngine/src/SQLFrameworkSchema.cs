/*
 * Abstract holder of a synchronized table mapping unit names to unit schemas. Subclasses implement
 * Clone through the protected copy constructor.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	public abstract class SQLFrameworkSchema : ISQLFrameworkSchema, System.ICloneable
    {
		private Hashtable m_htSchemas;

		protected SQLFrameworkSchema(int iCapacity) 
		{
            m_htSchemas = Hashtable.Synchronized(new Hashtable(iCapacity));
		}

		#region ICloneable 成员
        
		/// <summary>
		/// Hashtable.Clone is shallow: the new map has its own set of keys but shares every unit
		/// schema object with the source.
		/// </summary>
		protected SQLFrameworkSchema(SQLFrameworkSchema sqlFrameworkSchema)
		{
            m_htSchemas = sqlFrameworkSchema.SchemasMap.Clone() as Hashtable;
		}

		public virtual object Clone()
        {
            throw new System.NotSupportedException("Can not clone an instance of abstract class SQLFrameworkSchema.");
        }
		#endregion
        
		public Hashtable SchemasMap
		{
			get
			{
				return m_htSchemas;
			}
		}
	}
}
