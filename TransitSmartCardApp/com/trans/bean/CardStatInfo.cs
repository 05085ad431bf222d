/*
 * Carries one card's balance, error text, number, validity date, inner number and type. The
 * constructor only copies its six arguments into public fields, which stay writable afterwards.
 */
using SolbeNor;

namespace TransitSmartCardApp.com.trans.bean
{
    public class CardStatInfo
    {
        public int balance;

        public string errstrings;
        public string cardno;

        public string cardvaldate;

        public string cardinnerno;

        public Cardtype cardtype;

        public CardStatInfo(int balance, string errstrings, string cardno,
            string cardvaldate, string cardinnerno,Cardtype cardtype)
        {
            this.balance = balance;
            this.errstrings = errstrings;
            this.cardno = cardno;
            this.cardvaldate = cardvaldate;
            this.cardinnerno = cardinnerno;
            this.cardtype = cardtype;
        }
    }
}
