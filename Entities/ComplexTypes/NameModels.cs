/*
 * Plain id and name pair for lookup lists.
 */
namespace Entities.ComplexTypes
{
    public class NameModels
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
