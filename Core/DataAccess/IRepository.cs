/*
 * Declares the data operations that each DAL interface inherits. EfRepository carries them out
 * with one short-lived context per call.
 */
using Core.Entities.Abstract;
using System.Linq.Expressions;

namespace Core.DataAccess
{
    /// <summary>
    /// Generic data access contract shared by every DAL.
    /// </summary>
    public interface IRepository<T> where T : class, IBaseEntity, new()
    {
        /// <summary>
        /// The filter defaults to null, meaning all rows. Get and the filtered Delete have no such
        /// default.
        /// </summary>
        List<T> GetList(Expression<Func<T, bool>> filter = null);
        T Get(Expression<Func<T, bool>> filter);
        T GetWithDetails(Expression<Func<T, bool>> filter, params Expression<Func<T, object>>[] includes);
        List<T> GetListWithDetails(Expression<Func<T, bool>> filter, params Expression<Func<T, object>>[] includes);
        bool Any(Expression<Func<T, bool>> filter);
        T Add(T entity);
        List<T> AddRange(List<T> entities);
        T Update(T entity);
        List<T> UpdateRange(List<T> entities);
        /// <summary>
        /// Deletes by primary key. The overload below deletes every row that matches a filter.
        /// </summary>
        void Delete(int id);
        void Delete(Expression<Func<T, bool>> filter);
        void DeleteRange(List<T> entities);
        int? Min(Expression<Func<T, int?>> column);
    }
}
