/*
 * Base for objects that fill a web TreeView: each subclass implements Build, and every instance
 * gets its own ImageManager for resolving node icon paths.
 */
using Microsoft.Web.UI.WebControls;
using System;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary> 树构造器 </summary>
    [System.Serializable()]
    public abstract class TreeViewBuilder
    {
        public ImageManager imageManager = new ImageManager();

        ///<summary>树节点构造函数</summary>
        public abstract void Build(Microsoft.Web.UI.WebControls.TreeView tv);
    }

}
