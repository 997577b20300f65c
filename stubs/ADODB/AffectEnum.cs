// Stand-in for the ADODB COM library: the rows a batch update affects.
namespace ADODB
{
    public enum AffectEnum { adAffectCurrent = 1, adAffectGroup = 2, adAffectAll = 3, adAffectAllChapters = 4 }
}
