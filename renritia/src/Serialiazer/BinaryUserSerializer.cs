/*
 * Saves and loads a single dmUser object in one file with BinaryFormatter, using the path given to
 * the constructor. Errors during serialize or deserialize go to dmGlobalEventController.NotifyBugs
 * and are not rethrown; Read then returns null.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Components.User;

namespace renritia.Serialiazer
{
    class BinaryUserSerializer:IUserSerializable
    {
        BinaryFormatter mFormatter;
        string mPath;
        
        public BinaryUserSerializer(string inPath)
        {
            mPath = inPath;
            mFormatter = new BinaryFormatter();
        }

        #region IUserSerializable Members

        public void Write(dmUser indmUser)
        {
            // Opens or creates the file for writing; FileShare.None blocks other opens until Close
            // runs in finally.
            Stream mStream = new FileStream(mPath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
            try
            {
                mFormatter.Serialize(mStream, indmUser);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            finally
            {
                mStream.Close();
            }
        }

        public dmUser Read()
        {

            // Opened outside the try, so a missing file throws to the caller instead of being
            // reported.
            Stream mStream = File.Open(mPath, FileMode.Open, FileAccess.Read);
            dmUser tempUser = null;
            try
            {
                    tempUser = (dmUser)mFormatter.Deserialize(mStream);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            finally
            {
                mStream.Close();
            }

            return tempUser;
        }

        #endregion
    }
}
