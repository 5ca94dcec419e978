using System;
using System.Collections.Generic;
using System.IO;

namespace Sage.Reporting.Services.VFS
{
	/// <summary>
	/// A file system of a data provider's own, in which the engine keeps reports. Paths are
	/// separated by "/". Listings and streams come back through callbacks: the callback gets an
	/// <see cref="IAsyncResult"/> whose AsyncState is an <see cref="IVFSEnumerableResult"/> or an
	/// <see cref="IVFSStreamResult"/>.
	/// </summary>
	public interface IVFSProvider
	{
		IVFSDirectory RootDirectory { get; }

		void BeginOpenRead(IVFSFile file, AsyncCallback callback);

		void BeginOpenWrite(IVFSFile file, AsyncCallback callback);
	}

	public interface IVFSObject
	{
		string Name { get; }

		string Path { get; }
	}

	public interface IVFSDirectory : IVFSObject
	{
		void BeginGetFiles(AsyncCallback callback);

		void EndGetFiles(IAsyncResult state);

		void BeginGetDirectories(AsyncCallback callback);

		void EndGetDirectories(IAsyncResult state);

		/// <summary>
		/// All the directories below this one, at any depth.
		/// </summary>
		void BeginGetAllSubDirectories(AsyncCallback callback);

		void EndGetAllSubDirectories(IAsyncResult state);
	}

	public interface IVFSFile : IVFSObject
	{
		string FullPath { get; }

		IVFSDirectory Directory { get; }
	}

	public interface IVFSEnumerableResult
	{
		IEnumerable<IVFSObject> Results { get; }

		IVFSDirectory Sender { get; }
	}

	public interface IVFSStreamResult
	{
		IVFSProvider Sender { get; }

		Stream Stream { get; }

		AsyncCallback Callback { get; }
	}
}
