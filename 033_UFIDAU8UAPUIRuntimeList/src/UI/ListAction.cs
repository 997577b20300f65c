/*
 * Portal action used by list screens; it carries a type name, which GetTypeName returns, and an
 * editor input. The delegate passed to the constructor goes to NetAction and is read back through
 * Delegate from the inherited dele field.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.Portal.Framework.Actions;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.Proxy.Actions;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    /// <summary>
    /// 列表UI中使用的Action
    /// </summary>
    public class ListAction : NetAction
    {
        private string _typeName;

        private IEditorInput _editInput;

        public string TypeName
        {
            get
            {
                return _typeName;
            }
            set
            {
                _typeName = value;
            }
        }

        public IActionDelegate Delegate
        {
            get
            {
                return dele;
            }
        }

        public IEditorInput EditInput
        {
            get {
                return _editInput;
            }
            set {
                _editInput = value;
            }
        }

        public ListAction(string id,IActionDelegate dele):
            base(id,dele)
        {

        }

        /// <summary>
        /// Returns null until TypeName is assigned.
        /// </summary>
        public override string GetTypeName()
        {
            return _typeName;
        }
        
    }
}
