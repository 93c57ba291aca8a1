using System;
using Ralsalor.Valtelix.Entities.Abstract;

namespace Ralsalor.Valtelix.Entities.Concrete
{
    /// <summary>
    /// Implements IBasePanel, so it carries PanelSerialNo and PanelNo instead of BaseEntity's
    /// PanelId.
    /// </summary>
    public class StandAlonePassEventMemory : IBasePanel
    {
        public string PanelSerialNo { get; set; }
        public byte PanelNo { get; set; }
        public byte ReaderNo { get; set; }
        /// <summary>
        /// EventCode is an int, so it can hold the special values up to 65535 that are listed in
        /// its summary.
        /// </summary>
        public byte PassType { get; set; }
        /// <summary>
        /// 55,65535: Okutulan SmartKart Uygun Değil,65534, 65533, 65532, 65531 : Okutulan SmartKart Geçersiz,65530[FFFAH]: Program Duruyor,65529[FFF9H]: Okutulan Kart 2. Opsiyonlu Geçiş İçin Okutulan İlk Kart,65528[FFF8H]: Okutulan Opsiyonlu Kart 2. Geçiş İçin Geçerli,65527[FFF7H]: Okutulan Kart 2. Opsiyonlu Geçiş İçin Okutulan Şifre,65526[FFF6H]: 2. Opsiyonlu Geçiş Tamamlandı,65525[FFF5H]: 2. Opsiyonlu Geçiş İptal Edildi,65524[FFEEH]: Kuyruk Doldu,
        /// </summary>
        public int EventCode { get; set; }
        public int PersonelNo { get; set; }
        public DateTime Time { get; set; }
    }
}
