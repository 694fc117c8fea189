// Replaces OpenPop.NET (not served here): the POP3 client members the app calls, handing on to
// MailKit. Message numbers are 1-based, as in POP3.
using System;
using System.Net.Security;
using System.Threading;
using MailKit;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;

namespace OpenPop.Pop3
{
    public enum AuthenticationMethod
    {
        /// <summary>USER and PASS.</summary>
        UsernameAndPassword,

        /// <summary>The best method the server offers.</summary>
        Auto,
    }

    public class Pop3Client : IDisposable
    {
        readonly MailKit.Net.Pop3.Pop3Client _client = new MailKit.Net.Pop3.Pop3Client();

        /// <summary>Timeouts in milliseconds; 0 means none. MailKit keeps one timeout for both directions.</summary>
        public void Connect(string hostname, int port, bool useSsl, int receiveTimeout, int sendTimeout, RemoteCertificateValidationCallback certificateValidator)
        {
            _client.Timeout = receiveTimeout == 0 || sendTimeout == 0 ? Timeout.Infinite : Math.Max(receiveTimeout, sendTimeout);
            _client.ServerCertificateValidationCallback = certificateValidator;
            _client.Connect(hostname, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string username, string password, AuthenticationMethod authenticationMethod)
        {
            if (authenticationMethod == AuthenticationMethod.UsernameAndPassword)
            {
                _client.AuthenticationMechanisms.Clear();
                _client.Capabilities &= ~(Pop3Capabilities.Apop | Pop3Capabilities.Sasl);
            }
            _client.Authenticate(username, password);
        }

        public int GetMessageCount() => _client.Count;

        public OpenPop.Mime.Header.MessageHeader GetMessageHeaders(int messageNumber)
            => new OpenPop.Mime.Header.MessageHeader(_client.GetMessageHeaders(messageNumber - 1)[HeaderId.Subject]);

        public OpenPop.Mime.Message GetMessage(int messageNumber) => new OpenPop.Mime.Message(_client.GetMessage(messageNumber - 1));

        /// <summary>Marks the message; the server deletes it when Disconnect ends the session.</summary>
        public void DeleteMessage(int messageNumber) => _client.DeleteMessage(messageNumber - 1);

        public void Disconnect() => _client.Disconnect(true);

        public void Dispose() => _client.Dispose();
    }
}
