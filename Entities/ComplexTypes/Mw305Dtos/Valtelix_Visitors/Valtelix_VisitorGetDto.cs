/*
 * Read shape of a visitor record, with the same fields as the add payload plus its Id.
 * VisitorPersonID may be null, while VisitedPersonID is a plain int and always holds a value.
 */
using Core.Entities.Abstract;
using System;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_Visitors
{
    public class Valtelix_VisitorGetDto : IDto
    {
        public int Id { get; set; }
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
