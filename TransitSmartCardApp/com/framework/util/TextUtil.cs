/*
 * A string counts as empty only when it is null or has zero length; text of spaces alone is not
 * empty.
 */
using System;

namespace TransitSmartCardApp.com.framework.util
{
    class TextUtil
    {

        public static bool isEmpty(String text)
        {
            if (text == null) {
                return true;
            }
            if (text.Equals(""))
            {
                return true;
            }

            return false;
        }
    }
}
