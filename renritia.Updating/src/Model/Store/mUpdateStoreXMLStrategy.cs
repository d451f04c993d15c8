/*
 * Stores objects as XML files with XmlSerializer. Neither method throws: Save prints failures to
 * the console, and Load returns null for a missing file or for any read or parse error.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace renritia.Updating.Model.Store
{
    public class mUpdateStoreXMLStrategy : mUpdateStoreStrategy
    {
        #region Public Methods

        public override void Save(object inObject, Type inObjectType, String inSavePath)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(inObjectType);
                // false truncates the file, so each save replaces the previous one.
                using (StreamWriter writer = new StreamWriter(inSavePath, false))
                {
                    ser.Serialize(writer, inObject);
                }
            }
            catch (Exception e)
            {
                System.Console.Write(e.Message);
            }
        }

        public override object Load(Type inObjectType, String inLoadPath)
        {
            object readObj = new object();
            try
            {
                if (!File.Exists(inLoadPath)) return null;
                XmlSerializer xs = new XmlSerializer(inObjectType);
                XmlReaderSettings settings = new XmlReaderSettings();
                // Rejects documents that contain a DTD, and with no resolver no external resources
                // are fetched while reading.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (StreamReader sr = new StreamReader(inLoadPath))
                using (XmlReader reader = XmlReader.Create(sr, settings))
                {
                    readObj = xs.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                // Callers cannot tell a corrupt file from a missing one, since both yield null.
                readObj = null;
            }
            return readObj;
        }

        #endregion Public Methods
    }
}
