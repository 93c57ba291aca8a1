/*
 * Carries one access group's settings from the caller to the panel service as plain settable
 * properties, with the panel address inherited from BaseRequest. No property checks its value.
 */
namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One access group's rules for the "%TN" command. AccessGroupNo is text, padded to four
    /// digits.
    /// </summary>
    public class AccessGroupRequest : BaseRequest
    {
        /// <summary>
        /// Because this is text, the caller must pad it: group 7 is set as "0007". A null or
        /// unpadded value is not corrected here.
        /// </summary>
        public string AccessGroupNo { get; set; }
        /// <summary>
        /// Only four reader slots exist here, while GetAccessGroupResponse has eight, so a group
        /// read back has four more slots than this request can write.
        /// </summary>
        public int TimeZoneForReader1 { get; set; }
        public int TimeZoneForReader2 { get; set; }
        public int TimeZoneForReader3 { get; set; }
        public int TimeZoneForReader4 { get; set; }
        public int AccessCount { get; set; }
        public int GlobalZoneNoForAccessCount { get; set; }
        public int MaxNumberOfPeopleInsideForTheAccessGroup { get; set; }
        public int GlobalZoneNoForMaxPersonVehicleCount { get; set; }
        public bool AccessibilityForReader1 { get; set; }
        public bool AccessibilityForReader2 { get; set; }
        public bool AccessibilityForReader3 { get; set; }
        public bool AccessibilityForReader4 { get; set; }
        public bool ReadingBlock { get; set; }
        public bool LocalCapacityControl { get; set; }
        public bool MaxPersonCountDeleteNight { get; set; }
        public bool Antipassback { get; set; }
    }
}
