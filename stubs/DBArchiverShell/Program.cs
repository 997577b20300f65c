// Stand-in for the archiving tool's shell (outside this program) that runs the archiving tasks. It does
// the shell's part for one task: creates the task by its class name, gives it the source database
// (connection string SourceDB in DBArchiverShell.exe.config) and, to archive, the production order
// filter (MOCondition: every status and kind, every code, line and date, narrowed by Name=value
// arguments); it prints the task's messages, shows the lines the task asks to confirm and takes the
// answer from the console (or yes with -y). Archives go to the folder ArchiveFolder names; restore reads
// one back and hands it to the task.
// Usage: DBArchiverShell archive <task class> [-y] [Name=value ...]
//        DBArchiverShell restore <task class> <archive file>
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using SelsaRo.U8.DBArchiver.Core;
using SelsaRo.U8.DBArchiver.Core.DAL;
using SelsaRo.U8.DBArchiver.Core.Task;
using SelsaRo.U8.DBArchiver.WELNOREN.MO;

namespace DBArchiverShell
{
    internal static class Program
    {
        private static bool __yes;

        private static int Main(string[] args)
        {
            if (args.Length < 2 || (args[0] != "archive" && args[0] != "restore") || (args[0] == "restore" && args.Length < 3))
            {
                Console.Error.WriteLine("usage: DBArchiverShell archive <task class> [-y] [Name=value ...]");
                Console.Error.WriteLine("       DBArchiverShell restore <task class> <archive file>");
                return 2;
            }
            Type type = FindClass(args[1]);
            if (type == null)
            {
                Console.Error.WriteLine("no task " + args[1]);
                return 2;
            }
            EntityTaskBase task = (EntityTaskBase)Activator.CreateInstance(type);
            task.SourceDB = new Database(ConfigurationManager.ConnectionStrings["SourceDB"].ConnectionString);
            SqlConnectionStringBuilder source = new SqlConnectionStringBuilder(task.SourceDB.ConnectionString);
            Console.WriteLine(task + ": source database " + source.InitialCatalog + " on " + source.DataSource);
            ServiceManager.Instance.ProcessManager.ArchiveFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ArchiveFolder"]);
            ServiceManager.Instance.OutputDispatcher.Output += delegate(object sender, string message) { Console.WriteLine(message); };
            ServiceManager.Instance.Confirm = Confirm;
            try
            {
                EnumArchiveResult result;
                if (args[0] == "restore")
                {
                    result = task.Restore(ServiceManager.Instance.ProcessManager.Load_Archive_Data(args[2]));
                }
                else
                {
                    task.Condition = Condition(args);
                    result = task.Archive();
                    if (result == EnumArchiveResult.SUCCESS) Console.WriteLine("archive: " + task.LastArchive);
                }
                Console.WriteLine(task + ": " + result);
                return result == EnumArchiveResult.SUCCESS ? 0 : 1;
            }
            catch (Exception e)
            {
                Console.WriteLine(task + " failed: " + e.GetType().FullName + ": " + e.Message);
                return 1;
            }
        }

        private static MOCondition Condition(string[] args)
        {
            MOCondition condition = new MOCondition();
            condition.StatusNA = condition.StatusFM = condition.StatusOP = condition.StatusCL = true;
            condition.TypeNormal = condition.TypeAbnormal = condition.TypeRemOrder = true;
            condition.EndSeq = int.MaxValue;
            condition.SStartDate = condition.SDueDate = new DateTime(1900, 1, 1);
            condition.EStartDate = condition.EDueDate = new DateTime(9999, 12, 31);
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] == "-y") { __yes = true; continue; }
                int eq = args[i].IndexOf('=');
                PropertyInfo property = typeof(MOCondition).GetProperty(args[i].Substring(0, Math.Max(eq, 0)));
                if (property == null) throw new ArgumentException("not a filter: " + args[i]);
                property.SetValue(condition, Convert.ChangeType(args[i].Substring(eq + 1), property.PropertyType), null);
            }
            return condition;
        }

        private static bool Confirm(EntityTaskBase task, DataTable rows, SelsaRo.U8.DBArchiver.Core.ViewBase.ViewBase view)
        {
            string[] columns = view.Columns;
            if (columns == null)
            {
                columns = new string[rows.Columns.Count];
                for (int i = 0; i < columns.Length; i++) columns[i] = rows.Columns[i].ColumnName;
            }
            Console.WriteLine(string.Join("\t", columns));
            foreach (DataRow row in rows.Rows)
            {
                string[] values = new string[columns.Length];
                for (int i = 0; i < columns.Length; i++) values[i] = Convert.ToString(row[columns[i]]);
                Console.WriteLine(string.Join("\t", values));
            }
            Console.Write("archive these " + rows.Rows.Count + " lines? (y/n) ");
            if (__yes) { Console.WriteLine("y"); return true; }
            string answer = Console.ReadLine();
            return answer != null && answer.Trim().ToLowerInvariant() == "y";
        }

        private static Type FindClass(string name)
        {
            for (string assembly = name; assembly.LastIndexOf('.') > 0; )
            {
                assembly = assembly.Substring(0, assembly.LastIndexOf('.'));
                try
                {
                    Type type = Assembly.Load(assembly).GetType(name);
                    if (type != null) return type;
                }
                catch (FileNotFoundException)
                {
                }
            }
            return null;
        }
    }
}
