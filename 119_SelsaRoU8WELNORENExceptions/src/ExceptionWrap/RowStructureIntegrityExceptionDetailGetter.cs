/*
 * Builds a multi-line text report from a row structure-integrity exception tree. GenDetailInfo
 * lists the missing data items, then walks the nested invalid items and picks a formatter by each
 * item's exact runtime type name: row, collection or blank collection. It then appends
 * data-integrity detail taken from the inner exception. The row and collection formatters call
 * each other, so nested trees are written depth-first into one string, and any item whose type
 * name matches no case adds nothing.
 */
using System;

namespace SelsaRo.U8.WELNOREN.Exceptions.ExceptionWrap
{
	public class RowStructureIntegrityExceptionDetailGetter
	{
		public static string GenDetailInfo(SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException ex)
		{
			// Each section starts with "\r\n" so the result can be appended straight after other
			// text.
			string msg = "\r\nRowStructureIntegrityException : ";
			string[] missedItems =  ex.MissedInnerItems;
			if (missedItems != null)
			{
				msg += "Missed DataItem : [ ";
				// Every name is followed by " , ", so missed items A and B give "Missed DataItem :
				// [ A , B ,  ]".
				foreach (string missedItem in missedItems)
				{
					msg = msg + missedItem + " , ";
				}
				msg += " ]";
			}
			SelsaRo.U8.Framework.BE.Exceptions.StructureIntegrityException[] invalidItems = ex.InvalidStructureIntegrityItems ;
			if (invalidItems != null)
			{
				msg += "\r\nStructureIntegrityException : ";
				foreach (SelsaRo.U8.Framework.BE.Exceptions.StructureIntegrityException item in invalidItems)
				{
					// The match is on the exact full type name, so a subclass of any of these
					// exception types gets no case and is skipped.
					switch (item.GetType().FullName)
					{

						case "SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException":
							// A row item nested in a row recurses into this same method, so its
							// whole subtree appears inline at this point.
							msg += GenDetailInfo((SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException)item);
							break;
						case "SelsaRo.U8.Framework.BE.Exceptions.CollectionStructureIntegrityException":
							msg += __GenCollectionStructureIntegrityExceptionInfo((SelsaRo.U8.Framework.BE.Exceptions.CollectionStructureIntegrityException)item);
							break;
						case "SelsaRo.U8.Framework.BE.Exceptions.BlankCollectionException":
							msg += __GenBlankCollectionExceptionInfo((SelsaRo.U8.Framework.BE.Exceptions.BlankCollectionException)item);
							break; 
					}
				}
			}
			// Only an inner exception whose exact type is DataIntegrityException is reported; any
			// other inner exception is left out of the text.
			if (ex.InnerException != null && ex.InnerException.GetType().FullName == "SelsaRo.U8.Framework.BE.Exceptions.DataIntegrityException")
			{
				msg += __GenDataIntegrityExceptionInfo((SelsaRo.U8.Framework.BE.Exceptions.DataIntegrityException)ex.InnerException);
			}
			return msg;
			
		}
		private static string __GenDataIntegrityExceptionInfo(SelsaRo.U8.Framework.BE.Exceptions.DataIntegrityException ex)
		{
			string msg = "\r\nDataIntegrityException : ";
			string[] nullProps = ex.NullProperties;
			if (nullProps != null)
			{
				msg += "\r\nNull Properties : [ ";
				foreach (string nullProp in nullProps)
				{
					msg = msg + nullProp + " , ";
				}
				msg += " ] ";
			}
			SelsaRo.U8.Framework.BE.Exceptions.DataIntegrityException[] innerExceptions =  ex.InnerDataIntegrityExceptions;
			if (innerExceptions != null)
			{
				msg += "\r\nInner Exception : ";
				foreach (SelsaRo.U8.Framework.BE.Exceptions.DataIntegrityException innerException in innerExceptions)
				{
					// Recursing on each inner data-integrity exception writes the whole tree
					// depth-first, each level starting with its own header.
					msg += __GenDataIntegrityExceptionInfo(innerException);
				}
			}
			return msg;
		}
		private static string __GenBlankCollectionExceptionInfo(SelsaRo.U8.Framework.BE.Exceptions.BlankCollectionException ex)
		{
			// The source object's name is used when present; otherwise the method falls back to
			// the text of its declared type.
			if (ex.SourceObject != null)
				return "\r\nBlankCollection : [ " + ex.SourceObject.Name + " ]";
			else
				return "\r\nBlankCollection : [ " + ex.SourceObjectType.ToString() + " ]";
		}
		private static string __GenCollectionStructureIntegrityExceptionInfo(SelsaRo.U8.Framework.BE.Exceptions.CollectionStructureIntegrityException ex)
		{
			string msg = "\r\nCollectionStructureIntegrityException :";
			if (ex.SourceObject != null)
			{
				msg += "\r\nSourceObject = " + ex.SourceObject.Name ;
			}
			if (ex.InvalidStructureIntegrityItems != null)
			{
				foreach (SelsaRo.U8.Framework.BE.Exceptions.StructureIntegrityException itemException in ex.InvalidStructureIntegrityItems)
				{
					// Only row items inside a collection are expanded; every other item type
					// reaches the default case and adds nothing.
					switch (itemException.GetType().FullName)
					{
						case "SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException":
							msg += GenDetailInfo((SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException)itemException);
							break;
						default:
							break;
					}
				}
			}
			return msg;

		}
	}
}
