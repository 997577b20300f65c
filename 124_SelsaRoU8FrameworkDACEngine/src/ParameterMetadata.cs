/*
 * Describes parameters by name, default, value and description in an abstract base.
 * CommandParameterMetadata adds SQL parameter settings on top: direction, nullability, type, size,
 * precision, scale, source column and source row version. Its typed constructors form a chain
 * where each calls the next shorter one and sets one more field, so a call with every argument
 * passes through all of them. Cloning uses a copy constructor at each level, and the base class
 * refuses to clone itself.
 */
using System.Data;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal abstract class ParameterMetadata : IParameterMetadata, System.ICloneable
	{
		/// <summary>
		/// Set by the constructors or by Default; a copy shares the same object, because only the
		/// reference is assigned.
		/// </summary>
		protected object m_oDefault;

		protected object m_oValue; //Actual filled value.

		/// <summary>
		/// Starts as an empty string rather than null, so Description stays non-null unless someone
		/// sets it to null.
		/// </summary>
		protected string m_sDescription = "";  

		/// <summary>
		/// The parameterless constructor leaves this null, and the Name guards react only to the
		/// empty string, not to null.
		/// </summary>
		private string m_sName;

		protected ParameterMetadata()
		{
		}

		protected ParameterMetadata(string paraName) 
		{
			m_sName = paraName;
		}

		/// <summary>
		/// Copies through the properties, so an empty source name raises the Name setter assertion;
		/// Default and Value objects end up shared with the source, not duplicated.
		/// </summary>
		protected ParameterMetadata(ParameterMetadata parameterMetadata)
		{
			Default = parameterMetadata.Default;
			Description = parameterMetadata.Description;
			Name = parameterMetadata.Name;
			Value = parameterMetadata.Value;
		}

		protected ParameterMetadata(string paraName, object oDefault):this(paraName)
		{
			m_oDefault = oDefault;
		}

		protected ParameterMetadata(string paraName, object oDefault, object oValue):this(paraName, oDefault)
		{
			m_oValue = oValue;
		}

		protected ParameterMetadata(string paraName, object oDefault, object oValue, string sDescription):this(paraName, oDefault, oValue) 
		{
			m_sDescription = sDescription;
		}
		/// <summary>
		/// Subclasses must override this to produce a copy; this base version always throws
		/// NotSupportedException.
		/// </summary>
		public virtual object Clone()
		{
			throw new System.NotSupportedException("Can not clone an instance of abstract class ParameterMetadata.");
		}

		public object Default
		{
			get
			{
				return m_oDefault;
			}
			set
			{
				m_oDefault = value;
			}
		}

		public string Description
		{
			get
			{
				return m_sDescription;
			}
			set
			{
				m_sDescription = value;
			}
		}

		public string Name
		{
			get 
			{
				// An empty name only raises a DebugHelper assertion, and the value is still
				// returned. A null name passes without any check.
				if (""==m_sName)
				{
					DebugHelper.Assert(false, GetType(), "Name", PropertyAccessor.Get); 
				}
				return m_sName;
			}
			set
			{
				if (""==value)
				{
					DebugHelper.Assert(false, GetType(), "Name", PropertyAccessor.Set); 
				}
				m_sName = value;
			}
		}

		public object Value
		{
			get
			{
				return m_oValue;
			}
			set
			{
				m_oValue = value;
			}
		}
	}

	internal class CommandParameterMetadata : ParameterMetadata
	{
		private System.Data.ParameterDirection m_pdDirection;
		private bool m_bIsNullable;
		private byte m_btPrecision;
		private byte m_btScale;
		private int m_iSize;
		private string m_sSourceColumn;
		private DataRowVersion m_drvSourceVersion;
		private SqlDbType m_tType;

		/// <summary>
		/// Other fields keep their zero values: size, precision and scale are 0, SourceColumn is
		/// null, and Type is the SqlDbType member with value 0, which is SqlDbType.BigInt.
		/// </summary>
		public CommandParameterMetadata()
		{
			// means that this parameter is used to input data to an SQL statement or to a stored procedure. 
			m_pdDirection = ParameterDirection.Input;
			// identify whether the value of a parameter can be null.
			m_bIsNullable = true;
			m_drvSourceVersion = DataRowVersion.Default;
		}

		public CommandParameterMetadata(string cmdParaName):base(cmdParaName)
		{
			m_pdDirection = ParameterDirection.Input;
			m_bIsNullable = true;
			m_drvSourceVersion = DataRowVersion.Default;
		}

		/// <summary>
		/// After the base copies name, default, value and description, all eight command settings
		/// are read from the source, so the defaults set just before are overwritten.
		/// </summary>
		private CommandParameterMetadata(CommandParameterMetadata commandParameterMetadata):base(commandParameterMetadata)
		{
			m_pdDirection = ParameterDirection.Input;
			m_bIsNullable = true;
			m_drvSourceVersion = DataRowVersion.Default;
			
			Direction = commandParameterMetadata.Direction;
			IsNullable = commandParameterMetadata.IsNullable;
			Precision = commandParameterMetadata.Precision;
			Scale = commandParameterMetadata.Scale;
			Size = commandParameterMetadata.Size;
			SourceColumn = commandParameterMetadata.SourceColumn;
			SourceVersion = commandParameterMetadata.SourceVersion;
			Type = commandParameterMetadata.Type;
		}
		
		/// <summary>
		/// Every constructor that takes a SqlDbType ends its chain here first, so these three
		/// defaults always apply before any longer constructor adds its own field.
		/// </summary>
		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType):base(cmdParaName)
		{
			m_pdDirection = ParameterDirection.Input;
			m_bIsNullable = true;
			m_drvSourceVersion = DataRowVersion.Default;
			m_tType = cmdParaType;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault):this(cmdParaName, cmdParaType)
		{
			m_oDefault = oDefault;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue):this(cmdParaName, cmdParaType, oDefault)
		{
			m_oValue = oValue;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription):this(cmdParaName, cmdParaType, oDefault, oValue)
		{
			m_sDescription = sDescription;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription, int iSize):this(cmdParaName, cmdParaType, oDefault, oValue, sDescription)
		{
			m_iSize = iSize;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription, int iSize, ParameterDirection pdDirection):this(cmdParaName, cmdParaType, oDefault, oValue, sDescription, iSize)
		{
			m_pdDirection = pdDirection;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription, int iSize, ParameterDirection pdDirection, bool bIsNullable):this(cmdParaName, cmdParaType, oDefault, oValue, sDescription, iSize, pdDirection)
		{
			m_bIsNullable = bIsNullable;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription, int iSize, ParameterDirection pdDirection, bool bIsNullable, byte btPrecision):this(cmdParaName, cmdParaType, oDefault, oValue, sDescription, iSize, pdDirection, bIsNullable)
		{
			m_btPrecision = btPrecision;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription, int iSize, ParameterDirection pdDirection, bool bIsNullable, byte btPrecision, byte btScale):this(cmdParaName, cmdParaType, oDefault, oValue, sDescription, iSize, pdDirection, bIsNullable, btPrecision)
		{
			m_btScale = btScale;
		}

		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription, int iSize, ParameterDirection pdDirection, bool bIsNullable, byte btPrecision, byte btScale, string sSourceColumn):this(cmdParaName, cmdParaType, oDefault, oValue, sDescription, iSize, pdDirection, bIsNullable, btPrecision, btScale)
		{
			m_sSourceColumn = sSourceColumn;
		}

		/// <summary>
		/// A call with all twelve arguments runs the two-argument constructor first, then sets
		/// default, value, description, size, direction, nullability, precision, scale and source
		/// column, and finally the source version here.
		/// </summary>
		public CommandParameterMetadata(string cmdParaName, SqlDbType cmdParaType, object oDefault, object oValue, string sDescription, int iSize, ParameterDirection pdDirection, bool bIsNullable, byte btPrecision, byte btScale, string sSourceColumn, DataRowVersion drvSourceVersion):this(cmdParaName, cmdParaType, oDefault, oValue, sDescription, iSize, pdDirection, bIsNullable, btPrecision, btScale, sSourceColumn)
		{
			m_drvSourceVersion = drvSourceVersion;
		}
        
		/// <summary>
		/// Produces an independent metadata object with the same settings, but Default and Value
		/// still point to the same objects as the original.
		/// </summary>
		public override object Clone()
        { 
			return new CommandParameterMetadata(this); 
        }

		public ParameterDirection Direction
		{
			get
			{
				return m_pdDirection;
			}
			set
			{
				m_pdDirection = value;
			}
		}

		public bool IsNullable
		{
			get
			{
				return m_bIsNullable;
			}
			set
			{
				m_bIsNullable = value;
			}
		}

		public byte Precision
		{
			get
			{
				return m_btPrecision;
			}
			set
			{
				m_btPrecision = value;
			}
		}

		public byte Scale
		{
			get
			{
				return m_btScale;
			}
			set
			{
				m_btScale = value;
			}
		}

		public int Size
		{
			get
			{
				return m_iSize;
			}
			set
			{
				m_iSize = value;
			}
		}

		public string SourceColumn
		{
			get
			{
				return m_sSourceColumn;
			}
			set
			{
				m_sSourceColumn = value;
			}
		}

		public DataRowVersion SourceVersion
		{
			get
			{
				return m_drvSourceVersion;
			}
			set
			{
				m_drvSourceVersion = value;
			}
		}

		public virtual SqlDbType Type
		{
			get
			{
				return m_tType;
			}
			set
			{
				m_tType = value;
			}
		}
	}
}
