/*
 * Holds the signed-in user's id, type id, name, type name and image URL as static properties.
 * Because they are static, the whole process shares one set of these values.
 */
using System.ComponentModel.DataAnnotations;

namespace Entities.ComplexTypes
{
    public class LoginViewModel
    {
        public static int ApplicationUserID { get; set; }
        public static int ApplicationUserTypeID { get; set; }
        public static string UserName { get; set; }
        public static string ApplicationUserTypeName { get; set; }
        public static string ImageUrl { get; set; }
    }
}
