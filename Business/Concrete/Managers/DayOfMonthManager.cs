/*
 * Returns the day-of-month list by passing straight through to the injected data-access object,
 * with no filtering, sorting or other change.
 */
using Business.Abstract;
using DataAccess.Abstract;
using Entities.Concrete;

namespace Business.Concrete.Managers
{
    public class DayOfMonthManager : IDayOfMonthService
    {
        IDayOfMonthDal _dayOfMonthDal;
        public DayOfMonthManager(IDayOfMonthDal dayOfMonthDal)
        {
            _dayOfMonthDal = dayOfMonthDal;
        }

        public List<DayOfMonth> GetList()
        {
            return _dayOfMonthDal.GetList();
        }
    }
}
