/*
 * Stores objects as XML files, using an XmlSerializer built for the type the caller names.
 * Failures in either direction are reported to dmGlobalEventController.NotifyBugs instead of being
 * thrown, so callers see no exception.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace renritia.Components.Store
{
    using Controllers;

    public class mStoreXMLStrategy : mStoreStrategy
    {
        public mStoreXMLStrategy() : base()
        { }

        #region ImStoreStrategy Members

        public override void Save(object inObject, Type inObjectType, string inSavePath)
        {
            try
            {
                // XmlSerializer writes only public fields and read/write properties, and it needs
                // a public parameterless constructor on the type.
                XmlSerializer StateSerializer = new XmlSerializer( inObjectType );
                // The false argument overwrites any existing file instead of appending to it.
                using (StreamWriter writer = new StreamWriter(inSavePath, false))
                    StateSerializer.Serialize(writer, inObject);
            }
            catch (Exception exc)
            {
                dmGlobalEventController.NotifyBugs(exc);
            }
        }

        public override object Load(Type inObjectType, string inLoadPath)
        {
            // If deserializing fails, the caller gets null rather than an instance of the
            // requested type.
            object temp = null;
            try
            {
                // Null here means that the file does not exist.
                if(!File.Exists(inLoadPath))
                    return null;

                XmlSerializer stateSerializer = new XmlSerializer( inObjectType );
                using (StreamReader reader = new StreamReader(inLoadPath))
                    temp = stateSerializer.Deserialize( reader );
            }
            catch( Exception exc )
            {
                dmGlobalEventController.NotifyBugs(exc);
            }

            return temp;
        }

        #endregion
    }
}
