/*
 * Defines framework objects that carry an ID, a FrameworkUnitType and a description.
 * PersistSQLFramework stores up to three SQL units under "insert", "update" and "delete" in a
 * synchronized table, cloning each unit as it is assigned. Its Schema property fills a
 * PersistSQLFrameworkSchema on demand, copying a unit's schema only when that key is not yet
 * present. The accessors report an empty ID or a zero framework type through DebugHelper
 * assertions but still store or return the value.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DAC.Engine
{
    //base class for the SQL frameworks used for persist & query DAC

	public abstract class SQLFramework : ISQLFramework, System.ICloneable
	{
		private string m_sFrameworkDescription;
		private string m_sFrameworkID;
		/// <summary>
		/// Zero counts as unset, and the FrameworkType accessors assert on it.
		/// </summary>
		private FrameworkUnitType m_futFrameworkType;

		protected SQLFramework()
		{
		}

		protected SQLFramework(string sFrameworkID)
		{
			FrameworkID = sFrameworkID;
		}

		/// <summary>
		/// Writes the fields directly, so no setter assertions run here, but reading the source
		/// through its getters still asserts on an empty ID or a zero type.
		/// </summary>
		protected SQLFramework(SQLFramework sqlFramework)
		{
			m_sFrameworkID = sqlFramework.FrameworkID;
			m_futFrameworkType = sqlFramework.FrameworkType;
			m_sFrameworkDescription = sqlFramework.FrameworkDescription;
		}

		protected SQLFramework(string sFrameworkID, FrameworkUnitType futFrameworkType):this(sFrameworkID)
		{
			FrameworkType = futFrameworkType;
		}

		protected SQLFramework(string sFrameworkID, FrameworkUnitType futFrameworkType, string sFrameworkDescription):this(sFrameworkID, futFrameworkType)
		{
			FrameworkDescription = sFrameworkDescription;
		}

		#region ICloneable 成员

		/// <summary>
		/// Subclasses supply their own copy; this base version always throws NotSupportedException.
		/// </summary>
		public virtual object Clone()
        {
            throw new System.NotSupportedException("Can not clone an instance of abstract class SQLFramework.");
        }
		#endregion

		public string FrameworkDescription
		{
			get
			{
				return m_sFrameworkDescription;
			}
			set
			{
				m_sFrameworkDescription = value;
			}
		}

		public string FrameworkID
		{
			get 
			{
				// An empty string asserts, while null does not.
				if ("" == m_sFrameworkID)
				{
					DebugHelper.Assert(false, GetType(), "FrameworkID", PropertyAccessor.Get);
				}
				return m_sFrameworkID;
			}
			set
			{
				if ("" == value)
				{
					DebugHelper.Assert(false, GetType(), "FrameworkID", PropertyAccessor.Set);
				}
				m_sFrameworkID = value;
			}
		}

		public FrameworkUnitType FrameworkType
		{
			get
			{
				// Compares the enum with 0, so a framework built without a type, for example
				// through the ID-only constructor, asserts on its first read.
				if (0 == m_futFrameworkType)
				{
					DebugHelper.Assert(false, GetType(), "FrameworkType", PropertyAccessor.Get);
				}
				return m_futFrameworkType;
			}
			set
			{
				if (0 == value)
				{
					DebugHelper.Assert(false, GetType(), "FrameworkType", PropertyAccessor.Set);
				}
				m_futFrameworkType = value;
			}
		}
	}

	public class PersistSQLFramework : SQLFramework
	{
		//holds the insert, update and delete SQL units
		private Hashtable m_htSQLUnits;
		private PersistSQLFrameworkSchema m_PersistSQLFrameworkSchema;//persist-able schema

		public PersistSQLFramework()
		{
            // The synchronized wrapper serializes writes through a lock; capacity 3 matches the
            // three operation keys.
            m_htSQLUnits = Hashtable.Synchronized(new Hashtable(3));
            m_PersistSQLFrameworkSchema = new PersistSQLFrameworkSchema(3);      
		}

		public PersistSQLFramework(string sFrameworkID):base(sFrameworkID)
		{
            m_htSQLUnits = Hashtable.Synchronized(new Hashtable(3));
            m_PersistSQLFrameworkSchema = new PersistSQLFrameworkSchema(3);
		}
        
        /// <summary>
        /// Units pass through the setters, so each is cloned once more. Null units are skipped
        /// because the setters call Clone on the value they receive.
        /// </summary>
        private PersistSQLFramework(PersistSQLFramework persistSQLFramework):base(persistSQLFramework)
        {
            m_htSQLUnits = Hashtable.Synchronized(new Hashtable(3));
            m_PersistSQLFrameworkSchema = new PersistSQLFrameworkSchema(3);

            if (persistSQLFramework.DeleteSQLUnit != null)
            {
                DeleteSQLUnit = persistSQLFramework.DeleteSQLUnit;
            }
            if (persistSQLFramework.UpdateSQLUnit != null)
            {
                UpdateSQLUnit = persistSQLFramework.UpdateSQLUnit;
            }
            if (persistSQLFramework.InsertSQLUnit != null)
            {
                InsertSQLUnit = persistSQLFramework.InsertSQLUnit;
            }
            // Replaces the empty schema created above. Reading Schema on the source first fills
            // its map from the source's units, then that map is copied shallowly, so both
            // frameworks share the same unit schema objects.
            m_PersistSQLFrameworkSchema = persistSQLFramework.Schema.Clone() as PersistSQLFrameworkSchema;
        }

		public PersistSQLFramework(string sFrameworkID, FrameworkUnitType futFrameworkType):base(sFrameworkID)
		{
            m_htSQLUnits = Hashtable.Synchronized(new Hashtable(3));
            m_PersistSQLFrameworkSchema = new PersistSQLFrameworkSchema(3);

			// A type other than PERSIST only raises an assertion, and it is still stored.
			if (FrameworkUnitType.PERSIST != futFrameworkType)
			{
				DebugHelper.Assert(false, GetType(), "PersistSQLFramework", "The FrameworkType for a specified PersistSQLFramework should be FrameworkUnitType.PERSIST!");
			}
			FrameworkType = futFrameworkType;
		}

		public PersistSQLFramework(string sFrameworkID, FrameworkUnitType futFrameworkType, string sFrameworkDescription):this(sFrameworkID, futFrameworkType)
		{
			FrameworkDescription = sFrameworkDescription;
		}

		public PersistSQLFramework(string sFrameworkID, FrameworkUnitType futFrameworkType, string sFrameworkDescription, SQLUnit suInsertSQLUnit):this(sFrameworkID, futFrameworkType, sFrameworkDescription)
		{
			InsertSQLUnit = suInsertSQLUnit;
		}

		public PersistSQLFramework(string sFrameworkID, FrameworkUnitType futFrameworkType, string sFrameworkDescription, SQLUnit suInsertSQLUnit, SQLUnit suUpdateSQLUnit):this(sFrameworkID, futFrameworkType, sFrameworkDescription, suInsertSQLUnit)
		{
			UpdateSQLUnit = suUpdateSQLUnit;
		}

		public PersistSQLFramework(string sFrameworkID, FrameworkUnitType futFrameworkType, string sFrameworkDescription, SQLUnit suInsertSQLUnit, SQLUnit suUpdateSQLUnit, SQLUnit suDeleteSQLUnit):this(sFrameworkID, futFrameworkType, sFrameworkDescription, suInsertSQLUnit, suUpdateSQLUnit)
		{
			DeleteSQLUnit = suDeleteSQLUnit;
		}

        #region ICloneable 成员

        public override object Clone()
        {
            return new PersistSQLFramework(this);
        }

        #endregion

		public SQLUnit DeleteSQLUnit
		{
			get
			{
				// Returns null when no delete unit has been assigned.
				if (m_htSQLUnits.ContainsKey("delete"))
					return m_htSQLUnits["delete"] as SQLUnit;
				else
					return null;
			}
			set
			{
				// A null value throws NullReferenceException here; storing a clone means later
				// changes to the caller's unit do not reach this framework.
				SQLUnit suValue = value.Clone() as SQLUnit;
				if (m_htSQLUnits.ContainsKey("delete"))
				{
					m_htSQLUnits["delete"]  = suValue;
				}
				else
				{
					m_htSQLUnits.Add("delete", suValue);
				}
			}
		}

		public SQLUnit InsertSQLUnit
		{
			get
			{
				if (m_htSQLUnits.ContainsKey("insert"))
					return m_htSQLUnits["insert"] as SQLUnit;
				else
					return null;
			}
			set
			{
				SQLUnit suValue = value.Clone() as SQLUnit;
				if (m_htSQLUnits.ContainsKey("insert"))
				{
					m_htSQLUnits["insert"] = suValue;
				}
				else
				{
					m_htSQLUnits.Add("insert", suValue);
				}
			}
		}

		public SQLFrameworkSchema Schema
		{
			get
			{
				SQLUnitSchema sqlUnitSchema;
				// A unit's schema is copied only while its key is absent, so replacing a unit
				// after Schema has been read leaves the earlier cached copy in place.
				if (null != InsertSQLUnit
					&& null != InsertSQLUnit.Schema
					&& (!m_PersistSQLFrameworkSchema.SchemasMap.Contains("insert")))
				{
					sqlUnitSchema = InsertSQLUnit.Schema.Clone() as SQLUnitSchema;
					m_PersistSQLFrameworkSchema.SchemasMap.Add("insert", sqlUnitSchema);
				}

				if (null != DeleteSQLUnit
					&& null != DeleteSQLUnit.Schema
					&& (!m_PersistSQLFrameworkSchema.SchemasMap.Contains("delete")))
				{
					sqlUnitSchema = DeleteSQLUnit.Schema.Clone() as SQLUnitSchema;
					m_PersistSQLFrameworkSchema.SchemasMap.Add("delete", sqlUnitSchema);
				}
				if (null != UpdateSQLUnit 
					&& null != UpdateSQLUnit.Schema
					&& (!m_PersistSQLFrameworkSchema.SchemasMap.Contains("update")))
				{
					sqlUnitSchema = UpdateSQLUnit.Schema.Clone() as SQLUnitSchema;
					m_PersistSQLFrameworkSchema.SchemasMap.Add("update", sqlUnitSchema);
				}
				return m_PersistSQLFrameworkSchema;
			}
		}

		public SQLUnit UpdateSQLUnit
		{
			get
			{
				if(m_htSQLUnits.ContainsKey("update"))
					return m_htSQLUnits["update"] as SQLUnit;
				else
					return null;
			}
			set
			{
				SQLUnit suValue = value.Clone() as SQLUnit;
				if (m_htSQLUnits.ContainsKey("update"))
				{
					m_htSQLUnits["update"] = suValue;
				}
				else
				{
					m_htSQLUnits.Add("update", suValue);
				}
			}
		}
	}
}
