namespace Ralsalor.Valtelix.Entities.Abstract.Enums
{
    /// <summary>
    /// No member uses 1, and default(PanelModels) is VALTELIX.
    /// </summary>
    public enum PanelModels
    {
        VALTELIX = 0,
        MW305OP = 2
    }
}
