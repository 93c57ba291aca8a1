/*
 * Returns the full day-of-week list by delegating to the injected data-access object; the alias
 * keeps the entity type apart from System.DayOfWeek.
 */
using Business.Abstract;
using DataAccess.Abstract;
using Entities.Concrete;
using DayOfWeek = Entities.Concrete.DayOfWeek;

namespace Business.Concrete.Managers;

public class DayOfWeekManager : IDayOfWeekService
{
    private readonly IDayOfWeekDal _dayOfWeekDal;
    public DayOfWeekManager(IDayOfWeekDal dayOfWeekDal)
    {
        _dayOfWeekDal = dayOfWeekDal;
    }

    public List<DayOfWeek> GetList()
    {
        return _dayOfWeekDal.GetList();
    }
}
