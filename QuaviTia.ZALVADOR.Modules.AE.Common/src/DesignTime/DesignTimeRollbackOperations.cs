/*
 * Implements the rollback, archive and backup operations with each member throwing
 * NotImplementedException, so no call returns a result.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimeRollbackOperations : IRollbackOperations
    {
        public IResult<bool> IsRollbackNeeded()
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<InvalidUpdateDTO>> GetPayDatesToRollback()
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ArchiveListItemDTO>> GetArchiveList(DateTime from, DateTime to)
        {
            throw new NotImplementedException();
        }

        public IResult<string> GetDefaultBackupPath()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws before the callback is ever invoked, so a caller that waits on the callback never
        /// receives one.
        /// </summary>
        public IResult RestoreFile(string filePath, Action<IResult> callback)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws in the same way, so callbackAction is never called and no backup is made.
        /// </summary>
        public IResult BackupFile(string filePath, Action<IResult> callbackAction)
        {
            throw new NotImplementedException();
        }
    }
}
