/*
 * Groups PaymentsTransaction rows under one BatchReference string with an optional creation date;
 * each transaction points back through BatchReferenceId.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	[ExcludeFromCodeCoverage]
	public class PaymentsBatchReference
	{
		public PaymentsBatchReference()
		{
			// Starts empty so a new batch can collect transactions before it is saved.
			PaymentsTransaction = new HashSet<PaymentsTransaction>();
		}

		public int Id { get; set; }
		public string BatchReference { get; set; }
		public DateTime? DateCreated { get; set; }

		public virtual ICollection<PaymentsTransaction> PaymentsTransaction { get; set; }
	}
}
