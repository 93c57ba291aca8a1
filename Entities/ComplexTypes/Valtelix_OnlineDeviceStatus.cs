/*
 * Live status of one device with up to four reader slots. Each slot has an enabled flag, a name, a
 * connection flag and a magnetic door sensor byte. The class also holds a device active flag and
 * two zone capacity strings. Every property is backed by a private field, and its setter stores
 * the value and then raises PropertyChanged, so a bound listener sees each change. The setters do
 * not compare old and new values, so assigning the same value still raises the event.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class Valtelix_OnlineDeviceStatus : INotifyPropertyChanged
    {
        private int deviceID;
        private string deviceName;
        private bool reader1;
        private string readerName1;
        private bool connectionStatus1;
        /// <summary>
        /// Sensor state kept as a raw byte for each reader; this class gives the value no meaning
        /// of its own.
        /// </summary>
        private byte magneticDoorSensor1;

        private bool reader2;
        private string readerName2;
        private bool connectionStatus2;
        private byte magneticDoorSensor2;

        private bool reader3;
        private string readerName3;
        private bool connectionStatus3;
        private byte magneticDoorSensor3;

        private bool reader4;
        private string readerName4;
        private bool connectionStatus4;
        private byte magneticDoorSensor4;
        private bool isDeviceActive;


        /// <summary>
        /// Raised after each setter stores its value, with the property's name in the event args.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName makes the compiler pass the calling property's name, so each setter
        /// calls this with no argument and the event reports the right property. The
        /// null-conditional invoke skips raising the event when nothing is subscribed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public int DeviceID { get => deviceID; set { deviceID = value; NotifyPropertyChanged(); } }
        public string DeviceName { get => deviceName; set { deviceName = value; NotifyPropertyChanged(); } }

        public bool Reader1 { get => reader1; set { reader1 = value; NotifyPropertyChanged(); } }
        [Display(Name = "Okuyucu 1")]
        public string ReaderName1 { get => readerName1; set { readerName1 = value; NotifyPropertyChanged(); } }
        public bool ConnectionStatus1 { get => connectionStatus1; set { connectionStatus1 = value; NotifyPropertyChanged(); } }
        public byte MagneticDoorSensor1 { get => magneticDoorSensor1; set { magneticDoorSensor1 = value; NotifyPropertyChanged(); } }

        public bool Reader2 { get => reader2; set { reader2 = value; NotifyPropertyChanged(); } }
        [Display(Name = "Okuyucu 2")]
        public string ReaderName2 { get => readerName2; set { readerName2 = value; NotifyPropertyChanged(); } }
        public bool ConnectionStatus2 { get => connectionStatus2; set { connectionStatus2 = value; NotifyPropertyChanged(); } }
        public byte MagneticDoorSensor2 { get => magneticDoorSensor2; set { magneticDoorSensor2 = value; NotifyPropertyChanged(); } }

        public bool Reader3 { get => reader3; set { reader3 = value; NotifyPropertyChanged(); } }
        [Display(Name = "Okuyucu 3")]
        public string ReaderName3 { get => readerName3; set { readerName3 = value; NotifyPropertyChanged(); } }
        public bool ConnectionStatus3 { get => connectionStatus3; set { connectionStatus3 = value; NotifyPropertyChanged(); } }
        public byte MagneticDoorSensor3 { get => magneticDoorSensor3; set { magneticDoorSensor3 = value; NotifyPropertyChanged(); } }


        public bool Reader4 { get => reader4; set { reader4 = value; NotifyPropertyChanged(); } }
        [Display(Name = "Okuyucu 4")]
        public string ReaderName4 { get => readerName4; set { readerName4 = value; NotifyPropertyChanged(); } }
        public bool ConnectionStatus4 { get => connectionStatus4; set { connectionStatus4 = value; NotifyPropertyChanged(); } }
        public byte MagneticDoorSensor4 { get => magneticDoorSensor4; set { magneticDoorSensor4 = value; NotifyPropertyChanged(); } }



        public bool IsDeviceActive { get => isDeviceActive; set { isDeviceActive = value; NotifyPropertyChanged(); } }



        //Lokal bölgeler
        private string zone1Capacity = "";
        /// <summary>
        /// Zone capacities start as empty strings rather than null. The newline in each display
        /// name splits the label onto two lines wherever the label text is shown as is.
        /// </summary>
        [Display(Name = "Lokal Bölge 1\nDolu - Boş")]
        public string Zone1Capacity { get => zone1Capacity; set { zone1Capacity = value; NotifyPropertyChanged(); } }

        private string zone2Capacity = "";
        [Display(Name = "Lokal Bölge 2\nDolu - Boş")]
        public string Zone2Capacity { get => zone2Capacity; set { zone2Capacity = value; NotifyPropertyChanged(); } }






    }
}
