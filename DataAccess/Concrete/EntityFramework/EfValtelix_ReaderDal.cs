/*
 * Repository for Valtelix_Reader that adds a listing in which each reader is joined to its device
 * setting, so the device name is returned with the reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Core.DataAccess.EntityFramework;
using DataAccess.Abstract;
using DataAccess.Concrete.Contexts;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderDtos;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace DataAccess.Concrete.EntityFramework
{
    public class EfValtelix_ReaderDal : EfRepository<Valtelix_Reader, Mw305Context>
        , IValtelix_ReaderDal
    {
        /// <summary>
        /// Runs as one query and materializes it with ToList before the context is disposed.
        /// </summary>
        public List<Valtelix_ReaderGetListDto> GetListDetail(Expression<Func<Valtelix_Reader, bool>> filter)
        {
            using Mw305Context context = new Mw305Context();
            // A null filter selects every reader. The inner join drops readers whose
            // DeviceSettingID matches no device, and the rows come back ordered by reader Id.
            var result = from reader in filter == null ? context.Valtelix_Readers : context.Valtelix_Readers.Where(filter)
                         join device in context.Valtelix_DeviceSettings
                         on reader.DeviceSettingID equals device.Id
                         orderby reader.Id
                         select new Valtelix_ReaderGetListDto
                         {
                             Id = reader.Id,
                             DeviceID = device.Id,
                             DeviceName = device.Name,
                             Name = reader.Name,
                             PassType = reader.PassType,
                             IsActive = reader.IsActive,
                         };
            return result.ToList();
        }
    }
}
