/*
 * Converts between the directory type enum, whose members hold character codes, and the one-letter
 * or full-name strings used for it.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Enum
{
	
	public class DirectoryEnum
	{
		public DirectoryEnum()
		{
			
		}
		public static char GetDirectoryTypeValue(DirectoryTypeEnum directoryType)
		{
			// Starts at F, so an enum value outside the three members also yields F.
			char newChar = 'F';
			switch(directoryType)
			{
				case DirectoryTypeEnum.File:
					newChar = 'F';
					break;
				case DirectoryTypeEnum.Sample:
					newChar = 'S';
					break;
				case DirectoryTypeEnum.Templete:
					newChar = 'T';
					break;
			}
			return newChar;
		}
		public static DirectoryTypeEnum GetDirectoryTypeEnum(string directoryType)
		{
			// Any string other than the six accepted spellings, including null or a lower-case
			// letter since the comparison is case-sensitive, keeps this start value 70, which is
			// then cast to the enum.
			int intEnum = 70;
			if ("F" == directoryType || "File" == directoryType)
			{
				intEnum = (int)DirectoryTypeEnum.File;
			}
			else if ("S" == directoryType || "Sample" == directoryType)
			{
				intEnum = (int)DirectoryTypeEnum.Sample;
			}
			else if ("T" == directoryType || "Templete" == directoryType)
			{
				intEnum = (int)DirectoryTypeEnum.Templete;
			}
			return (DirectoryTypeEnum)intEnum;
		}
		public enum DirectoryTypeEnum : int
		{
			File = (int)'F',
			Sample  = (int)'S',
			Templete = (int)'T'
		}
	}    
}
