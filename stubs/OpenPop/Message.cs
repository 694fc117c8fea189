// Replaces OpenPop.NET (not served here): the message members the app calls, over MimeKit.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;

namespace OpenPop.Mime
{
    public class Message
    {
        readonly MimeMessage _message;

        internal Message(MimeMessage message)
        {
            _message = message;
        }

        public List<MessagePart> FindAllAttachments() => _message.Attachments.OfType<MimePart>().Select(p => new MessagePart(p)).ToList();
    }

    public class MessagePart
    {
        readonly MimePart _part;

        internal MessagePart(MimePart part)
        {
            _part = part;
        }

        /// <summary>
        /// A part without a file name gives null here, where OpenPop gives a placeholder name.
        /// </summary>
        public string FileName => _part.FileName;

        /// <summary>Writes the decoded content.</summary>
        public void Save(Stream messageStream) => _part.Content.DecodeTo(messageStream);
    }
}

namespace OpenPop.Mime.Header
{
    public class MessageHeader
    {
        internal MessageHeader(string subject)
        {
            Subject = subject;
        }

        public string Subject { get; }
    }
}
