/*
 * Wraps a U8Log created for a given name and forwards messages at four levels (error, warning,
 * info and debug), with each method passing the object straight to the matching U8Log method.
 */
using System;
using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.Framework.QuickImport
{
   public class LogService
    {

        private U8Log _log = null;
        public LogService(string LogName)
        {
            this._log = new U8Log(LogName);
        }

        public void WriteError(Object message)
        {
            _log.Error(message);
        }
        public void WriteWarn(Object message)
        {
            _log.Warn(message);
        }
        public void WriteInfo(Object message)
        {
            _log.Info(message);
        }
        public void WriteDebug(Object message)
        {
            _log.Debug(message);
        }
    }
}
