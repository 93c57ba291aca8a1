/*
 * Turkish user-facing texts for duplicate checks, required-field prompts, add, update and delete
 * results, and device connection status. They are static readonly strings, so callers read them as
 * Messages.Name without creating an instance.
 */
using Core.Entities.Abstract;

namespace Entities.Tools
{
    public class Messages : IMessageEntity
    {
        /// <summary>
        /// The constructor is empty because the class has no instance state. Every text is static.
        /// </summary>
        public Messages()
        {
            
        }
        /// <summary>
        /// These are static readonly rather than const, so other assemblies read the values at run
        /// time and do not compile copies of them into their own code.
        /// </summary>
        public static readonly string PlateAlreadyExists = "Plaka zaten mevcut";
        /// <summary>
        /// A single text covers two cases: a tag that already exists and a tag in the wrong format.
        /// </summary>
        public static readonly string TagAlreadyExists= "Etiket zaten mevcut veya hatalı formatta";
        public static readonly string AlreadyExists= "Bu isim zaten mevcut";
        public static readonly string ChooseADate= "Tarih seçiniz";
        public static readonly string IdentityNumberAlreadyExists = "Kimlik zaten mevcut";
        public static readonly string SystemDataCannotBeDeleted = "Sistem verileri silinemez";
        public static readonly string PleaseChoose = "Seçim yapınız";
        public static readonly string NoRecordsFound = "Kayıt bulunamadı";
        public static readonly string OperationAddedSuccess= "Ekleme işlemi başarılı";
        public static readonly string OperationDeletedSuccess= "Silme işlemi başarılı";
        public static readonly string OperationUpdatedSuccess= "Güncelleme işlemi başarılı";
        public static readonly string OperationAddedError= "Ekleme işlemi başarısız";
        public static readonly string OperationDeletedError= "Silme işlemi başarısız";
        public static readonly string OperationUpdatedError= "Güncelleme işlemi başarısız";
        /// <summary>
        /// The two caption texts are short headings that end in an exclamation mark, one for
        /// success and one for failure.
        /// </summary>
        public static readonly string OperationSuccessCaption= "İşlem başarılı!";
        public static readonly string OperationErrorCaption= "İşlem başarısız!";
        public static readonly string NotNull= "Boş geçilemez";
        /// <summary>
        /// These four texts cover the connection states: establishing, established, failed and
        /// disconnected.
        /// </summary>
        public static readonly string ConnectionEstablishing= "Bağlantı Kuruluyor!";
        public static readonly string ConnectionSuccess="Bağlantı Kuruldu!";
        public static readonly string ConnectionFailed="Bağlantı Kurulamadı!";
        public static readonly string Disconnected = "Bağlantı Kesildi!";
    }
}
