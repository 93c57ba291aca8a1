/*
 * Holds one access group read back from a panel, with the answering panel, status and messages
 * from BaseResponse. It covers eight readers where AccessGroupRequest covers four. It also adds a
 * validity time and per-reader lift groups that the request has no member for.
 */
namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One access group as "%TS" returns it, for eight readers.
    /// </summary>
    public class GetAccessGroupResponse : BaseResponse
    {
        /// <summary>
        /// This is text, like AccessGroupRequest.AccessGroupNo, so it must be parsed before it can
        /// be compared with an int group number.
        /// </summary>
        public string AccessGroupNo { get; set; }
        public int TimeZoneForReader1 { get; set; }
        public int TimeZoneForReader2 { get; set; }
        public int TimeZoneForReader3 { get; set; }
        public int TimeZoneForReader4 { get; set; }
        /// <summary>
        /// Readers 5 to 8 have no counterpart in AccessGroupRequest, so writing this group back
        /// through that request cannot carry these four slots.
        /// </summary>
        public int TimeZoneForReader5 { get; set; }
        public int TimeZoneForReader6 { get; set; }
        public int TimeZoneForReader7 { get; set; }
        public int TimeZoneForReader8 { get; set; }
        public int AccessCount { get; set; }
        public int GlobalZoneNoForAccessCount { get; set; }
        public int AccessCountValidityTime { get; set; }
        public int MaxNumberOfPeopleInsideForTheAccessGroup { get; set; }
        public int GlobalZoneNoForMaxPersonVehicleCount { get; set; }
        public bool AccessibilityForReader1 { get; set; }
        public bool AccessibilityForReader2 { get; set; }
        public bool AccessibilityForReader3 { get; set; }
        public bool AccessibilityForReader4 { get; set; }
        public bool AccessibilityForReader5 { get; set; }
        public bool AccessibilityForReader6 { get; set; }
        public bool AccessibilityForReader7 { get; set; }
        public bool AccessibilityForReader8 { get; set; }
        public bool RepetitiveAccessBlocking { get; set; }
        public bool LocalCapacityControl { get; set; }
        public bool MaxPersonCountDeleteNight { get; set; }
        public bool Antipassback { get; set; }
        /// <summary>
        /// These are eight lift access group numbers, one per reader slot; each is an int that is 0
        /// when unset.
        /// </summary>
        public int Reader1LiftAccessGroup { get; set; }
        public int Reader2LiftAccessGroup { get; set; }
        public int Reader3LiftAccessGroup { get; set; }
        public int Reader4LiftAccessGroup { get; set; }
        public int Reader5LiftAccessGroup { get; set; }
        public int Reader6LiftAccessGroup { get; set; }
        public int Reader7LiftAccessGroup { get; set; }
        public int Reader8LiftAccessGroup { get; set; }
    }
}
