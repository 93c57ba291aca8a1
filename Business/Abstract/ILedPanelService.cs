/*
 * Declares LED panel operations: detail listing and single lookup through an expression filter,
 * add, update and delete by entity or id, an asynchronous discovery step, and asynchronous sending
 * of text or settings to a panel chosen by id.
 */
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Business.Abstract
{
    public interface ILedPanelService
    {
        List<LedPanelGetListDetails> GetListDetail(Expression<Func<LedPanel, bool>> filter = null);
        LedPanel Get(Expression<Func<LedPanel, bool>> filter);
        Task FindAsync();

        void Add(LedPanel ledPanel);
        void Update(LedPanel ledPanel);
        void Delete(int id);
        /// <summary>
        /// fontSize and horizontalAlign default to 0 when callers leave them out.
        /// </summary>
        Task SendText(int id, string text, string nextText, int fontSize = 0, int horizontalAlign = 0);
        Task<IResult> SendSettings(int id);
    }
}
