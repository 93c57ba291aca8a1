namespace Ralsalor.Valtelix.Entities.Concrete
{
    /// <summary>
    /// Tüm Entityler için bo base entity tanımlanır.
    /// </summary>
    public class BaseEntity
    {
        /// <summary>
        /// Tanımlanan Entityler için ortak sınıf.
        /// </summary>
        public byte PanelId { get; set; }
    }
}
