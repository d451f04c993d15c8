/*
 * Saves and loads a list of candle records in one file with BinaryFormatter. The constructor fixes
 * the path and installs QuotesBinder, which approves each type named in the stream while reading.
 * Failures inside serialize or deserialize are passed to dmGlobalEventController.NotifyBugs
 * instead of being thrown, but opening the file happens outside that handling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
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
            mFormatter.Binder = new QuotesBinder();
        }

        /// <summary>
        /// Rejects any type outside an allowed set; a rejection throws SerializationException,
        /// which Read catches, reports and turns into a null result.
        /// </summary>
        private sealed class QuotesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t == null || !IsAllowed(t))
                    throw new SerializationException("Unexpected type in quotes file: " + typeName);
                return t;
            }

            /// <summary>
            /// Recursive check: arrays by element type, List&lt;&gt; and Nullable&lt;&gt; by every
            /// type argument, otherwise the type's own assembly or a basic type. Example:
            /// List&lt;CandleData&gt; passes because List&lt;&gt; is allowed and CandleData's
            /// assembly matches; Dictionary&lt;int,string&gt; fails at the generic definition.
            /// </summary>
            private static bool IsAllowed(Type t)
            {
                if (t.IsArray)
                    return IsAllowed(t.GetElementType());
                if (t.IsGenericType)
                {
                    Type def = t.GetGenericTypeDefinition();
                    if (def != typeof(List<>) && def != typeof(Nullable<>))
                        return false;
                    foreach (Type arg in t.GetGenericArguments())
                        if (!IsAllowed(arg))
                            return false;
                    return true;
                }
                return t.Assembly == typeof(CandleData).Assembly || t.IsPrimitive || t.IsEnum
                    || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan);
            }
        }

        #region IDataSerialiazable Members

        public void Write(List<CandleData> inCandleDataList)
        {
            // FileMode.Create truncates an existing file, so the list replaces any earlier
            // content.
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

            // Opened before the try, so a missing or locked file throws straight to the caller
            // rather than going to NotifyBugs.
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

            // Null when deserialization failed or the data wasn't a List<CandleData>, since a
            // failed cast is caught as well.
            return mTempList;
        }

        #endregion
    }
}
