/*
 * Record navigation directions plus Refresh, numbered by default from 0 to 4.
 */
namespace SelsaRo.U8.EX.Common
{
	public enum MoveType
	{
		First,
		Previous,
		Next,
        Last,
        Refresh
	}
}
