/*
 * Keeps dmUser objects in an untyped ArrayList. LoadUserList fills it by scanning each subfolder
 * of the account folder for a saved password file. GetUserList copies the list into a typed array,
 * and GetUserByLogin searches that copy. DeserialiazeUser is static and does not touch the list;
 * it reads one dmUser through UserSerializer.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using renritia.Cryptography;
using renritia.Parameters;
using renritia.Serialiazer;

namespace renritia.Components.User
{
    public class dmUserList
    {
        /// <summary>
        /// Must hold only dmUser instances, or the typed ToArray in GetUserList throws
        /// InvalidCastException.
        /// </summary>
        ArrayList _userList;
        
        public dmUserList()
        {
            _userList = new ArrayList();
        }

        /// <summary>
        /// Uses a case-sensitive ordinal compare and returns the first match in insertion order, or
        /// null if none matches.
        /// </summary>
        public dmUser GetUserByLogin(String inLogin)
        {
            foreach (dmUser _user in this.GetUserList())
            {
                if (_user.Login == inLogin)
                    return _user;
            }

            return null;
        }

        public dmUser[] GetUserList()
        {
            return (dmUser[])_userList.ToArray(typeof(dmUser));
        }

        /// <summary>
        /// Appends without clearing, so a second call adds every user again. The path follows each
        /// subfolder's own name rather than the stored login.
        /// </summary>
        public void LoadUserList(String inAccountFolder, String inAccountConfigFolder, String inAccountConfigFileName)
        {
            try
            {
                String loadingPath = Directory.GetCurrentDirectory() + "\\" + inAccountFolder + "\\";
                if (Directory.Exists(loadingPath))
                {
                    string[] directories = Directory.GetDirectories(loadingPath);
                    foreach (String inDir in directories)
                    {
                        String fileName = inDir + "\\" + inAccountConfigFolder + "\\" + inAccountConfigFileName
                                                + "." + mParameters.UserSavePassExtension;
                        if (File.Exists(fileName))
                        {
                            // A file that does not split into exactly two parts still adds a user
                            // with null login and password.
                            dmUser _user = new dmUser();
                            _user.LoadPass(fileName);
                            this._userList.Add(_user);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

        public static bool DeserialiazeUser(String inPath, ref dmUser outdmUser)
        {
            // Built outside the try, so an exception from this constructor reaches the caller
            // instead of returning false.
            UserSerializer _Deserialiser = new UserSerializer(inPath);
            try
            {
                dmUser readeduser = _Deserialiser.Read();
                outdmUser = readeduser;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
                // On failure outdmUser keeps the value the caller passed in.
                return false;
            }
            return true;
        }

    }
}
