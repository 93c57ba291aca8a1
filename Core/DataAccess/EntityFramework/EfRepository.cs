/*
 * Implements the generic repository on EF Core. Reads build a query on the entity's set, narrow it
 * with an optional filter expression and widen it with Include paths. Each query runs at once with
 * ToList, FirstOrDefault, Any or Min, so nothing deferred outlives the context. Writes attach the
 * entity or list to a fresh context and commit through one SaveChanges call per method. Entities
 * that are returned are no longer tracked by a live context.
 */
using Core.Entities.Abstract;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Core.DataAccess.EntityFramework
{
    /// <summary>
    /// EF Core repository. Every call opens its own context and disposes it on return, so the
    /// singleton DALs can be used from parallel tasks. Saves go through the parameterless
    /// SaveChanges, where the context stamps the audit fields.
    /// </summary>
    public class EfRepository<TEntity, TContext> : IRepository<TEntity>
        where TEntity : class, IBaseEntity, new()
        where TContext : DbContext, new()
    {
        public List<TEntity> GetList(Expression<Func<TEntity, bool>> filter = null)
        {
            using (var context = new TContext())
            {
                // A null filter returns every row. ToList runs the query before the context is
                // disposed, because a deferred query would fail once it is.
                return filter == null ? context.Set<TEntity>().ToList() : context.Set<TEntity>().Where(filter).ToList();
            }
        }

        public TEntity Get(Expression<Func<TEntity, bool>> filter)
        {
            using (var context = new TContext())
            {
                // Returns null when no row matches. With several matches and no ordering, the
                // database decides which row comes first.
                return context.Set<TEntity>().FirstOrDefault(filter);
            }
        }

        public TEntity GetWithDetails(Expression<Func<TEntity, bool>> filter, params Expression<Func<TEntity, object>>[] includes)
        {
            using (var context = new TContext())
            {
                // Related rows must be loaded here because the context that could fetch them later
                // is disposed on return.
                return Include(context, includes).FirstOrDefault(filter);
            }
        }

        public List<TEntity> GetListWithDetails(Expression<Func<TEntity, bool>> filter, params Expression<Func<TEntity, object>>[] includes)
        {
            using (var context = new TContext())
            {
                var query = Include(context, includes);
                // A null filter is accepted here too and returns all rows with their includes.
                return filter == null ? query.ToList() : query.Where(filter).ToList();
            }
        }

        public bool Any(Expression<Func<TEntity, bool>> filter)
        {
            using (var context = new TContext())
            {
                // A null filter asks whether the table has any row at all.
                return filter == null ? context.Set<TEntity>().Any() : context.Set<TEntity>().Any(filter);
            }
        }

        public TEntity Add(TEntity entity)
        {
            using (var context = new TContext())
            {
                context.Set<TEntity>().Add(entity);
                // After SaveChanges the generated key is written back into the passed entity, so
                // the caller's object comes back with its Id.
                context.SaveChanges();
                return entity;
            }
        }

        public List<TEntity> AddRange(List<TEntity> entities)
        {
            using (var context = new TContext())
            {
                context.Set<TEntity>().AddRange(entities);
                // The whole list is saved in one call, so either every row is inserted or none is.
                context.SaveChanges();
                return entities;
            }
        }

        /// <summary>
        /// Walks the graph: an entity with Id 0 is inserted, any other is updated.
        /// </summary>
        public TEntity Update(TEntity entity)
        {
            using (var context = new TContext())
            {
                // Every property is marked modified, so all columns are written. A property left
                // at its default value overwrites the stored one.
                context.Update(entity);
                context.SaveChanges();
                return entity;
            }
        }

        public List<TEntity> UpdateRange(List<TEntity> entities)
        {
            using (var context = new TContext())
            {
                // Applies Update's rule to each entity in the list and saves them in one call.
                context.UpdateRange(entities);
                context.SaveChanges();
                return entities;
            }
        }

        public void Delete(int id)
        {
            using (var context = new TContext())
            {
                // Find loads the row by key first, because Remove needs a tracked instance.
                var entity = context.Set<TEntity>().Find(id);
                // A missing id returns without error, so deleting the same id twice does no harm.
                if (entity == null)
                    return;
                context.Set<TEntity>().Remove(entity);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes every row that matches the filter.
        /// </summary>
        public void Delete(Expression<Func<TEntity, bool>> filter)
        {
            using (var context = new TContext())
            {
                // Matching rows are loaded into memory and then removed. When nothing matches, the
                // save writes nothing.
                context.Set<TEntity>().RemoveRange(context.Set<TEntity>().Where(filter).ToList());
                context.SaveChanges();
            }
        }

        public void DeleteRange(List<TEntity> entities)
        {
            using (var context = new TContext())
            {
                // RemoveRange attaches the given entities as deleted, so only their keys matter
                // for the delete.
                context.Set<TEntity>().RemoveRange(entities);
                context.SaveChanges();
            }
        }

        public int? Min(Expression<Func<TEntity, int?>> column)
        {
            using (var context = new TContext())
            {
                // Min over a nullable column gives null on an empty table or when every value is
                // null, instead of throwing.
                return context.Set<TEntity>().Min(column);
            }
        }

        private static IQueryable<TEntity> Include(TContext context, Expression<Func<TEntity, object>>[] includes)
        {
            IQueryable<TEntity> query = context.Set<TEntity>();
            // Each path adds its related rows to the same query. With no paths, the plain set is
            // returned.
            foreach (var include in includes)
                query = query.Include(include);
            return query;
        }
    }
}
