/*
 * Visitor list row that shows the card id and the visited person's full name as text instead of
 * person ids.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes.Mw305Dtos.Valtelix_Visitors
{
    public class Valtelix_VisitorGetListDetailDto : IDto
    {
        public int Id { get; set; }
        public string IdentityNumber { get; set; }
        public string CardId { get; set; }
        public string VisitorFirstName { get; set; }
        public string VisitorLastName { get; set; }
        public string PhoneNumber { get; set; }
        public string VisitedUserFullName { get; set; }
        public string VisitReason { get; set; }

        /// <summary>
        /// VisitDate renders with slashes and shows hours and minutes only, without seconds, in
        /// both display and edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd/MM/yyyy HH:mm}")]
        public DateTime VisitDate { get; set; }
    }
}
