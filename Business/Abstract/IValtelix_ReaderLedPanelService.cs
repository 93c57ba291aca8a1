/*
 * Declares checks, lookups and deletion for reader LED panels, each driven by an expression
 * filter.
 */
using Entities.Concrete;
using System;
using System.Linq.Expressions;

namespace Business.Abstract
{
    public interface IValtelix_ReaderLedPanelService
    {
        bool Any(Expression<Func<Valtelix_ReaderLedPanel, bool>> filter);

        Valtelix_ReaderLedPanel Get(Expression<Func<Valtelix_ReaderLedPanel, bool>> filter);
        /// <summary>
        /// Deletion takes a filter rather than an id and returns nothing.
        /// </summary>
        void Delete(Expression<Func<Valtelix_ReaderLedPanel, bool>> filter);
    }
}
