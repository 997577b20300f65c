/*
 * Concrete schema for persist frameworks, whose map PersistSQLFramework fills with insert, update
 * and delete unit schemas; Clone copies the map through the base copy constructor.
 */
namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal class PersistSQLFrameworkSchema : SQLFrameworkSchema
	{
		public PersistSQLFrameworkSchema(int iCapacity):base(iCapacity)
		{
		}

		private PersistSQLFrameworkSchema(PersistSQLFrameworkSchema persistSQLFrameworkSchema):base(persistSQLFrameworkSchema) 
		{
		}
        
		public override object Clone()
        {
			return new PersistSQLFrameworkSchema(this);
        }
	}
}
