using Core.Entities.Abstract;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;


namespace Entities.Concrete
{
    /// <summary>
    /// LED display with its own network settings. Readers link to it through Valtelix_ReaderLedPanel
    /// rows, so one panel can serve several readers.
    /// </summary>
    public class LedPanel : IBaseEntity, IEntity
    {
        /// <summary>
        /// The link set starts empty, not null, so links can be added before the panel is saved.
        /// </summary>
        public LedPanel()
        {
            Valtelix_ReaderLedPanels = new HashSet<Valtelix_ReaderLedPanel>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public string Gateway { get; set; }
        public string SubnetMask { get; set; }
        public string MacAddress { get; set; }
        public string FixedWriting { get; set; }
        public int FontSize { get; set; }
        public int HorizontalAlignment { get; set; }

        public virtual ICollection<Valtelix_ReaderLedPanel> Valtelix_ReaderLedPanels { get; set; }



    }
}
