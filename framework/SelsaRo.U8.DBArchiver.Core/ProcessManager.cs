using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SelsaRo.U8.DBArchiver.Core.Task;

namespace SelsaRo.U8.DBArchiver.Core.BLL
{
    /// <summary>
    /// The store of archived data: each archive is a file in ArchiveFolder named after the task
    /// and the time, holding the task's data set as it was loaded; a restore reads it back.
    /// </summary>
    public class ProcessManager
    {
        private string _archiveFolder = "Archive";

        public string ArchiveFolder
        {
            get { return _archiveFolder; }
            set { _archiveFolder = value; }
        }

        /// <summary>Writes the archived data of the task; the path of the archive file.</summary>
        public string Save_Archive_Data(DataSet data, EntityTaskBase task)
        {
            Directory.CreateDirectory(_archiveFolder);
            string path = Path.Combine(_archiveFolder, task.GetType().Name + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".dba");
            using (FileStream file = File.Create(path))
            {
                new BinaryFormatter().Serialize(file, data);
            }
            task.LastArchive = path;
            return path;
        }

        /// <summary>The archived data of an archive file, as the task saved it.</summary>
        public object Load_Archive_Data(string path)
        {
            using (FileStream file = File.OpenRead(path))
            {
                return new BinaryFormatter().Deserialize(file);
            }
        }
    }
}
