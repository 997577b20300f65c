// Stand-in for the security common library's Windows network API declarations: the server types to list.
namespace selsaro.VariousTech.security.CommonLib
{
    public partial class NetAPI
    {
        public enum SV_101_TYPES : uint
        {
            ALL = 0xFFFFFFFF,
        }
    }
}
