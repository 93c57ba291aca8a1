namespace Ralsalor.Valtelix.Entities.Abstract.Enums
{
    /// <summary>
    /// There is no zero member, so default(DoorPassTypes) matches no name.
    /// </summary>
    public enum DoorPassTypes
    {
        Giris = 1,
        Cikis = 2
    }
}
