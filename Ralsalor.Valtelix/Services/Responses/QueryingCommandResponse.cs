/*
 * Holds the study-mode reply as flat fields: one status string, then four numbered slots each for
 * exit button, door sensor, pass mode, card and password. Each input state is a single char, not a
 * flag, so it keeps more than two values.
 */
namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Online study mode state, as "%FA" returns it: inputs and four pending cards.
    /// </summary>
    public class QueryingCommandResponse : BaseResponse
    {
        public string OnlineModeNewPendingCardStatus { get; set; }
        public char ExitButton1 { get; set; }
        public char ExitButton2 { get; set; }
        public char ExitButton3 { get; set; }
        public char ExitButton4 { get; set; }
        public char MagneticDoorSensor1 { get; set; }
        public char MagneticDoorSensor2 { get; set; }
        public char MagneticDoorSensor3 { get; set; }
        public char MagneticDoorSensor4 { get; set; }
        public byte PassMode1 { get; set; }
        public byte PassMode2 { get; set; }
        public byte PassMode3 { get; set; }
        public byte PassMode4 { get; set; }
        /// <summary>
        /// Card numbers are longs, so IDs past the int range fit.
        /// </summary>
        public long CardID1 { get; set; }
        public long CardID2 { get; set; }
        public long CardID3 { get; set; }
        public long CardID4 { get; set; }
        /// <summary>
        /// Passwords are strings, so leading zeros survive; each stays null until set.
        /// </summary>
        public string Password1 { get; set; }
        public string Password2 { get; set; }
        public string Password3 { get; set; }
        public string Password4 { get; set; }
    }
}
