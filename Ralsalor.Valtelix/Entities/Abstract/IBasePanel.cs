namespace Ralsalor.Valtelix.Entities.Abstract
{
    /// <summary>
    /// Tüm Paneller Için Ortak Base Interface
    /// </summary>
    public interface IBasePanel
    {
        /// <summary>
        /// Every implementer must expose both members. PanelNo is a byte, which limits it to 0–255.
        /// </summary>
        public string PanelSerialNo { get; set; }
        public byte PanelNo { get; set; }
    }
}
