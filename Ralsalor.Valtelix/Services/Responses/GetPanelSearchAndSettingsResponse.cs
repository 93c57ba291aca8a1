/*
 * Carries one search result as flat auto-properties: panel-wide settings first, then groups of
 * four whose suffix 1 to 4 names the slot, and local zone groups of two. Nothing here parses or
 * checks values, so an unset string stays null, a number 0 and a flag false.
 */
namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// One panel found by the "%US" search, with the settings its reply carries.
    /// </summary>
    public class GetPanelSearchAndSettingsResponse : BaseResponse
    {
        /// <summary>
        /// Raw byte with no enum, so any value from 0 to 255 is accepted.
        /// </summary>
        public byte PanelWorkingMode { get; set; }
        /// <summary>
        /// Four slots, one per suffix; each is a byte, 0 to 255, with no unit fixed here.
        /// </summary>
        public byte MasterRelayTime1 { get; set; }
        public byte MasterRelayTime2 { get; set; }
        public byte MasterRelayTime3 { get; set; }
        public byte MasterRelayTime4 { get; set; }
        public byte PortSettingRS485 { get; set; }
        /// <summary>
        /// Addresses are plain strings, so no IP format is checked on them.
        /// </summary>
        public string GateWay { get; set; }
        public string LocalIpAddress { get; set; }
        /// <summary>
        /// An int, so it can hold values outside the 0 to 65535 TCP port range; nothing here limits
        /// it.
        /// </summary>
        public int LocalTcpPort { get; set; }
        public string SubnetMask { get; set; }
        public string RemoteIPAddress { get; set; }
        public byte GlobalCapacityControl { get; set; }
        /// <summary>
        /// Local zone groups have two slots, unlike the four-slot reader groups further down.
        /// </summary>
        public byte GlobalAreaNoLocalZone1 { get; set; }
        public byte GlobalAreaNoLocalZone2 { get; set; }
        public byte LocalZoneActive1 { get; set; }
        public byte LocalZoneActive2 { get; set; }
        public bool LocalCapacityClearActive1 { get; set; }
        public bool LocalCapacityClearActive2 { get; set; }
        /// <summary>
        /// Ints, unlike the byte fields around them, so capacities above 255 fit.
        /// </summary>
        public int LocalCapacityValue1 { get; set; }
        public int LocalCapacityValue2 { get; set; }
        public byte PanelModel { get; set; }
        public byte StatusDataUpdateTime { get; set; }
        public bool StatusDataUpdateActive { get; set; }
        public byte StatusDataUpdateType { get; set; }
        public bool ButtonActive { get; set; }
        public byte PanelEntryFunctionSelection { get; set; }
        public byte VehicleDetectorTriggerTime { get; set; }
        public bool LocalAntiPassbackLocalArea1 { get; set; }
        public bool LocalAntiPassbackLocalArea2 { get; set; }
        public bool GlobalAntipassback { get; set; }
        public bool GlobalAccessCountControl { get; set; }
        public bool GlobalMaxInControl { get; set; }
        public byte PanelSameTagBlockTime { get; set; }
        public byte PanelSameTagBlockType { get; set; }
        public byte PanelSameTagBlockMinSecHour { get; set; }
        public bool TemporaryEntryGroupForUsersActive { get; set; }
        public string PanelName { get; set; }
        /// <summary>
        /// From here on each reader setting comes as four properties, suffix 1 to 4.
        /// </summary>
        public bool ReaderActive1 { get; set; }
        public bool ReaderActive2 { get; set; }
        public bool ReaderActive3 { get; set; }
        public bool ReaderActive4 { get; set; }
        /// <summary>
        /// Reader names are strings and stay null until set.
        /// </summary>
        public string ReaderName1 { get; set; }
        public string ReaderName2 { get; set; }
        public string ReaderName3 { get; set; }
        public string ReaderName4 { get; set; }
        public byte ReaderRelayTime1 { get; set; }
        public byte ReaderRelayTime2 { get; set; }
        public byte ReaderRelayTime3 { get; set; }
        public byte ReaderRelayTime4 { get; set; }
        public byte ReaderDoorType1 { get; set; }
        public byte ReaderDoorType2 { get; set; }
        public byte ReaderDoorType3 { get; set; }
        public byte ReaderDoorType4 { get; set; }
        public byte ReaderControlMode1 { get; set; }
        public byte ReaderControlMode2 { get; set; }
        public byte ReaderControlMode3 { get; set; }
        public byte ReaderControlMode4 { get; set; }
        public byte ReaderModel1 { get; set; }
        public byte ReaderModel2 { get; set; }
        public byte ReaderModel3 { get; set; }
        public byte ReaderModel4 { get; set; }
        public byte RelayOptions1 { get; set; }
        public byte RelayOptions2 { get; set; }
        public byte RelayOptions3 { get; set; }
        public byte RelayOptions4 { get; set; }
        /// <summary>
        /// MasterRelayNo slots are bytes, so these relay numbers run from 0 to 255.
        /// </summary>
        public byte MasterRelayNo1 { get; set; }
        public byte MasterRelayNo2 { get; set; }
        public byte MasterRelayNo3 { get; set; }
        public byte MasterRelayNo4 { get; set; }
        public byte ButtonDetectorSelection1 { get; set; }
        public byte ButtonDetectorSelection2 { get; set; }
        public byte ButtonDetectorSelection3 { get; set; }
        public byte ButtonDetectorSelection4 { get; set; }
        /// <summary>
        /// Each reader slot carries its own local area number as a byte.
        /// </summary>
        public byte ReaderLocalAreaNo1 { get; set; }
        public byte ReaderLocalAreaNo2 { get; set; }
        public byte ReaderLocalAreaNo3 { get; set; }
        public byte ReaderLocalAreaNo4 { get; set; }
        /// <summary>
        /// A byte, unlike the bool below, so it can carry more than two states.
        /// </summary>
        public byte FireSenseEntryActive { get; set; }
        public bool BroadcastInCaseOfFire { get; set; }
    }
}
