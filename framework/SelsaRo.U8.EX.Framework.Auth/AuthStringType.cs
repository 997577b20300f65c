namespace SelsaRo.U8.EX.Framework.Auth
{
    /// <summary>
    /// Which right a permission condition is made of: the read rights (static, and read after a query)
    /// or the write rights (dynamic, write); EXSQL: the condition in SQL for the rights an operation takes.
    /// </summary>
    public enum AuthStringType
    {
        ausType_Static = 0,
        ausType_Dynamic = 1,
        读afterQuery = 2,
        写 = 3,
        EXSQL = 4
    }
}
