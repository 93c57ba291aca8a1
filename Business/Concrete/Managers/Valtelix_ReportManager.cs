/*
 * Builds two reports: people currently inside or outside, taken from the person service, and
 * visitors within a date range, taken from the report data access.
 */
using Business.Abstract;
using Business.ValidationRules.FluentValidation;
using Core.Aspects.Autofac.Transaction;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_Reports;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;
using Entities.Tools;
using FluentValidation;
using System.Linq.Expressions;

namespace Business.Concrete.Managers
{
    public class Valtelix_ReportManager : IValtelix_ReportService
    {
        private readonly IValtelix_ReportDal _reportDal;
        private readonly IPersonService _personService;

        public Valtelix_ReportManager(IValtelix_ReportDal reportDal, IPersonService personService)
        {
            this._reportDal = reportDal;
            this._personService = personService;
        }

        /// <summary>
        /// Filters people on Valtelix_PersonSetting.IsInside: true lists those marked inside, false
        /// those marked outside.
        /// </summary>
        public List<PersonGetListDetailDto> GetListInsideOutsideReport(bool inside)
        {
            return _personService.GetListDetail(_ => _.Valtelix_PersonSetting.IsInside == inside);
        }

        /// <summary>
        /// The date range is forwarded unchanged; the data access layer decides whether its bounds
        /// are inclusive.
        /// </summary>
        public List<Valtelix_VisitorReportDto> GetListVisitorReport(DateTime startDate, DateTime endDate)
        {
            return _reportDal.GetListVisitorReport(startDate, endDate);
        }
    }
}
