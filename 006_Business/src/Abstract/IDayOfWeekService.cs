using Entities.Concrete;
using System.Collections.Generic;

namespace Business.Abstract
{
    /// <summary>
    /// DayOfWeek here is the Entities.Concrete type, because System is not imported.
    /// </summary>
    public interface IDayOfWeekService
    {
        List<DayOfWeek> GetList();
    }
}
