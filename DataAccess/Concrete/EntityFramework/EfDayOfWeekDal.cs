/*
 * Binds the DayOfWeek entity to Mw305Context through the generic repository; the full name keeps
 * it apart from System.DayOfWeek, which the System import also brings in.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using System;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfDayOfWeekDal : EfRepository<Entities.Concrete.DayOfWeek,Mw305Context>,IDayOfWeekDal
    {
    }
}
