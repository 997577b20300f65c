/*
 * Declares the common-archive reads the business objects use: an archive by name, permission text
 * and codes, an archive's default, a default by code and date, and a check that an inventory with
 * ten free values exists.
 */
using System;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist.CommonArchives
{
    /// <summary>The common archives the business objects read (see CommonArchivePersist).</summary>
    public interface ICommonArchivesPersist
    {
        UFDataSet GetArchive(string archiveName, string authString, string codes);

        UFDataSet GetDefault(string archiveName);

        UFDataSet GetExchDefault(string ccode, DateTime ddate);

        bool CheckBasPartExist(string cinvcode, string free1, string free2, string free3, string free4, string free5,
            string free6, string free7, string free8, string free9, string free10);
    }
}
