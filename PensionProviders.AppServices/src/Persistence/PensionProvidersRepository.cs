/*
 * Owns a SQLiteRepository built from a token and validation collection, plus a data proxy over
 * that same repository. Disposing releases the repository. The parameterless constructor leaves
 * both virtual properties null for a subclass to supply.
 */
using SDK.API.Interfaces;
using SDK.CrossCutting;

namespace PensionProviders.AppServices.Persistence {
	internal class PensionProvidersRepository : System.IDisposable {
		public PensionProvidersRepository() { }

		public PensionProvidersRepository(IToken token, IValidationCollection log) {
			Repository = SQLiteRepository.Create(token, log);
			DataProxy = new SQLiteDataProxy(Repository);
		}

		public virtual SQLiteRepository Repository { get; private set; }
		public virtual ISQLiteDataProxy DataProxy { get; private set; }

		public void Dispose() {
			Repository.Dispose();
		}
	}
}
