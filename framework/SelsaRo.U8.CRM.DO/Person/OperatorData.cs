using System;

namespace SelsaRo.U8.CRM.DO.Person
{
    /// <summary>An operator (user) of the system: its ID, name and whether it is an administrator.</summary>
    [Serializable]
    public class OperatorData
    {
        public string cUser_Id { get; set; }
        public string cUser_Name { get; set; }
        public bool iAdmin { get; set; }
    }
}
