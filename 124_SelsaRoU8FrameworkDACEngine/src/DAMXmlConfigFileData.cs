/*
 * Groups four small holder types. Two are CollectionBase-derived collections that expose their
 * underlying ArrayList, and two are entries that each carry a single type value, a
 * FrameworkUnitType or a SQLUnitType. The outer class holds no state of its own.
 */
using System.Collections;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal class DAMXmlConfigFileData
	{
		public DAMXmlConfigFileData()
		{
		}

		internal class CommandParameterEntries : CollectionBase
		{
			internal CommandParameterEntries()
			{
			}

			/// <summary>
			/// The new modifier hides the protected base InnerList behind an internal one, so other
			/// code in the assembly can change the list directly, without the CollectionBase On*
			/// hooks that the List path would run.
			/// </summary>
			internal new ArrayList InnerList
			{
				get
				{
					return base.InnerList;
				}
			}
		}

		internal class ControlParameterEntries : CollectionBase
		{
			internal ControlParameterEntries()
			{
			}

			internal new ArrayList InnerList
			{
				get
				{
					return base.InnerList;
				}
			}
		}

		internal class SQLFrameworkSchemaEntry
		{
			private FrameworkUnitType _FrameworkType;

			internal SQLFrameworkSchemaEntry()
			{
			}

			internal FrameworkUnitType FrameworkType
			{
				get
				{
					return _FrameworkType;
				}
				set
				{
					_FrameworkType = value;
				}
			}
		}

		internal class SQLSchemaEntry
		{
			private SQLUnitType _SQLType;

			internal SQLSchemaEntry()
			{
			}

			internal SQLUnitType SQLType
			{
				get
				{
					return _SQLType;
				}
				set
				{
					_SQLType = value;
				}
			}
		}
	}
}
