#pragma warning disable 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
}

#pragma warning restore 1591
