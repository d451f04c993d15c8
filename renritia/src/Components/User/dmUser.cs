/*
 * Holds one login and password and saves them under a per-login folder tree below the current
 * working directory. SavePass writes the pair as XOR-encrypted text, LoadPass reads it back, and
 * Serialiaze hands the whole object to UserSerializer. Both save methods build the same path,
 * create any missing folders, delete the old file and then write, so whichever runs last wins.
 * Login must be set before saving because it is one of the path's folders. The save and load
 * methods catch every exception and only print it to the console, so callers get no failure
 * signal.
 */
using System;
using System.IO;
using renritia.Components;
using renritia.Cryptography;
using renritia.Parameters;
using renritia.Serialiazer;

namespace renritia.Components.User
{
    [Serializable()]
    public class dmUser
    {
        private String mLogin;                     
        private String mPass;    

        /// <summary>
        /// Leaves both fields null until LoadPass fills them from a file, which is how dmUserList
        /// builds its users.
        /// </summary>
        public dmUser(){}

        public dmUser(string inLogin, string inPass)
        {
            mLogin = inLogin;
            mPass = inPass;
        }

        public String Login
        {
            get{return mLogin;}
        }

        public Guid getPassHash()
        {
            return Cryptograph.MD5.Crypt(mPass);
        }

        public String getPass()
        {
            return mPass;
        }

        public void SavePass(String inAccountFolder, String inAccountConfigFolder, String inAccountConfigFileName)
        {
            try
            {
                String savepath = Directory.GetCurrentDirectory() + "\\" + inAccountFolder + "\\" + Login + "\\" +
                                    inAccountConfigFolder + "\\" + inAccountConfigFileName + "." +
                                    mParameters.UserSavePassExtension;

                // The folders must exist before the write, or File.WriteAllText throws
                // DirectoryNotFoundException.
                CreateConfigDirectory(inAccountFolder, inAccountConfigFolder);

                // Serialiaze uses this same path, so an earlier file from either method is removed
                // here.
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }

                // Joins login and password with mParameters.UserPassSplit. OnLoadPass keeps the
                // result only if splitting on those characters gives exactly two parts, so a login
                // or password containing one of them is not restored.
                this.OnSavePass(savepath, Login + mParameters.UserPassSplit + mPass);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }

        }

        private void OnSavePass(String inPath, String inText)
        {
            try
            {
                // Encrypts with mParameters.UserKey; OnLoadPass reverses this with Decrypt and the
                // same key.
                File.WriteAllText(inPath, Cryptograph.Xor.Encrypt(inText, mParameters.UserKey));
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

        /// <summary>
        /// A missing file is skipped silently and leaves both fields unchanged.
        /// </summary>
        public void LoadPass(String inPath)
        {
            try
            {
                if(File.Exists(inPath))
                {
                    this.OnLoadPass(inPath);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

        private void OnLoadPass(String inPath)
        {
            try
            {
                String text = File.ReadAllText(inPath);
                text = Cryptograph.Xor.Decrypt(text, mParameters.UserKey);
                // Each character of UserPassSplit is treated as a separate delimiter.
                String[] parts = text.Split(mParameters.UserPassSplit.ToCharArray());
                
                // Any other part count leaves mLogin and mPass as they were, which is null on a
                // fresh instance.
                if (parts.Length == 2) 
                {
                    mLogin = parts[0];
                    mPass = parts[1];
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

        public void Serialiaze(String inAccountFolder, String inAccountConfigFolder, String inAccountConfigFileName)
        {
            try
            {
                String savepath = Directory.GetCurrentDirectory() + "\\" + inAccountFolder + "\\" + Login + "\\" +
                                    inAccountConfigFolder + "\\" + inAccountConfigFileName + "." +mParameters.UserSavePassExtension;

                CreateConfigDirectory(inAccountFolder, inAccountConfigFolder);

                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }

                this.OnSerialiaze(savepath);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }

        }

        private void OnSerialiaze(String inPath)
        {
            // The serializer is built outside this try, so an exception from its constructor is
            // caught by Serialiaze instead.
            UserSerializer _Serializer = new UserSerializer(inPath);
            try
            {
                _Serializer.Write(this);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }

        /// <summary>
        /// Creates the account, login and config folders one level at a time, skipping any that
        /// already exist.
        /// </summary>
        private void CreateConfigDirectory(String inAccountFolder, String inAccountConfigFolder)
        {
            try
            {
                //Account
                String createdPath = Directory.GetCurrentDirectory() + "\\" + inAccountFolder + "\\";
                if (!Directory.Exists(createdPath))
                {
                    Directory.CreateDirectory(createdPath);
                }

                //Login
                createdPath = createdPath + Login + "\\";
                if (!Directory.Exists(createdPath))
                {
                    Directory.CreateDirectory(createdPath);
                }

                //ConfigPass
                createdPath = createdPath + inAccountConfigFolder + "\\";
                if (!Directory.Exists(createdPath))
                {
                    Directory.CreateDirectory(createdPath);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.ToString());
            }
        }
    }
}
