/*
 * Carries one lift group as its number plus 64 separate floor flags, with the panel address
 * inherited from BaseRequest. Each flag is an independent bool, so any floor left unset is false.
 */
namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One lift group for "%LG": the group number and one flag per floor.
    /// </summary>
    public class SendLiftGroupsRequest : BaseRequest
    {
        /// <summary>
        /// This is an int, while GetLiftGroupsRequest takes the group number as four-digit padded
        /// text: group 12 is 12 here but "0012" there.
        /// </summary>
        public int LiftGroupNo { get; set; }
        /// <summary>
        /// Floors 1 to 8 form the first block of eight. GetLiftGroupsResponse has the same
        /// Floor1Active to Floor64Active members, so floor N here lines up with FloorNActive there.
        /// </summary>
        public bool Floor1Active { get; set; }
        public bool Floor2Active { get; set; }
        public bool Floor3Active { get; set; }
        public bool Floor4Active { get; set; }
        public bool Floor5Active { get; set; }
        public bool Floor6Active { get; set; }
        public bool Floor7Active { get; set; }
        public bool Floor8Active { get; set; }
        /// <summary>
        /// Floors 9 to 16 form the second block, covered by Floor_9_16 in GetLiftGroupsResponse.
        /// </summary>
        public bool Floor9Active { get; set; }
        public bool Floor10Active { get; set; }
        public bool Floor11Active { get; set; }
        public bool Floor12Active { get; set; }
        public bool Floor13Active { get; set; }
        public bool Floor14Active { get; set; }
        public bool Floor15Active { get; set; }
        public bool Floor16Active { get; set; }
        /// <summary>
        /// Floors 17 to 24, covered by Floor_17_24.
        /// </summary>
        public bool Floor17Active { get; set; }
        public bool Floor18Active { get; set; }
        public bool Floor19Active { get; set; }
        public bool Floor20Active { get; set; }
        public bool Floor21Active { get; set; }
        public bool Floor22Active { get; set; }
        public bool Floor23Active { get; set; }
        public bool Floor24Active { get; set; }
        /// <summary>
        /// Floors 25 to 32, covered by Floor_25_32.
        /// </summary>
        public bool Floor25Active { get; set; }
        public bool Floor26Active { get; set; }
        public bool Floor27Active { get; set; }
        public bool Floor28Active { get; set; }
        public bool Floor29Active { get; set; }
        public bool Floor30Active { get; set; }
        public bool Floor31Active { get; set; }
        public bool Floor32Active { get; set; }
        /// <summary>
        /// Floors 33 to 40, covered by Floor_33_40.
        /// </summary>
        public bool Floor33Active { get; set; }
        public bool Floor34Active { get; set; }
        public bool Floor35Active { get; set; }
        public bool Floor36Active { get; set; }
        public bool Floor37Active { get; set; }
        public bool Floor38Active { get; set; }
        public bool Floor39Active { get; set; }
        public bool Floor40Active { get; set; }
        /// <summary>
        /// Floors 41 to 48, covered by Floor_41_48.
        /// </summary>
        public bool Floor41Active { get; set; }
        public bool Floor42Active { get; set; }
        public bool Floor43Active { get; set; }
        public bool Floor44Active { get; set; }
        public bool Floor45Active { get; set; }
        public bool Floor46Active { get; set; }
        public bool Floor47Active { get; set; }
        public bool Floor48Active { get; set; }
        /// <summary>
        /// Floors 49 to 56, covered by Floor_49_56.
        /// </summary>
        public bool Floor49Active { get; set; }
        public bool Floor50Active { get; set; }
        public bool Floor51Active { get; set; }
        public bool Floor52Active { get; set; }
        public bool Floor53Active { get; set; }
        public bool Floor54Active { get; set; }
        public bool Floor55Active { get; set; }
        public bool Floor56Active { get; set; }
        /// <summary>
        /// Floors 57 to 64 form the last block. Eight blocks of eight give the 64 flags, so there
        /// is no floor 65 member.
        /// </summary>
        public bool Floor57Active { get; set; }
        public bool Floor58Active { get; set; }
        public bool Floor59Active { get; set; }
        public bool Floor60Active { get; set; }
        public bool Floor61Active { get; set; }
        public bool Floor62Active { get; set; }
        public bool Floor63Active { get; set; }
        public bool Floor64Active { get; set; }
    }
}
