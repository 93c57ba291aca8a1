/*
 * Person setting repository contract that builds card memory user requests for a device: one for a
 * single person, a list for several people, and a visitor variant that takes a guest as a Person.
 */
using Core.DataAccess;
using Entities.Concrete;
using Ralsalor.Valtelix.Services.Requests;

namespace DataAccess.Abstract
{
    public interface IValtelix_PersonSettingDal : IRepository<Valtelix_PersonSetting>
    {
        CardMemoryUserInformationNCRequest GetCardMemoryUserInformationNCRequest(Valtelix_DeviceSetting device, Person person);
        List<CardMemoryUserInformationNCRequest> GetCardMemoryUserInformationNCRequestList(Valtelix_DeviceSetting device, List<Person> persons);
        CardMemoryUserInformationNCRequest GetCardMemoryVisitorInformationNCRequest(Valtelix_DeviceSetting device, Person guest);
    }
}
