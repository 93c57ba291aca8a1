/*
 * Request to create a person from a first and last name, an identity, an access group id and a
 * user number.
 */
namespace Entities.ComplexTypes.Persons
{
    public class CreateNewPersonWithCardCredentialRequestDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Identity { get; set; }
        public int AccessGroupId { get; set; }
        public int UserNo { get; set; }
    }
}
