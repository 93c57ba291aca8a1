namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Reader and door sensor states pushed by a panel ("%CMS").
    /// </summary>
    public class DoorAndReaderStatusInformationResponse : BaseResponse
    {
        public bool Reader1 { get; set; }
        public bool Reader2 { get; set; }
        public bool Reader3 { get; set; }
        public bool Reader4 { get; set; }
        public byte MagneticDoorSensor1 { get; set; }
        public byte MagneticDoorSensor2 { get; set; }
        public byte MagneticDoorSensor3 { get; set; }
        public byte MagneticDoorSensor4 { get; set; }
    }
}
