/*
 * Loads device settings together with their local zones, master relays, readers, relay calendars
 * and global-zone link, either as a filtered list or as a single match. Each method opens and
 * disposes its own context, so the returned entities are no longer tracked by any context.
 */
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using Entities.Concrete;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_DeviceSettingDal : EfRepository<Valtelix_DeviceSetting, Mw305Context>, IValtelix_DeviceSettingDal
    {
        /// <summary>
        /// Although marked async, the method awaits nothing, so the task it returns is already
        /// complete. A query exception is stored in that task instead of being thrown at the call.
        /// </summary>
        public async Task<List<Valtelix_DeviceSetting>> GetListWithDetailAsync(Expression<Func<Valtelix_DeviceSetting, bool>> filter = null)
        {
            using (Mw305Context context = new Mw305Context())
            {
                // A null filter returns every device setting.
                IQueryable<Valtelix_DeviceSetting> query = filter == null
                    ? context.Valtelix_DeviceSettings
                    : context.Valtelix_DeviceSettings.Where(filter);
                // Related collections are included here because the context is disposed on return
                // and cannot load them afterwards. Both queries run synchronously: EF Core 3.1's
                // async query path fails under Mono.
                var result = query
                    .Include(x => x.Valtelix_LocalZones)
                    .Include(x => x.Valtelix_MasterRelays)
                    .Include(x => x.Valtelix_Readers)
                    .Include(x => x.Valtelix_RelayCalendars)
                    .Include(x => x.Valtelix_GlobalZoneDeviceSetting)
                    .ToList();
                return result;
            }
        }
        public async Task<Valtelix_DeviceSetting> GetWithDetailAsync(Expression<Func<Valtelix_DeviceSetting, bool>> filter)
{
            using (Mw305Context context = new Mw305Context())
            {
                // FirstOrDefault yields null when no row matches. Unlike the list method, this one
                // has no default for the filter, so a caller must always pass one.
                var result = context.Valtelix_DeviceSettings
                    .Include(x => x.Valtelix_LocalZones)
                    .Include(x => x.Valtelix_MasterRelays)
                    .Include(x => x.Valtelix_Readers)
                    .Include(x => x.Valtelix_RelayCalendars)
                    .Include(x => x.Valtelix_GlobalZoneDeviceSetting)
                    .FirstOrDefault(filter);

                return result;
            }
        }
    }
}
