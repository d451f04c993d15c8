/*
 * Supplies one shared Xor and one shared MD5 instance. Each instance is created on first access to
 * its property and returned on every later access.
 */
using renritia.Cryptography.Algorithms;

namespace renritia.Cryptography
{
    public static class Cryptograph
    {
        static Xor _xor;
        static MD5 _md5;
        public static Xor Xor
        {
            get
            {
                if (_xor == null)
                {
                    _xor = new Xor();
                }
                return _xor;
            }
        }

        public static MD5 MD5
        {
            get 
            {
                if (_md5 == null)
                {
                    _md5 = new MD5();
                }
                return _md5; 
            }
        }
    }
}
