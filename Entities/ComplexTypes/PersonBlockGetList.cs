/*
 * Block list row; only Name carries a display label.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class PersonBlockGetList
    {
        public int Id { get; set; }

        [Display(Name = "Blok")]
        public string Name { get; set; }
    }
}
