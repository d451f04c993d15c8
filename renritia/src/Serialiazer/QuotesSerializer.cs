/*
 * Public front for quote storage: every Write and Read goes unchanged to a BinaryQuotesSerializer
 * built for the given path, and the file extension is copied from mParameters once, when the type
 * initializes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using renritia.Controllers;
using renritia.Parameters;
using renritia.Components.Trade;
using renritia.Components.Threading;
using renritia.Interfaces;

namespace renritia.Serialiazer
{
    public class QuotesSerializer:IQuotesSerializable
    {
        static string _QuotesFileExtension = mParameters.QuotesSerialiazerExtension;

        IQuotesSerializable mImpl;
        
        public QuotesSerializer(string inPath)
        {
            // The binary implementation is fixed here; callers see only IQuotesSerializable.
            mImpl = new BinaryQuotesSerializer(inPath);
        }

        public static string QuotesFileExtension { get { return _QuotesFileExtension; } }

        #region IDataSerialiazable Members

        public void Write(List<CandleData> inCandleDataList)
        {
            mImpl.Write(inCandleDataList);
        }

        public List<CandleData> Read()
        {
            return mImpl.Read();
        }

        #endregion
    }
}
