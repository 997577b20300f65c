using System.Data.SqlClient;

namespace UFida.U8.PUB.DetectorTool
{
    /// <summary>
    /// Combines the SQL Server 2000 and 2005 checks and passes if either one conforms.
    /// </summary>
    public class SQLCheck : AbstractCheck
    {
        SQL2000Check check2000=new SQL2000Check();
        SQL2005Check check2005=new SQL2005Check();
        public SQLCheck():base()
        {
            title = "数据库";
            checkCategory = Category.DataSrv;
        }
        public override void Check()
        {
            check2000.Check();
            check2005.Check();
            isConform = check2000.IsConform || check2005.IsConform;
            if (check2000.IsInstalled && !check2005.IsInstalled)
            {
                resultString = check2000.ResultString;
                todoString = check2000.TodoString;
            }
            else if (!check2000.IsInstalled && check2005.IsInstalled)
            {
                resultString = check2005.ResultString;
                todoString = check2005.TodoString;
            }

            else if (!check2000.IsInstalled && !check2005.IsInstalled)
            {
                resultString = "没有安装数据库";
                todoString = check2000.TodoString+"或"+check2005.TodoString;
            }
            else if(check2000.IsInstalled && check2005.IsInstalled)
            {
                resultString = check2000.ResultString + "; " + check2005.ResultString;
                todoString = check2000.TodoString + "或" + check2005.TodoString;
            }
        }
    }
}
