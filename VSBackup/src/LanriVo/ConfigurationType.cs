/*
 * Names four configuration kinds, numbered implicitly from zero in the order listed.
 */
namespace LanriVo
{
    public enum ConfigurationType
    {
        IxroTix,
        VALSAFEN,
        BelneTia,
        WISE
    }
}
