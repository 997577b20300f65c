namespace SelsaRo.U8.IM.Framework.DataModle {
}
