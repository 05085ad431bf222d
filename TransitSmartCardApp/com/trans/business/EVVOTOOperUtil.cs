using SolbeNor;

namespace TransitSmartCardApp.com.trans.business
{
    class EVVOTOOperUtil
    {
        private static EVVOTOOper sptr = null;

        /// <summary>
        /// Creates the shared EVVOTOOper on the first call and returns the stored instance on later
        /// calls.
        /// </summary>
        public static EVVOTOOper getInstance()
        {
            if (null == sptr)
            {
                sptr = new EVVOTOOper();
            }
            return sptr;
        }
    }
}
