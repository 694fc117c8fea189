/*
 * Fetches order positions from a POP3 mailbox through a wrapped Pop3Client configured from
 * AppHelper.Settings. Callers connect and authenticate first, then list matching message numbers,
 * retrieve each one and delete it when done. GetValidMessageNumbers picks messages by subject.
 * Retrieve unzips each attachment with the configured file name in memory and deserializes each
 * file entry into a WoodLoggerOrderPosition. Every public method except MessageCount throws
 * ObjectDisposedException after disposal.
 */
namespace HauRueck.Models
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Net.Security;
	using System.Security.Cryptography.X509Certificates;
	using Data;
	using Java.IO;
	using Java.Util.Zip;
	using OpenPop.Mime;
	using OpenPop.Pop3;
	using Properties;
	internal sealed class EmailRetriever : IDisposable
    {
		private Pop3Client _client;
		private bool _isDisposed;

		public EmailRetriever()
		{
			_client = new Pop3Client();		
		}

		/// <summary>
		/// The client is disposed only on the Dispose() path, not from the finalizer; calls after
		/// the first do nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._isDisposed)
			{
				if (disposing)
				{
					_client.Dispose();
					_client = null;
				}
				_isDisposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~EmailRetriever()
		{
			Dispose(false);
		}

		private void ThrowExceptionIfDisposed()
		{
			if (_isDisposed)
				throw new ObjectDisposedException(typeof(EmailRetriever).Name);
		}

		public void Connect()
		{
			ThrowExceptionIfDisposed();
			// The server certificate is accepted only when there are no SSL policy errors at all.
			RemoteCertificateValidationCallback verifyServerCertificate = (sender, x509Certificate, x509Chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
			var settings = AppHelper.Settings;
			// Timeouts are set in seconds and converted to milliseconds, so 30 becomes 30000.
			_client.Connect(settings.Pop3Server, settings.Pop3Port, settings.Pop3UsesSsl, settings.Pop3ReceiveTimeout * 1000, settings.Pop3SendTimeout * 1000, verifyServerCertificate);
		}

		public void Disconnect()
		{
			ThrowExceptionIfDisposed();
			_client.Disconnect();
		}

		public void Authenticate()
		{
			ThrowExceptionIfDisposed();
			var settings = AppHelper.Settings;
			_client.Authenticate(settings.Pop3UserName, settings.Pop3Password, settings.Pop3AuthenticationMethod);
		}

		public int MessageCount { get; private set; }

		/// <summary>
		/// Also refreshes MessageCount as a side effect. POP3 numbers start at 1, so the loop runs
		/// from the count down to 1. Each match is inserted at the front, so the result is
		/// ascending: matches at 5 and 2 give [2, 5].
		/// </summary>
		private int[] GetMessageNumbers(Func<string, bool> filterSubject)
		{
			ThrowExceptionIfDisposed();

			var messageNumbers = new List<int>();

			MessageCount = _client.GetMessageCount();

			    for (var i = MessageCount; i > 0; i--)
			    { 
			        var headers = _client.GetMessageHeaders(i);
			        var subject = headers.Subject;
			        if (!filterSubject(subject)) continue;
			        messageNumbers.Insert(0, i);
			    }

			return messageNumbers.ToArray();
		}

		public int[] GetValidMessageNumbers()
		{
		    // A null subject never matches. The match is a case-sensitive substring test.
		    return GetMessageNumbers(s => s != null && s.Contains(AppHelper.Settings.AttachmentFileName));
		}

		public EmailResult Retrieve(int validMessageNumber)
		{
			ThrowExceptionIfDisposed();

			var orderPositions = new List<WoodLoggerOrderPosition>();

			var buffer = new byte[1024];
			int length;

			var message = _client.GetMessage(validMessageNumber);

			foreach (var attachment in message.FindAllAttachments())
			{
                // Only attachments whose name equals the setting exactly are unpacked.
                if (attachment.FileName != AppHelper.Settings.AttachmentFileName) continue;

			    using (var memoryStream = new MemoryStream())
                using (var zipStream = new ZipInputStream(memoryStream))
			    {
                    attachment.Save(memoryStream);
                    // Rewinding is required because saving leaves the position at the end, where
                    // the zip stream would find no entries.
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    // The data directory itself is the boundary that entry paths must stay inside.
                    var dataDir = new Java.IO.File(AppHelper.Settings.PathToDataDir, ".");
                    ZipEntry entry;
                    while ((entry = zipStream.NextEntry) != null)
                    {
                        var file = new Java.IO.File(AppHelper.Settings.PathToDataDir, entry.Name);
                        // Entries whose names resolve outside the data directory, for example
                        // through "..", are skipped without logging.
                        if (!IsInsideDirectory(dataDir, file))
                            continue;
                        if(entry.IsDirectory)
                            file.Mkdir();
                        else
                        {
                            using (var uncompressedStream = new MemoryStream())
                            {
                                // An entry that fails to read or deserialize is dropped and logged;
                                // the other entries are still processed.
                                try
                                {
                                    // Read returns -1 at the end of the current entry only, so the
                                    // shared buffer is reused for each entry.
                                    while ((length = zipStream.Read(buffer)) != -1)
                                        uncompressedStream.Write(buffer, 0, length);
                                    var serializedData = uncompressedStream.ToArray();
                                    var orderPosition = WoodLoggerOrderPosition.Deserialize(System.Text.Encoding.UTF8.GetString(serializedData), file.AbsolutePath);
                                    orderPosition.DateTimeRetrieved = DateTime.Now;
                                    orderPositions.Add(orderPosition);
                                }
                                catch (Exception e)
                                {
                                    AppHelper.Log.Error(entry.Name + ": " + e.Message);
                                }
                            }
                        }
                    }
			    }
			}
			// A message with no matching attachment, or with only failed entries, yields an empty
			// array.
			return new EmailResult(validMessageNumber, orderPositions.ToArray());
		}

		public void Delete(int messageNumber)
		{
			ThrowExceptionIfDisposed();
			_client.DeleteMessage(messageNumber);
		}

		/// <summary>
		/// Compares canonical paths so that "." and ".." are resolved, and counts an equal path as
		/// inside. Appending a separator stops sibling prefixes from passing the test: "/data"
		/// becomes "/data/", so "/data2/x" is rejected.
		/// </summary>
		private static bool IsInsideDirectory(Java.IO.File directory, Java.IO.File file)
		{
			var directoryPath = directory.CanonicalPath;
			var filePath = file.CanonicalPath;
			if (filePath == directoryPath)
				return true;
			if (!directoryPath.EndsWith(Java.IO.File.Separator, StringComparison.Ordinal))
				directoryPath += Java.IO.File.Separator;
			return filePath.StartsWith(directoryPath, StringComparison.Ordinal);
		}
	}
}
