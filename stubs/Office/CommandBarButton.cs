// Stand-in for Office's automation interface CommandBarButton (Office is a COM program that cannot run here).
namespace Office
{
    public partial interface CommandBarButton
    {
    }
}
