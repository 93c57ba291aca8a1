/*
 * Time zone list row with key, number, name and a Plan text; only Plan carries a display label.
 */
using Core.Entities.Abstract;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class Valtelix_TimeZoneGetListDetailDto : IDto
    {
        public int Id { get; set; }
        public int No { get; set; }

        public string Name { get; set; }

        [Display(Name = "Plan")]
        public string Plan { get; set; }
    }
}
