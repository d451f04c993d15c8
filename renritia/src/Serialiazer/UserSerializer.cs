/*
 * Internal front for user storage that forwards Write and Read to a BinaryUserSerializer for the
 * given path; the file extension is copied once from mParameters.
 */
using renritia.Parameters;
using renritia.Controllers;
using renritia.Components.Threading;
using renritia.Components.User;
using renritia.Interfaces;

namespace renritia.Serialiazer
{
    class UserSerializer
    {
        /// <summary>
        /// Read from mParameters during type initialization, not on every access.
        /// </summary>
        static string _UserFileExtension = mParameters.UserSerialiazerExtension;

        IUserSerializable mImpl;
        
        public UserSerializer(string inPath)
        {
            mImpl = new BinaryUserSerializer(inPath);
        }

        public static string UserFileExtension { get { return _UserFileExtension; } }

        #region IUserSerializable Members

        public void Write(dmUser indmUser)
        {
            mImpl.Write(indmUser);
        }

        public dmUser Read()
        {
            return mImpl.Read();
        }

        #endregion
    }
}
