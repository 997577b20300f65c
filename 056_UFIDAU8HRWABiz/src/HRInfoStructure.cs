/*
 * Reads view definitions from the HR dictionary tables through late-bound components wrapped by
 * ReflectionBinding. The constructor initializes the database-options component with the session
 * login and ADO connection before any load. LoadView then reads the view's key column, loads the
 * matching item definitions into a collection component, and wraps each item as a Field in a new
 * View.
 */
using System;
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using EVVOLIN.HR.PR.Reflection;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.WA.Biz
{
    /// <summary>
    /// 人事表结构信息管理
    /// </summary>
    internal class HRInfoStructure : BizBase
    {
        /// <summary>
        /// Created with the instance; the constructor calls Init1 on it.
        /// </summary>
        private ReflectionBinding _oHRXTGL = new ReflectionBinding( "UfHrXTGL.clsDBOpt" , true );

        private string _errDesc = "";

        private object _u8cnn = null;

        /// <summary>
        /// 构造器
        /// </summary>
        internal HRInfoStructure( Session session )
            : base( session )
        {
            _u8cnn = session.GetAdoConnection();

            _oHRXTGL.InvokeMethodVoid( "Init1" , new object[] { session.GetLogin() , session.GetAdoConnection() } );
        }

        /// <summary>
        /// 错误描述
        /// </summary>
        internal string ErrDesc
        {
            get
            {
                return _errDesc;
            }
        }

        /// <summary>
        /// 加载视图
        /// </summary>
        /// <param name="code">视图编码</param>
        /// <param name="elecode">视图字段编码</param>
        /// <returns>描述视图的对象及集合</returns>
        internal View LoadView( string code , string elecode )
        {
            ReflectionBinding sdicts = new ReflectionBinding( "UfHrXTGL.clsHrSysItemDicts" , true );

            // The key column comes from hr_sys_setdict.vmainkey for this table code, the same
            // column GetRefObjectKeyCode reads.
            View view = new View( code , MySession.GetSimpleDbSession().GetScalar( "select vmainkey from hr_sys_setdict where ctablecode = '"+code.Replace( "'" , "''" )+"'" ).ToString() );
                        
            try
            {
                #region 数据域加载
                // code may list several tables separated by commas, so "a,b" becomes in('a','b').
                // elecode narrows the items the same way, and a blank elecode loads all of them.
                // Item types are limited to the fixed list below.
                string sqlwhere = "select * from hr_sys_itemdict where ctablecode in('" + code.Replace( "'" , "''" ).Replace( "," , "','" ) + "') ";
                if ( elecode.Trim().Length > 0 )
                    sqlwhere = sqlwhere + " and citemcode in ('"+ elecode.Replace( "'" , "''" ).Replace( "," , "','" ) +"') ";
                sqlwhere += " and iitemtype in(1,2,3,4,5,6,9,12,13,14,15,16) ";

                //加载视图描述
                sdicts.InvokeMethodVoid( "Load" , sqlwhere );

                ReflectionBinding sdict = new ReflectionBinding( "UfHrXTGL.clsHrSysItemDict",false );

                int iCount = Convert.ToInt32( sdicts.GetProperty( "Count" , null ) );
                // The collection is 1-based, so indexes run from 1 to Count inclusive. The index
                // is boxed because the late-bound Item property takes an object. One binding is
                // reused, with its ClassValue replaced before each Field is built.
                for ( int i = 1 ; i <= iCount ; i++ )
                {
                    object iindex = i;

                    sdict.ClassValue = sdicts.GetProperty( "Item" , iindex );
                    
                    view.Add(new Field( sdict.ClassValue )  );
                }
                #endregion

                return view;
            }
            catch ( Exception e )
            {
                throw e;
            }
        }
    }
}
