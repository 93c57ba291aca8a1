/*
 * Input for recording a visit: the visitor's identity number, name, image URL, phone and reason,
 * the visited person's id, and the visit date. VisitorPersonID is nullable, so it can be left
 * empty when no person id is given.
 */
using Core.Entities.Abstract;
using System;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_Visitors
{
    public class Valtelix_VisitorAddDto : IDto
    {
        public int? VisitorPersonID { get; set; }
        public int VisitedPersonID { get; set; }
        public string IdentityNumber { get; set; }
        public string VisitorFirstName { get; set; }
        public string VisitorLastName { get; set; }
        public string ImageUrl { get; set; }
        public string PhoneNumber { get; set; }
        public string VisitReason { get; set; }
        public DateTime VisitDate { get; set; }
    }
}
