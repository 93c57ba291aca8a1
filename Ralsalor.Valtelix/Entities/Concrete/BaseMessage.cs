namespace Ralsalor.Valtelix.Entities.Concrete
{
    /// <summary>
    /// Başarı veya Hata Mesajlarının Gösterileceği Modellerde Verilecek Sınıf.
    /// </summary>
    public class BaseMessage
    {
        /// <summary>
        /// Methodda Hata Oluşursa Değer Atanacak.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Method Başarıyla Gerçekleştirilirse Değer Atanacak.
        /// </summary>
        public string SuccessMessage { get; set; }
    }
}
