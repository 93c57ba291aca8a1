using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos
{
    /// <summary>
    /// Gives the listed persons one access group and, when SendDevice is set, sends them to the
    /// devices.
    /// </summary>
    public class Valtelix_QuickPersonSettingDto : IDto
    {
        public int AccessGroupID { get; set; }
        public List<int> PersonIDs { get; set; }
        public bool SendDevice { get; set; }
    }
}
