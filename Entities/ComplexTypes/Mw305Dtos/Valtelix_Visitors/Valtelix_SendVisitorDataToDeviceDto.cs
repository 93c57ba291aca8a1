/*
 * Pairs a full visitor Person entity with the id of the person being visited.
 */
using Core.Entities.Abstract;
using Entities.Concrete;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_Visitors
{
    public class Valtelix_SendVisitorDataToDeviceDto : IDto
    {
        public Person VisitorPerson { get; set; }

        public int VisitedPersonID { get; set; }
    }
}
