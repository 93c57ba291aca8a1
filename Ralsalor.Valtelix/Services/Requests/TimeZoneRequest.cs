/*
 * Carries every field that any time zone layout might need in one flat object, with the panel
 * address from BaseRequest. For a given request only the members chosen by
 * AccessGroupTimeLimitationTypeID matter. The rest can stay at their defaults: DateTime.MinValue,
 * TimeSpan.Zero, false, or null for the string.
 */
namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// One time zone for "%NG". AccessGroupTimeLimitationTypeID decides which of the other members
    /// go into the 60-character body.
    /// </summary>
    public class TimeZoneRequest : BaseRequest
    {
        public byte TimeZoneNo { get; set; }
        /// <summary>
        /// This is a byte from 0 to 255 that acts as a selector. Changing it changes which members
        /// below are used, not their values.
        /// </summary>
        public byte AccessGroupTimeLimitationTypeID { get; set; }
        public byte PanelModel { get; set; }
        /// <summary>
        /// StartDate and EndDate are DateTime, while every hour member below is a TimeSpan; for
        /// example, 08:30 is set as new TimeSpan(8, 30, 0).
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan StartHour { get; set; }
        public TimeSpan EndHour { get; set; }
        /// <summary>
        /// These are three start hours with no matching end hours, unlike the numbered StartTime
        /// and EndTime members below.
        /// </summary>
        public TimeSpan FirstStartHour { get; set; }
        public TimeSpan SecondStartHour { get; set; }
        public TimeSpan ThirdStartHour { get; set; }
        /// <summary>
        /// There are six numbered periods: StartTime1 to StartTime6 are declared first, then
        /// EndTime1 to EndTime6, so period N pairs StartTimeN with EndTimeN.
        /// </summary>
        public TimeSpan StartTime1 { get; set; }
        public TimeSpan StartTime2 { get; set; }
        public TimeSpan StartTime3 { get; set; }
        public TimeSpan StartTime4 { get; set; }
        public TimeSpan StartTime5 { get; set; }
        public TimeSpan StartTime6 { get; set; }
        public TimeSpan EndTime1 { get; set; }
        public TimeSpan EndTime2 { get; set; }
        public TimeSpan EndTime3 { get; set; }
        public TimeSpan EndTime4 { get; set; }
        public TimeSpan EndTime5 { get; set; }
        public TimeSpan EndTime6 { get; set; }
        /// <summary>
        /// These seven weekday flags are separate from the per-day start and end times that follow.
        /// </summary>
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public bool Sunday { get; set; }
        /// <summary>
        /// Each weekday from Monday to Sunday has one start and end pair, making fourteen TimeSpan
        /// members in all.
        /// </summary>
        public TimeSpan MondayStartTime { get; set; }
        public TimeSpan MondayEndTime { get; set; }
        public TimeSpan TuesdayStartTime { get; set; }
        public TimeSpan TuesdayEndTime { get; set; }
        public TimeSpan WednesdayStartTime { get; set; }
        public TimeSpan WednesdayEndTime { get; set; }
        public TimeSpan ThursdayStartTime { get; set; }
        public TimeSpan ThursdayEndTime { get; set; }
        public TimeSpan FridayStartTime { get; set; }
        public TimeSpan FridayEndTime { get; set; }
        public TimeSpan SaturdayStartTime { get; set; }
        public TimeSpan SaturdayEndTime { get; set; }
        public TimeSpan SundayStartTime { get; set; }
        public TimeSpan SundayEndTime { get; set; }
        /// <summary>
        /// Day1 to Day31 are thirty-one independent flags, and each is false unless set.
        /// </summary>
        public bool Day1 { get; set; }
        public bool Day2 { get; set; }
        public bool Day3 { get; set; }
        public bool Day4 { get; set; }
        public bool Day5 { get; set; }
        public bool Day6 { get; set; }
        public bool Day7 { get; set; }
        public bool Day8 { get; set; }
        public bool Day9 { get; set; }
        public bool Day10 { get; set; }
        public bool Day11 { get; set; }
        public bool Day12 { get; set; }
        public bool Day13 { get; set; }
        public bool Day14 { get; set; }
        public bool Day15 { get; set; }
        public bool Day16 { get; set; }
        public bool Day17 { get; set; }
        public bool Day18 { get; set; }
        public bool Day19 { get; set; }
        public bool Day20 { get; set; }
        public bool Day21 { get; set; }
        public bool Day22 { get; set; }
        public bool Day23 { get; set; }
        public bool Day24 { get; set; }
        public bool Day25 { get; set; }
        public bool Day26 { get; set; }
        public bool Day27 { get; set; }
        public bool Day28 { get; set; }
        public bool Day29 { get; set; }
        public bool Day30 { get; set; }
        public bool Day31 { get; set; }
        /// <summary>
        /// This is text rather than a bool despite its flag-like name, and a null value is not
        /// replaced here.
        /// </summary>
        public string NoAdditionalTwoHoursControl { get; set; }
        /// <summary>
        /// This is an int count that is 0 by default.
        /// </summary>
        public int AdditionalHour { get; set; }
    }
}
