/*
 * Holds one SQL statement together with its ID, type, text, schema, description, template flag and
 * command type, which starts as Text. Most public constructors chain, each adding one field to the
 * shorter form. Clone copies every field through the private copy constructor and gives the copy
 * its own schema from the schema's Clone. The SQLID, SQLText and SQLType accessors report an empty
 * or Invalid value through DebugHelper, whose Debug.Assert calls act only in debug builds, and
 * then carry on as usual.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.DAC.Engine;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	public class SQLUnit : ISQLUnit, ICloneable
	{
		public SQLUnit()
		{
			m_CommandType = System.Data.CommandType.Text;
		}

		public SQLUnit( string sSQLID )
			: this()
		{
			m_sSQLID = sSQLID;
		}

		/// <summary>
		/// Copies through the public properties, so copying a unit with an empty SQLID or SQLText,
		/// or an Invalid type, trips the debug assertions. Strings are shared, while the schema is
		/// cloned when present.
		/// </summary>
		private SQLUnit( SQLUnit sqlUnit ) : this()
		{
			m_susSchema = null == sqlUnit.Schema ? null : sqlUnit.Schema.Clone() as SQLUnitSchema;
			m_sSQLDescription = sqlUnit.SQLDescription;
			m_sSQLID = sqlUnit.SQLID;
			m_sSQLText = sqlUnit.SQLText;
			m_sutSQLType = sqlUnit.SQLType;
			m_IsSQLIL = sqlUnit.IsSQLIL;
			m_CommandType = sqlUnit.CommandType;
		}

		public SQLUnit( string sSQLID, SQLUnitType sutSQLType )
			: this( sSQLID )
		{
			m_sutSQLType = sutSQLType;
		}

		public SQLUnit( string sSQLID, SQLUnitType sutSQLType, string sSQLText )
			: this ( sSQLID, sutSQLType )
		{
			m_sSQLText = sSQLText;
		}

		public SQLUnit( string sSQLID, SQLUnitType sutSQLType, string sSQLText, SQLUnitSchema susSchema )
			: this( sSQLID, sutSQLType, sSQLText )
		{
			m_susSchema = susSchema;
		}

		/// <summary>
		/// This constructor does not chain, so it sets CommandType itself and leaves SQLType at the
		/// enum's zero value. If that value is Invalid, reading SQLType asserts in debug builds.
		/// </summary>
		public SQLUnit( string sSQLID, string sSQLText, SQLUnitSchema susSchema, string sSQLDescription, bool bIsSQLIL )
		{
			m_CommandType = System.Data.CommandType.Text;
			m_sSQLID = sSQLID;
			m_sSQLText = sSQLText;
			m_IsSQLIL = bIsSQLIL;
			m_sSQLDescription = sSQLDescription;
			m_susSchema = susSchema;
		}

		public SQLUnit( string sSQLID, SQLUnitType sutSQLType, string sSQLText, SQLUnitSchema susSchema, string sSQLDescription )
			: this( sSQLID, sutSQLType, sSQLText, susSchema )
		{
			m_sSQLDescription = sSQLDescription;
		}

		public SQLUnit( string sSQLID, SQLUnitType sutSQLType, string sSQLText, SQLUnitSchema susSchema, string sSQLDescription, bool bIsSQLIL )
			: this( sSQLID, sutSQLType, sSQLText, susSchema, sSQLDescription )
		{
			m_IsSQLIL = bIsSQLIL;
		}

		public SQLUnit( string sSQLID, SQLUnitType sutSQLType, string sSQLText, SQLUnitSchema susSchema, string sSQLDescription, bool bIsSQLIL, CommandType ctCommandType )
			: this( sSQLID, sutSQLType, sSQLText, susSchema, sSQLDescription, bIsSQLIL )
		{
			m_CommandType = ctCommandType;
		}

		#region ICloneable 成员
		public object Clone()
		{
			return new SQLUnit( this );
		}

		#endregion

		#region Member Fields
		private bool m_IsSQLIL;
		private CommandType m_CommandType;
		private string m_sSQLDescription;
		private string m_sSQLID;
		private string m_sSQLText;
		private SQLUnitSchema m_susSchema;
		private SQLUnitType m_sutSQLType;
		#endregion

		#region Member Properties

		public bool IsSQLIL
		{
			get
			{
				return m_IsSQLIL;
			}
			set
			{
				m_IsSQLIL = value;
			}
		}

		public CommandType CommandType
		{
			get
			{
				return m_CommandType;
			}
			set
			{
				m_CommandType = value;
			}
		}
		public SQLUnitSchema Schema
		{
			get
			{
				return m_susSchema;
			}
			set
			{
				// Stores the object returned by value.Clone() instead of value itself; the getter
				// returns the stored object directly.
				SQLUnitSchema cloneObj = value.Clone() as SQLUnitSchema;
				m_susSchema = cloneObj;
			}
		}

		public string SQLDescription
		{
			get
			{
				return m_sSQLDescription;
			}
			set
			{
				m_sSQLDescription = value;
			}
		}

		public string SQLID
		{
			get
			{
				// A null or empty ID only raises a debug assertion; the value is still returned or
				// stored.
				if( null == m_sSQLID || 0 == m_sSQLID.Length )
					DebugHelper.Assert( false, GetType(), "SQLID", PropertyAccessor.Get );
				return m_sSQLID;
			}
			set
			{
				if( null == value || 0 == value.Length )
					DebugHelper.Assert( false, GetType(), "SQLID", PropertyAccessor.Set );
				m_sSQLID = value;
			}
		}

		public string SQLText
		{
			get
			{
				if( null == m_sSQLText || 0 == m_sSQLText.Length )
					DebugHelper.Assert( false, GetType(), "SQLText", PropertyAccessor.Get );
				return m_sSQLText;
			}
			set
			{
				if( null == value || 0 == value.Length )
					DebugHelper.Assert( false, GetType(), "SQLText", PropertyAccessor.Set );
				m_sSQLText = value;
			}
		}
		public SQLUnitType SQLType
		{
			get
			{
				if( SQLUnitType.Invalid == m_sutSQLType )
					DebugHelper.Assert( false, GetType(), "SQLType", PropertyAccessor.Get );
				return m_sutSQLType;
			}
			set
			{
				if( SQLUnitType.Invalid == value )
					DebugHelper.Assert( false, GetType(), "SQLType", PropertyAccessor.Set );
				m_sutSQLType = value;
			}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for DebugHelper.
	/// </summary>
	internal class DebugHelper
	{
		/// <summary>
		/// Raises a debug assertion whose message reads "[Type.Method]", followed by the given
		/// detail.
		/// </summary>
		public static void Assert( bool condition, Type assertedType, string sMethod, string detailMessage )
		{
			System.Diagnostics.Debug.Assert( condition, 
				string.Format( "[{0}.{1}]", assertedType.ToString(), sMethod),
				detailMessage );
		}

		/// <summary>
		/// For SQLUnit.SQLID read while empty, the message is
		/// "[SelsaRo.U8.Framework.DAC.Engine.SQLUnit.SQLID.get]". An accessor other than Get or Set
		/// is shown as "unknown place".
		/// </summary>
		public static void Assert( bool condition, Type assertedType, string sProperty, PropertyAccessor propertyAccessor )
		{
			System.Diagnostics.Debug.Assert( condition, 
				string.Format( "[{0}.{1}.{2}]", assertedType.ToString(), sProperty, propertyAccessor == PropertyAccessor.Get ? "get" : ( propertyAccessor == PropertyAccessor.Set ? "set" : "unknown place") ),
				string.Format( "The {0} property is indispensable for a specified valid {1} and can not be null!", sProperty, assertedType.ToString() )
			);
		}
	}
}
