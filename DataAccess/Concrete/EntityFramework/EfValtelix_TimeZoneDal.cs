/*
 * Lists every time zone with its numeric plan code replaced by a fixed display name.
 */
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Core.DataAccess.EntityFramework;
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System.Linq;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_TimeZoneDal : EfRepository<Valtelix_TimeZone, Mw305Context>, IValtelix_TimeZoneDal
    {
        public List<Valtelix_TimeZoneGetListDetailDto> GetListDetail()
        {
            // Plan codes 1 to 8 and their display names; the names used below come from this list
            // alone, e.g. code 2 maps to Haftalık Plan.
            List<NameModels> modelList = new List<NameModels>()
            {
                new NameModels()
                {Id = 1, Name = "Tam Zamanlı Plan"},
                new NameModels()
                {Id = 2, Name = "Haftalık Plan"},
                new NameModels()
                {Id = 3, Name = "Aylık Plan"},
                new NameModels()
                {Id = 4, Name = "İki Tarih Arası Plan"},
                new NameModels()
                {Id = 5, Name = "İki Saat Arası Plan"},
                new NameModels()
                {Id = 6, Name = "Çoklu Saat Plan"},
                new NameModels()
                {Id = 7, Name = "Altılı Saat Plan"},
                new NameModels()
                {Id = 8, Name = "Haftalık Plan ve Günlük Saat Sınırı"},
            };
            using var context = new Mw305Context();
            // All time zones are loaded and then mapped in memory. A Plan outside 1 to 8 finds no
            // entry, and reading Name on the null result throws NullReferenceException.
            return context.Valtelix_TimeZones.AsEnumerable().Select(
                timeZone => new Valtelix_TimeZoneGetListDetailDto()
                {
                    Id = timeZone.Id,
                    No = timeZone.No,
                    Name = timeZone.Name,
                    Plan = modelList.FirstOrDefault(x => x.Id == timeZone.Plan).Name,
                }).ToList();
        }
    }
}
