/*
 * Holds one customer record as public string fields that stay null until assigned; the last
 * registration date is kept as text.
 */
namespace ALSAFEN
{
    public class ClassClient
    {
        public string Code;              //顧客CODE
        public string Name;              //顧客名称
        public string Kana;              //フリガナ
        public string Site;              //設置名称
        public string PostCode;          //郵便番号
        public string Address;           //住所
        public string Tel;               //Tel
        public string Date;              //最終登録日付
    }
}
