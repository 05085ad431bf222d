/*
 * Holds the same card fields as CardStatInfo plus an isInternalCard flag, and has no constructor.
 */
using SolbeNor;

namespace TransitSmartCardApp.com.trans.bean
{
    public class CardStatReadingInfo
    {
        public int balance;

        public string errstrings;
        public string cardno;

        public string cardvaldate;

        public Cardtype cardtype;

        public string cardinnerno;

        public bool isInternalCard;
    }
}
