/*
 * Describes a control parameter by adding a CLR type and a category to the shared parameter
 * metadata. Each longer constructor calls the next shorter one and then sets one more field, so
 * default, value, description and category are filled in argument order. Clone rebuilds an equal
 * object through the private copy constructor.
 */
using System;
using System.ComponentModel;
using static SelsaRo.U8.Framework.DAC.Engine.Cacher;
using SelsaRo.U8.Framework.DAC.Exceptions;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal class ControlParameterMetadata : ParameterMetadata
	{
		public ControlParameterMetadata()
		{
		}

		public ControlParameterMetadata( string cntrlParaName )
			: base ( cntrlParaName )
		{
		}

		/// <summary>
		/// The base copy constructor carries the shared fields, and only Category and Type are
		/// copied here. Reading Type from a source that has none trips its debug assertion.
		/// </summary>
		private ControlParameterMetadata( ControlParameterMetadata controlParameterMetadata )
			: base ( controlParameterMetadata )
		{
			m_sCategory = controlParameterMetadata.Category;
			m_Type = controlParameterMetadata.Type;
		}

		public ControlParameterMetadata( string cntrlParaName, Type cntrlParaType )
			: this ( cntrlParaName )
		{
			m_Type = cntrlParaType;
		}

		public ControlParameterMetadata( string cntrlParaName, Type cntrlParaType, object oDefault )
			: this( cntrlParaName, cntrlParaType )
		{
			m_oDefault= oDefault;
		}

		public ControlParameterMetadata( string cntrlParaName, Type cntrlParaType, object oDefault, object oValue )
			: this( cntrlParaName, cntrlParaType, oDefault )
		{
			m_oValue = oValue;
		}

		public ControlParameterMetadata( string cntrlParaName, Type cntrlParaType, object oDefault, object oValue, string sDescription )
			: this( cntrlParaName, cntrlParaType, oDefault, oValue )
		{
			m_sDescription = sDescription;
		}

		public ControlParameterMetadata( string cntrlParaName, Type cntrlParaType, object oDefault, object oValue, string sDescription, string sCategory )
			: this( cntrlParaName, cntrlParaType, oDefault, oValue, sDescription )
		{
			m_sCategory = sCategory;
		}


		public override object Clone()
		{
			return new ControlParameterMetadata( this );
		}

		#region Member Fields

		private string m_sCategory;
		private Type m_Type;
		#endregion


		#region Member Properties
		public string Category
		{
			get
			{
				return m_sCategory;
			}
			set
			{
				m_sCategory = value;
			}
		}

		public Type Type
		{
			get
			{
				// The assertion fires only in debug builds; a null type is still returned and, in
				// the setter, still stored.
				if( null == m_Type )
					DebugHelper.Assert( false, GetType(), "Type", PropertyAccessor.Get );
				return m_Type;
			}
			set
			{
				if( null == value )
					DebugHelper.Assert( false, GetType(), "Type", PropertyAccessor.Set );
				m_Type = value;
			}
		}
		#endregion
	}
}
