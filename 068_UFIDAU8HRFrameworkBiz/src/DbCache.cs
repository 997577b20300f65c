/*
 * Implements ICache over table hr_cache, keyed by column id, with values stored as bytes. Values
 * pass through Serializer.ToBytes on write and Serializer.FromBytes on read. Each call opens and
 * closes its own session, so an instance keeps no connection between calls; its only state is the
 * UserSession given to Instance. Add and Update pass key and bytes as parameters, while Remove,
 * GetValue and Contains put the key into the SQL text through DataChecker.QuotedStr.
 */
using System;
using UFIDA.U8.HR.Framework.DbAccess;
using System.Data.SqlClient;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class DbCache : BizBase, ICache
    {
        /// <summary>
        /// Builds a new DbCache on every call, unlike MemoryCache.Instance, which returns one
        /// shared object. The private constructor means this is the only way to get an instance, so
        /// the UserSession is always set here.
        /// </summary>
        public static DbCache Instance(UserSession session)
        {
            DbCache instance = new DbCache();
            instance.UserSession = session;

            return instance;
        }

        private DbCache()
        {
        }


        #region ICache

        /// <summary>
        /// Serializes before opening the session, so a value that fails to serialize never opens a
        /// connection. There is no check for an existing id here; callers use Contains first or use
        /// Update to change a value.
        /// </summary>
        public void Add(string key, object value)
        {
            IDbSession session = null;

            try
            {
                byte[] array = Serializer.ToBytes(value);
                session = GetDbSession();
                session.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "INSERT INTO hr_cache (id, value) values(@id, @value)";
                SqlParameter key2 = new SqlParameter("@id", key);
                SqlParameter value2 = new SqlParameter("@value", array);
                cmd.Parameters.Add(key2);
                cmd.Parameters.Add(value2);
                session.Exec(cmd);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Only rewrites an existing row; a missing id matches zero rows and nothing is inserted.
        /// </summary>
        public void Update(string key, object value)
        {
            IDbSession session = null;

            try
            {
                byte[] array = Serializer.ToBytes(value);
                session = GetDbSession();
                session.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE hr_cache SET value=@value WHERE id=@id";
                SqlParameter key2 = new SqlParameter("@id", key);
                SqlParameter value2 = new SqlParameter("@value", array);
                cmd.Parameters.Add(key2);
                cmd.Parameters.Add(value2);
                session.Exec(cmd);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        public void Remove(string key)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("DELETE FROM hr_cache WHERE id = {0}", DataChecker.QuotedStr(key));
                session.Exec(strSQL);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            } 
        }

        /// <summary>
        /// Returns null both when no row exists and when anything throws, such as a connection
        /// error, a failed byte[] cast or a failed deserialization, so a null result does not show
        /// which of these happened.
        /// </summary>
        public object GetValue(string key)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("SELECT value FROM hr_cache WHERE id = {0}", DataChecker.QuotedStr(key));
                object o = session.GetScalar(strSQL);
                if (o == null)
                {
                    return null;
                }
                byte[] array=(byte[])o;
                return Serializer.FromBytes(array);
            }
            catch(Exception)
            {
                return null;
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            } 
        }

        public bool Contains(string key)
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("SELECT COUNT(*) FROM hr_cache WHERE id = {0}", DataChecker.QuotedStr(key));
                object o = session.GetScalar(strSQL);
                // COUNT(*) always yields one number, so o is parsed directly: "0" gives false, and
                // "1" or more gives true.
                if (int.Parse(o.ToString()) == 0)
                {
                    return false;
                }
                return true;
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }  
        }

        /// <summary>
        /// Deletes every row in hr_cache whatever its id, including entries written by anyone else
        /// using the same database.
        /// </summary>
        public void Clear()
        {
            IDbSession session = null;
            try
            {
                session = GetDbSession();
                session.Open();
                string strSQL = string.Format("DELETE FROM hr_cache");
                session.Exec(strSQL);
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            } 
        }

        #endregion
    }
}
