/*
 * Declares one read operation that returns DayOfMonth entities as a list.
 */
using Entities.Concrete;
using System.Collections.Generic;

namespace Business.Abstract
{
    public interface IDayOfMonthService
    {
        List<DayOfMonth> GetList();
    }
}
