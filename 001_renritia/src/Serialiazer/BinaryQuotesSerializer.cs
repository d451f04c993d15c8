using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using renritia.Controllers;
using renritia.Components.Trade;
using renritia.Interfaces;

namespace renritia.Serialiazer
{
    class BinaryQuotesSerializer:IQuotesSerializable
    {
        BinaryFormatter mFormatter;
        string mPath;
        
        public BinaryQuotesSerializer(string inPath)
        {
            mPath = inPath;
            mFormatter = new BinaryFormatter();
        }

        #region IDataSerialiazable Members

        public void Write(List<CandleData> inCandleDataList)
        {
            Stream mStream = new FileStream(mPath, FileMode.Create, FileAccess.Write, FileShare.None);
            try
            {
                mFormatter.Serialize(mStream, inCandleDataList);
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

        public List<CandleData> Read()
        {

            Stream mStream = File.Open(mPath, FileMode.Open, FileAccess.Read);
            List<CandleData> mTempList = null;
            try
            {
                    mTempList = (List<CandleData>)mFormatter.Deserialize(mStream);
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            finally
            {
                mStream.Close();
            }

            return mTempList;
        }

        #endregion
    }
}
