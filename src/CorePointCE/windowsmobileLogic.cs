/*
 * 縦横チェッカー returns true when the height is at least the width, and false when it is wider.
 */
namespace CorePointCE
{
    public class windowsmobileLogic
    {
        public bool 縦横チェッカー(int SizeHeight, int SizeWidth)
        {
            if (SizeHeight < SizeWidth)
            {
                return false;
            }

            return true;
        }
    }
}
