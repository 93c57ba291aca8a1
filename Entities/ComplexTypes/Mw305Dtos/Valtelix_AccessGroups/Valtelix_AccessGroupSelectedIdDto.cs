using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroups
{
    /// <summary>
    /// Access group and device selection: one of each, or lists of each.
    /// </summary>
    public class Valtelix_AccessGroupSelectedIdDto : IDto
    {
        public int SelectedAccessGroupId { get; set; }
        public int SelectedDeviceId { get; set; }
        public List<int> SelectedAccessGroupIdList { get; set; }
        public List<int> SelectedDeviceIdList { get; set; }
    }
}
