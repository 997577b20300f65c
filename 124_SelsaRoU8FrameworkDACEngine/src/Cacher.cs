using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	#region cacher

	/// <summary>
	/// Static holder of process-wide caches; the private constructor stops instantiation.
	/// </summary>
	sealed class Cacher
	{
		private Cacher()
		{
		}

		/// <summary>
		/// to capture all connectionStrings.
		/// Name: Capture Connection String associated with specified biz database for invoking SQL against it.
		/// Property: <see cref="Hashtable"/> data type.
		/// Usage: Used in Engine layer of DAC.
		/// </summary>
		public static Hashtable BizDataDBConnStringCache
		{
			get
			{		
				return m_BizDataDBConnStringCache;
			}
		}

		/// <summary>
		/// to capture all CodeSmith template.
		/// Name: CodeSmith-based code template cache.
		/// Property: <see cref="Hashtable"/> data type.
		/// Usage: Used in Engine layer of DAC.
		/// </summary>
		public static Hashtable CodeTemplateCache
		{
			get
			{		
				return m_CodeTemplateCache;
			}
		}

		/// <summary>
		/// to capture all connectionStrings.
		/// Name: Capture all connectionStrings of the biz-database.
		/// Property: <see cref="Hashtable"/> data type.
		/// Usage: Used in Engine layer of DAC.
		/// </summary>
		public static Hashtable ConnectionStringCache
		{
			get
			{		
				return m_ConnectionStringCache;
			}
		}

		/// <summary>
		/// Name: Cacher for already captured record from any type of database.
		/// Property: <see cref="Hashtable"/> data type.
		/// Usage: Used in Engine layer of DAC.
		/// </summary>
		public static Hashtable PickUpCache
		{
			get
			{		
				return m_PickUpCache;
			}
		}

		/// <summary>
		/// Name: A cacher to store SQLFramework for commonly using.
		/// Property: <see cref="Hashtable"/> data type.
		/// Usage: Used in Engine layer of DAC.
		/// </summary>
		public static Hashtable SQLFrameworkCache
		{
			get
			{		
				return m_SQLFrameworkCache;
			}
		}

		/// <summary>
		/// Name: A cacher for captured SQLFramework database, based on respectively to Token.
		/// Property: <see cref="Hashtable"/> data type.
		/// Usage: Used in Engine layer of DAC.
		/// </summary>
		public static Hashtable SQLFrameworkConnStringCache
		{
			get
			{		
				return m_SQLFrameworkConnStringCache;
			}
		}

		/// <summary>
		/// to capture all SQLUnitSchema.
		/// Name: Capture targeted schema of a specified SQL unit, and meamwhiles adhere sypmbiosis locking to prevent against integrity of schema arising.
		/// Property: <see cref="Hashtable"/> data type.
		/// Usage: Used in Engine layer of DAC.
		/// </summary>
		public static Hashtable SQLUnitSchemaCache
		{
			get
			{		
				return m_SQLUnitSchemaCache;
			}
		}

		/// <summary>
		/// to capture all connectionStrings.
		/// Name: Capture Connection String associated with specified biz database for invoking SQL against it.
		/// </summary>
		private static Hashtable m_BizDataDBConnStringCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		/// <summary>
		/// to capture all CodeSmith template. Used with <see cref="CodeSmith.Engine"></see>.
		/// Name: CodeSmith-based code template cache.
		/// </summary>
		private static Hashtable m_CodeTemplateCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		/// <summary>
		/// to capture all connectionStrings of the biz-database.
		/// Name: Capture all connectionStrings of the biz-database.
		/// </summary>
		private static Hashtable m_ConnectionStringCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		
		/// <summary>
		/// Name: Cacher for already captured record from any type of database.
		/// </summary>
		private static Hashtable m_PickUpCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		/// <summary>
		/// Cacher to store SQLFramework for commonly using.
		/// </summary>
		private static Hashtable m_SQLFrameworkCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		/// <summary>
		/// To capture SQLFramework connection stirng, its first key is Token.
		/// </summary>
		private static Hashtable m_SQLFrameworkConnStringCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		/// <summary>
		/// to capture all SQLUnitSchema. Used with <see cref="ConfigurationHandler"></see>.
		/// Name: Capture targeted schema of a specified SQL unit, and meamwhiles adhere sypmbiosis locking to prevent against integrity of schema arising.
		/// </summary>
		private static Hashtable m_SQLUnitSchemaCache  = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
	}
	#endregion
}
