/*
 * Groups the update payload for one relay calendar time period with the list of per-relay status
 * updates, so both can be passed as one object.
 */
using Core.Entities.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayStatusSettings;
using System.Collections.Generic;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_RelayCalendarSettings
{
    public class Valtelix_RelayCalendarSettingDto
    {
        public Valtelix_RelayCalendarSettingUpdateDto Valtelix_RelayCalendarSetting { get; set; }
        public List<Valtelix_RelayStatusSettingUpdateDto> Valtelix_RelayStatusSettings { get; set; }
    }
}
