using UFIDA.U8.UAP.Common;

namespace UFIDA.U8.UAP.IDE.Public
{
    /// <summary>The IDE's services to a designer it hosts; the IDE hands it in.</summary>
    public interface IDEPublic
    {
        /// <summary>The session and project the IDE works in.</summary>
        LoginInfo LoginInfo { get; }

        /// <summary>Shows the selected object's properties again, after one of them changed what the grid shows.</summary>
        void ReferProperty();

        /// <summary>Renames the object open in the designer; false when the IDE refuses the name.</summary>
        bool SetObjectName(string name);
    }
}
