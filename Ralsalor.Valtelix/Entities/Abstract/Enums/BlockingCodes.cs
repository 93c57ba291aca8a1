/*
 * Lists blocking codes with values from 50 to 63, skipping 60. default(BlockingCodes) is 0, which
 * matches no named member.
 */
namespace Ralsalor.Valtelix.Entities.Abstract.Enums
{
    public enum BlockingCodes
    {
        HataliSifre = 50,
        SinirliSureliKullanici = 51,
        GecisGrupNoHatasi = 52,
        YetkisizKapi = 53,
        LokalAntipassback = 54,
        LokalInterlock = 55,
        GlobalInterlock = 56,
        ZamanBolgesi = 57,
        GlobalAntipassback = 58,
        GrupGecisSayaci = 59,
        LokalKapasiteSayaci = 61,
        MaxKapasiteKontrol = 62,
        KisiAracSiniri = 63
    }
}
