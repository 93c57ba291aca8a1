namespace Entities.Abstract.Enum
{
    /// <summary>
    /// Which side of the readers the inside/outside report lists.
    /// </summary>
    public enum Valtelix_ReportTypes
    {
        Inside,
        Outside
    }
}
