/*
 * Update shape for a relay calendar time period. Id selects the existing setting, and the other
 * fields carry its new values.
 */
using Core.Entities.Abstract;
using System;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarSettings
{
    public class Valtelix_RelayCalendarSettingUpdateDto : IDto
    {
        public int Id { get; set; }
        public int RelayCalendarID { get; set; }
        public int TimePeriod { get; set; }
        public bool TimePeriodActive { get; set; }
        public DateTime StartHour { get; set; }
        public DateTime EndHour { get; set; }
    }
}
