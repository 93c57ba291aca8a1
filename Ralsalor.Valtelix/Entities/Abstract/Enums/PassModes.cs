/*
 * Two pass modes. SadeceKart is 0, which also makes it the default, and KartveSifre is 1.
 */
namespace Ralsalor.Valtelix.Entities.Abstract.Enums
{
    public enum PassModes
    {
        SadeceKart = 0,
        KartveSifre = 1
    }
}
