/*
 * Passes reader LED panel queries and deletions straight to the data access layer. Get also loads
 * the related LedPanel navigation, so callers receive it filled in. Delete is what
 * Valtelix_ReaderManager.Update calls when a reader's LED panel has been removed.
 */
using Business.Abstract;
using Core.Aspects.Autofac.Transaction;
using DataAccess.Abstract;
using Entities.Concrete;
using System.Linq.Expressions;

namespace Business.Concrete.Managers
{
    public class Valtelix_ReaderLedPanelManager : IValtelix_ReaderLedPanelService
    {
        private readonly IValtelix_ReaderLedPanelDal _readerLedPanelDal;

        public Valtelix_ReaderLedPanelManager(IValtelix_ReaderLedPanelDal readerLedPanelDal)
        {
            this._readerLedPanelDal = readerLedPanelDal;
        }

        public bool Any(Expression<Func<Valtelix_ReaderLedPanel, bool>> filter)
        {
            return this._readerLedPanelDal.Any(filter);
        }
        /// <summary>
        /// Loads the single matching record with x.LedPanel included, so the returned object
        /// carries its panel.
        /// </summary>
        public Valtelix_ReaderLedPanel Get(Expression<Func<Valtelix_ReaderLedPanel, bool>> filter)
        {
            return this._readerLedPanelDal.GetWithDetails(filter, x => x.LedPanel);
        }
        public void Delete(Expression<Func<Valtelix_ReaderLedPanel, bool>> filter)
        {
            this._readerLedPanelDal.Delete(filter);
        }
    }
}
