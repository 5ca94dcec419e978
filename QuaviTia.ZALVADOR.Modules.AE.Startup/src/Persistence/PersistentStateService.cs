using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Workflow.Persistence;

namespace AE.HillValley.Persistence
{
	/// <summary>
	/// Keeps the wizard state as XML inside the post-staging-date settings record, so it is loaded
	/// and saved with those settings.
	/// </summary>
	public class PersistentStateService : IPersistentStateService
	{
		private readonly Autoenrolment.AppServices.Interfaces.IAppServiceAE _ae;

		public PersistentStateService(Autoenrolment.AppServices.Interfaces.IAppServiceAE appServiceAe)
		{
			_ae = appServiceAe;
		}

		public WizardState Read()
		{
			return Read<WizardState>();
		}

		public void Commit(WizardState data)
		{
			Commit<WizardState>(data);
		}

		/// <summary>
		/// Returns null when the settings fetch fails or is not valid; an empty or unreadable
		/// stored string also comes back as null.
		/// </summary>
		private T Read<T>() where T : class 
		{
			var getResult = _ae.SettingsOperations.GetPostStagingDateDetails();

			if (getResult != null && getResult.Validation.Succeeded)
			{
				var settings = DeserializeXml<T>(getResult.Data.WizardState);
				return settings;
			}
			return null;
		}

		private void Commit<T>(T data) where T : class 
		{

			// Re-reads the settings and replaces only WizardState, so the other fields are saved
			// as they were fetched. If the fetch fails, nothing is saved and no error is raised.
			var getResult = _ae.SettingsOperations.GetPostStagingDateDetails();
			if (getResult != null && getResult.Validation.Succeeded)
			{
				var dto = getResult.Data;
				dto.WizardState = SerializeXml(data);

				_ae.SettingsOperations.SetPostStagingDateDetails(SDK.API.Interfaces.CommandOperation.Save, dto);
			}
		}

		/// <summary>
		/// Given an object to serialize as XML, serialize the object and return the XML
		/// text that represents it in a string.
		/// </summary>
		/// <typeparam name="T">Any reference type</typeparam>
		/// <param name="value">The value to serialize</param>
		/// <returns>A string containing the serialized XML</returns>
		public static string SerializeXml<T>(T value) where T : class
		{
			// A null value or any serialization error gives an empty string, and Read turns that
			// back into null.
			try
			{
				if (value == null)
				{
					return string.Empty;
				}

				var xmlserializer = new XmlSerializer(typeof(T));
				var xmlWriterSettings = new XmlWriterSettings { Encoding = new UnicodeEncoding(false, false), Indent = false, OmitXmlDeclaration = false };

				using (var textWriter = new StringWriter())
				{
					using (var xmlWriter = XmlWriter.Create(textWriter, xmlWriterSettings))
					{
						xmlserializer.Serialize(xmlWriter, value);
					}

					return textWriter.ToString();
				}
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Take an object, that is known to have been serialized to Xml, and deserialize
		/// it - returning the original object.
		/// </summary>
		/// <typeparam name="T">Any reference type</typeparam>
		/// <param name="xml">The XML text</param>
		/// <returns>The deserialized value of origin type T</returns>
		public static T DeserializeXml<T>(string xml) where T : class
		{
			// Empty input and malformed XML both return null instead of throwing, so a missing
			// state looks the same as a broken one.
			try
			{
				if (string.IsNullOrEmpty(xml))
				{
					return default(T);
				}

				var xmlserializer = new XmlSerializer(typeof(T));

				using (var textReader = new StringReader(xml))
				{
					using (var xmlReader = XmlReader.Create(textReader, new XmlReaderSettings()))
					{
						return (T)xmlserializer.Deserialize(xmlReader);
					}
				}
			}
			catch (Exception)
			{
				return default(T);
			}
		}
	}
}
