/*
 * Extension methods on ISipsServiceClient that post or put creditors and post credit transfer
 * transactions, turning per-item failures into entries in a caller-supplied errors dictionary
 * keyed by the item's UUID. Each call first checks the internet connection. A missing connection,
 * and any exception that PaymentsServiceAgent.IsWebException accepts, is rethrown so that it stops
 * the caller, while any other failure yields null. SubmitCreditors builds on SubmitCreditor to
 * submit a sequence and keep only the successes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Sage.IntegratedPayments.Model;
using Sage.IntegratedPayments.Service;
using Sage.IntegratedPayments.Service.Client;
using Sage.IntegratedPayments.Service.Model;
using Common.Services.Interfaces;
using ICreditor = Sage.IntegratedPayments.Service.Model.ICreditor;

namespace Payments.ServiceAgents
{
    internal static class ChangeRequestExtensions
    {
        /// <summary>
        /// Returns the server's creditor from a POST, or from a PUT when update is true; on a
        /// failure that is neither a connection nor a web exception it records the message under
        /// creditor.UUID and returns null.
        /// </summary>
        internal static ICreditor SubmitCreditor(
            this ISipsServiceClient client,
            ICreditor creditor,
            Dictionary<Guid, string> errors,
            IConnectionManager connectionManager,
            bool update = false)
        {
            try
            {
                connectionManager.CheckInternetConnection();

                if (!update)
                {
                    // The cast needs the concrete Creditor type; any other ICreditor throws
                    // InvalidCastException, which lands in the general catch below.
                    return client.PostCreditor((Creditor)creditor);
                }
                else
                {
                    return client.PutCreditor((Creditor)creditor);
                }
            }
            catch (InternetConnectionUnavailableException)
            {
                // Rethrown ahead of the general catch so a lost connection is never folded into
                // the errors dictionary.
                throw;
            }
            catch (Exception ex)
            {
                System.Net.HttpStatusCode? httpStatusCode;
                if (PaymentsServiceAgent.IsWebException(ex, out httpStatusCode))
                {
                    throw;
                }

                // With a null dictionary the failure is signalled only by the null return.
                if (errors != null)
                {
                    // Dictionary.Add throws ArgumentException if this UUID already has an entry,
                    // and that exception leaves the method from inside the catch.
                    errors.Add(creditor.UUID, ex.Message.Trim());
                }
            }
#pragma warning disable S1168 //Return empty arrays instead of null
            return null;
#pragma warning restore S1168 // Return empty arrays instead of null
        }

        /// <summary>
        /// Submits creditors one at a time in enumeration order and returns only those the server
        /// accepted; e.g. for A, B, C where B fails, it returns the results for A and C and errors
        /// holds B's UUID. A connection or web exception midway stops the loop, and the earlier
        /// creditors stay submitted.
        /// </summary>
        internal static List<ICreditor> SubmitCreditors(
            this ISipsServiceClient client,
            IEnumerable<ICreditor> creditors,
            Dictionary<Guid, string> errors,
            IConnectionManager connectionManager,
            bool update = false)
        {
            var actualCreditors = new List<ICreditor>();

            foreach (var creditor in creditors)
            {
                var createdCreditor = client.SubmitCreditor(creditor, errors, connectionManager, update);
                if (createdCreditor != null)
                {
                    actualCreditors.Add(createdCreditor);
                }
            }
            return actualCreditors;
        }

        /// <summary>
        /// Same pattern as SubmitCreditor for a single credit transfer transaction, always sent by
        /// POST.
        /// </summary>
        internal static ICreditTransferTransaction SubmitCTT(
            this ISipsServiceClient client,
            ICreditTransferTransaction ctt,
            Dictionary<Guid, string> errors,
            IConnectionManager connectionManager)
        {
            try
            {
                connectionManager.CheckInternetConnection();

                return client.PostCreditTransferTransaction((CreditTransferTransaction)ctt);
            }
            catch (InternetConnectionUnavailableException)
            {
                throw;
            }
            catch (Exception ex)
            {
                System.Net.HttpStatusCode? httpStatusCode;
                if (PaymentsServiceAgent.IsWebException(ex, out httpStatusCode))
                {
                    throw;
                }

                if (errors != null)
                {
                    errors.Add(ctt.UUID, ex.Message.Trim());
                }
            }

#pragma warning disable S1168 //Return empty arrays instead of null
            return null;
#pragma warning restore S1168 // Return empty arrays instead of null
        }

    }
}
