using System;

namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>Marks an assembly as a platform plug-in, with its registration kind.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class U8CustAssemblyAttribute : Attribute
    {
        public U8CustAssemblyAttribute(RegisterType registerType)
        {
            RegisterType = registerType;
        }

        public RegisterType RegisterType { get; private set; }
    }

    /// <summary>The registration ID of a plug-in assembly.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class U8CustRegIDAttribute : Attribute
    {
        public U8CustRegIDAttribute(string regID)
        {
            RegID = regID;
        }

        public string RegID { get; private set; }
    }

    /// <summary>A permission (a named help or service collection) a plug-in assembly asks for.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class U8CustPermissionsAttribute : Attribute
    {
        public U8CustPermissionsAttribute(string permission)
        {
            Permission = permission;
        }

        public string Permission { get; private set; }
    }
}
