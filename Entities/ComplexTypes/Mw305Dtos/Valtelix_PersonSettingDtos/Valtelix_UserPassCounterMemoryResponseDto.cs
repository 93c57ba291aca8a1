using Core.Entities.Abstract;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos
{
    /// <summary>
    /// The three pass counters a panel holds for one user.
    /// </summary>
    public class Valtelix_UserPassCounterMemoryResponseDto : IDto
    {
        public int FirstPassCounterValue { get; set; }
        public int SecondPassCounterValue { get; set; }
        public int ThirdPassCounterValue { get; set; }
    }
}
