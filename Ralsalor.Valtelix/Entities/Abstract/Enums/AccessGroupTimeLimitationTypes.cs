/*
 * Numbers the time-limitation kinds an access group can have as consecutive values from 0 to 15.
 * Because SinirlamaYok is 0, it is also default(AccessGroupTimeLimitationTypes) and the value of
 * any unset field of this type.
 */
namespace Ralsalor.Valtelix.Entities.Abstract.Enums
{
    //BAK ((GECİŞ yAPABİLİEMEK İÇİN (USERDA İS2 3 NOLU BİT 1 OLMALI)))))
    public enum AccessGroupTimeLimitationTypes
    {
        /// <summary>
        /// Zero member, so a newly created or unassigned value reads as this one.
        /// </summary>
        SinirlamaYok = 0,
        IkiTarihArasiGecis = 1,
        IkiTarihArasiYasak = 2,
        IkiSaatArasiGecis = 3,
        IkiSaatArasiYasak = 4,
        HaftalikPlan = 5,
        AylikPlan = 6,
        SurekliYasak = 7,
        CokluSaatGecis = 8,
        CokluSaatYasak = 9,
        CokluSaatGecisYemekhane = 10,
        AltiliSaatGecis = 11,
        AltiliSaatYasak = 12,
        HaftalikPlanVeGunlukSaatSiniri = 13,
        IkiliSaatGecisHaftalikPlanHerGunAyri = 14,
        IkiliSaatYasakHaftalikPlanHerGunAyri = 15
    }
}
