/*
 * Department list row; Id has no label, and Name is headed as the department.
 */
using Core.Entities.Abstract;
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class PersonDepartmentGetList : IDto
    {
        public int Id { get; set; }

        [Display(Name = "Departman")]
        public string Name { get; set; }
    }
}
