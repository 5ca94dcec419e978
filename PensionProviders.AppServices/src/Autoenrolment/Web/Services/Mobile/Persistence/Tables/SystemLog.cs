/*
 * A log table row whose constructor records the local creation time, and whose ToString renders it
 * as "(time) description".
 */
using System;

namespace PensionProviders.AppServices.Persistence {
	internal class SystemLog : SQLiteTable {
		public SystemLog() { DateTime = DateTime.Now; }

		public override string ToString() {
			return string.Format("({0}) {1}", DateTime, Description);
		}

		public DateTime DateTime { get; set; }
		public string Description { get; set; }
	}
}
