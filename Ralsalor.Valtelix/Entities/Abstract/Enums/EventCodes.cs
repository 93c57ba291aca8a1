/*
 * Lists event codes in two ranges: 0–2 and 4–10, then alarms at 20–27. Values 3 and 11–19 have no
 * member. Engellenen is 0 and so is also the default value.
 */
namespace Ralsalor.Valtelix.Entities.Abstract.Enums
{
    public enum EventCodes
    {
        Engellenen = 0,
        NormalGecis = 1,
        AntipassbackIhlal = 2,
        TanimsizKart = 4,
        KullaniciTetikleme = 5,
        KullaniciAcma = 6,
        KullanıcıKapatma = 7,
        ButonTetikleme = 8,

        ProgramliAcma = 9,
        ProgramliKapatma = 10,
        /// <summary>
        /// Alarm members start here at 20, leaving a gap after the value 10.
        /// </summary>
        HirsizAlarm = 20,
        YanginAlarm = 21,
        KapiAcikKalmaAlarmi = 22,
        KapiZorlamaAlarmiOnaysizZorlayarakAcma = 23,
        KapiAcilmaAlarmiHerhangiBirSekilde = 24,
        KapiPanikButonAlarmi = 25,
        KullaniciAlarmiGecistenOnce = 26,
        KullaniciAlarmiGecistenSonra = 27,

    }
}
