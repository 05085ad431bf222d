/*
 * Writable holder for one card's number, validity date, inner number, amounts and raw bytes; amt
 * and balance start at zero, cardtype at a new Cardtype.
 */
using SolbeNor;

namespace TransitSmartCardApp.com.trans.bean
{
    public class CardInfoYiChu
    {
        public string moneyout_originaltransbno;

        public string moneyout_orignalacceptdate;
        public byte[] cardinfo ;
        public int amt = 0;
        public int balance = 0;
        public string cardno;
        public string cardvaldate;

        public string cardinnerno;

        public Cardtype cardtype = new Cardtype();
    }
}
