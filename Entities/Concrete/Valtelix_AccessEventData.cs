/*
 * Logged reader event. Names, company, block, department and plate are stored as text next to an
 * optional PersonID, so the row keeps those values even when no Person is linked.
 */
using Core.Entities.Abstract;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete;
public class Valtelix_AccessEventData : IBaseEntity, IEntity
{
    public int Id { get; set; }
    /// <summary>
    /// DeviceNo and ReaderNo are bytes, matching the byte No fields on Valtelix_DeviceSetting and
    /// Valtelix_Reader.
    /// </summary>
    public byte DeviceNo { get; set; }
    public string SerialNumber { get; set; }
    public byte ReaderNo { get; set; }
    public string ReaderName { get; set; }
    public bool PassType { get; set; }
    public string EventCodeName { get; set; }
    public byte EventCode { get; set; }
    public DateTime EventTime { get; set; }
    public int UserNo { get; set; }
    public string TagId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string CompanyName { get; set; }
    public string BlockName { get; set; }
    public string DepartmentName { get; set; }
    public string Plate { get; set; }
    /// <summary>
    /// Nullable, so an event can be stored with no Person row.
    /// </summary>
    public int? PersonID { get; set; }

    [ForeignKey("PersonID")]
    public virtual Person Person { get; set; }
}
