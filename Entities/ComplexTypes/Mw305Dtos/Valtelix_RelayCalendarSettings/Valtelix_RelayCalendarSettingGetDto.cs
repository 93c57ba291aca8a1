/*
 * Read shape for one relay calendar time period: its key, parent calendar id, period number,
 * active flag, and start and end times.
 */
using Core.Entities.Abstract;
using System;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarSettings
{
    public class Valtelix_RelayCalendarSettingGetDto : IDto
    {
        public int Id { get; set; }
        public int RelayCalendarID { get; set; }
        public int TimePeriod { get; set; }
        public bool TimePeriodActive { get; set; }
        public DateTime StartHour { get; set; }
        public DateTime EndHour { get; set; }
    }
}
