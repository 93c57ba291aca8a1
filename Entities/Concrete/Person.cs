/*
 * Person record linked through ForeignKey attributes to a required company, type and department
 * and an optional block. It also carries an optional one-to-one Valtelix_PersonSetting and the
 * access events logged for the person.
 */
using Core.Entities.Concrete;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete;


public class Person : CreatedModifiableEntity
{
    public Person()
    {
        // The events collection starts empty, so code can add to it on a new Person without a null
        // check.
        Valtelix_AccessEventDatas = new HashSet<Valtelix_AccessEventData>();
    }
    public int PersonCompanyID { get; set; }
    public int PersonTypeID { get; set; }
    public int PersonDepartmentID { get; set; }
    /// <summary>
    /// Nullable, so a person can exist with no block; the company, type and department IDs are
    /// plain ints and always need a value.
    /// </summary>
    public int? PersonBlockID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string IdentityNumber { get; set; }
    public string Email { get; set; }
    public string ImageUrl { get; set; }
    public string MobilePhoneNumber { get; set; }
    public string ApartmentNumber { get; set; }
    public string AddressDetail { get; set; }
    public DateTime? BirthDate { get; set; }
    public bool IsPassive { get; set; }
    public string TagId { get; set; }
    public string Plate { get; set; }

    [ForeignKey("PersonTypeID")]
    public virtual PersonType PersonType { get; set; }
    [ForeignKey("PersonCompanyID")]
    public virtual PersonCompany PersonCompany { get; set; }
    [ForeignKey("PersonDepartmentID")]
    public virtual PersonDepartment PersonDepartment { get; set; }
    [ForeignKey("PersonBlockID")]
    public virtual PersonBlock PersonBlock { get; set; }
    /// <summary>
    /// This property has no ForeignKey attribute because the key sits on
    /// Valtelix_PersonSetting.PersonID. With a single reference here, a person has at most one
    /// setting row.
    /// </summary>
    public virtual Valtelix_PersonSetting Valtelix_PersonSetting { get; set; }
    public virtual ICollection<Valtelix_AccessEventData> Valtelix_AccessEventDatas { get; set; }
}
