/*
 * Reads and writes readers through the data access layer and keeps each reader's LED panel row in
 * step on update. The read methods differ only in which navigation they load: the settings for
 * lists, the LED panel for single reads. Update is the only method that uses the LED panel
 * service.
 */
using Business.Abstract;
using Business.ValidationRules.FluentValidation;
using Core.Aspects.Autofac.Transaction;
using Core.CrossCuttingConcerns.Validation;
using Core.Utilities.Results;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderDtos;
using Entities.Concrete;
using Entities.Tools;
using FluentValidation;
using System.Linq.Expressions;

namespace Business.Concrete.Managers
{
    public class Valtelix_ReaderManager : IValtelix_ReaderService
    {
        private readonly IValtelix_ReaderDal _valtelix_ReaderDal;
        private readonly IValtelix_ReaderLedPanelService _readerLedPanelService;

        public Valtelix_ReaderManager(IValtelix_ReaderDal valtelix_ReaderDal, IValtelix_ReaderLedPanelService readerLedPanelService)
        {
            this._valtelix_ReaderDal = valtelix_ReaderDal;
            this._readerLedPanelService = readerLedPanelService;
        }
        public List<Valtelix_ReaderGetListDto> GetListDetail(Expression<Func<Valtelix_Reader, bool>> filter)
        {
            return _valtelix_ReaderDal.GetListDetail(filter);
        }

        /// <summary>
        /// A null filter is passed on unchanged, and each reader comes back with its
        /// Valtelix_DeviceSetting loaded.
        /// </summary>
        public List<Valtelix_Reader> GetList(Expression<Func<Valtelix_Reader, bool>>? filter = null)
        {
            return this._valtelix_ReaderDal.GetListWithDetails(filter, x => x.Valtelix_DeviceSetting);
        }
        public Valtelix_Reader Get(Expression<Func<Valtelix_Reader, bool>> filter)
        {
            return this._valtelix_ReaderDal.GetWithDetails(filter, x => x.Valtelix_ReaderLedPanel);
        }

        [TransactionScopeAspectAsync]
        public void Update(Valtelix_Reader reader)
        {
            // The stored copy is read with its LED panel so the check below can see whether one
            // existed; a reader with reader.Id must already exist.
            Valtelix_Reader storedReader = _valtelix_ReaderDal.GetWithDetails(x => x.Id == reader.Id, x => x.Valtelix_ReaderLedPanel);

            // Deletes only when the stored reader had a panel and the incoming one has none; a new
            // or kept panel is left to the Update call.
            if (storedReader.Valtelix_ReaderLedPanel != null && reader.Valtelix_ReaderLedPanel == null)
            {
                _readerLedPanelService.Delete(x => x.Id == storedReader.Valtelix_ReaderLedPanel.Id);
            }

            this._valtelix_ReaderDal.Update(reader);
        }

        public void AddRange(List<Valtelix_Reader> readers)
        {
            _valtelix_ReaderDal.AddRange(readers);
        }

        public void UpdateRange(List<Valtelix_Reader> readers)
        {
            _valtelix_ReaderDal.UpdateRange(readers);
        }

    }
}
