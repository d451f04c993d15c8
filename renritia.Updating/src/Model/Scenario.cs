/*
 * An ordered list of update steps that is stored as XML. The XmlInclude attributes name the
 * concrete operation and item types, so XmlSerializer can write and read them behind the
 * base-typed OperationList and fsItem properties. A new concrete type must be listed here, or
 * serializing it throws.
 */
using renritia.Updating.Interfaces;
using renritia.Updating.Model.BaseOperations;
using renritia.Updating.Model.Components;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace renritia.Updating.Model
{
    [Serializable]
    [XmlInclude(typeof(CreateDirectoryOperation))]
    [XmlInclude(typeof(CheckForUpdateFileOperation))]
    [XmlInclude(typeof(CopyFileOperation))]
    [XmlInclude(typeof(mFile))]
    [XmlInclude(typeof(mRemoteFile))]
    [XmlInclude(typeof(DeleteDirectoryOperation))]
    [XmlInclude(typeof(DeleteFileOperation))]
    [XmlInclude(typeof(DownloadFileOperation))]
    [XmlInclude(typeof(LaunchFileOperation))]
    [XmlInclude(typeof(MoveFileOperation))]
    [XmlInclude(typeof(mDirectory))]
    public class Scenario : IScenario
    {
        #region Constructors

        public Scenario()
        {
            this.OperationList = new List<OperationFactory>();
        }

        #endregion Constructors

        #region Public Properties

        public List<OperationFactory> OperationList
        {
            get;
            set;
        }
        /// <summary>
        /// Static, so XmlSerializer does not write it.
        /// </summary>
        public static String Extension { get { return "sc"; } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The list is copied but its operations are shared, so editing one step in the clone also
        /// changes the original.
        /// </summary>
        public Scenario Clone()
        {
            Scenario clone = (Scenario)this.MemberwiseClone();
            if (this.OperationList != null)
                clone.OperationList = new List<OperationFactory>(this.OperationList);
            return clone;
        }

        /// <summary>
        /// Appends references to inScenario's steps; a null inScenario or a null list throws.
        /// </summary>
        public void AddScenario(Scenario inScenario)
        {
            this.OperationList.AddRange(inScenario.OperationList);
        }

        public void AddItem(OperationFactory inOperation)
        {
            this.OperationList.Add(inOperation);
        }

        #endregion Public Methods
    }
}
