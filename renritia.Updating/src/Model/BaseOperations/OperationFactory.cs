/*
 * Base for scenario steps: each one carries its kind, the file-system item it acts on and a Run
 * that reports failure by returning an Exception.
 */
using renritia.Updating.Model.Components;
using System;

namespace renritia.Updating.Model.BaseOperations
{
    [Serializable]
    public abstract class OperationFactory
    {
        #region Public Properties

        public OperationType OperationType { get; set; }

        /// <summary>
        /// Declared as the base type; subclasses cast it to the concrete item they expect.
        /// </summary>
        public mFileSystemItemFactory fsItem
        {
            get;
            set;
        }

        public bool OnlyAddToOut
        {
            get;
            set;
        }

        #endregion Public Properties

        #region Public Methods

        public abstract Exception Run();

        #endregion Public Methods
    }
}
