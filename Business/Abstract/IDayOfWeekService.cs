using Entities.Concrete;
using System.Collections.Generic;
using DayOfWeek = Entities.Concrete.DayOfWeek;

namespace Business.Abstract
{
    /// <summary>
    /// DayOfWeek here is the Entities.Concrete type: the alias wins over the System type that
    /// implicit usings import.
    /// </summary>
    public interface IDayOfWeekService
    {
        List<DayOfWeek> GetList();
    }
}
