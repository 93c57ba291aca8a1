/*
 * Holds lists of device and person ids as well as a single device id and a single person id.
 */
using Core.Entities.Abstract;
using System.Collections.Generic;

namespace Entities.ComplexTypes
{
    public class PersonDeviceSelect : IDto
    {
        public List<int> DeviceIds { get; set; }
        public List<int> PersonIds { get; set; }
        public int DeviceId { get; set; }
        public int PersonId { get; set; }
    }
}
