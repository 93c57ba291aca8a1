/*
 * Add payload for one numbered time period of a relay calendar. It has an active flag, and its
 * start and end are held as DateTime values.
 */
using Core.Entities.Abstract;
using System;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarSettings
{
    public class Valtelix_RelayCalendarSettingAddDto : IDto
    {
        public int Id { get; set; }
        public int RelayCalendarID { get; set; }
        public int TimePeriod { get; set; }
        public bool TimePeriodActive { get; set; }
        public DateTime StartHour { get; set; }
        public DateTime EndHour { get; set; }
    }
}
