using RabbitMailHelper.Interface;

namespace RabbitMailHelper.Model
{
    /// <summary>
    /// All fields are optional strings. Content must already be base64 text, because nothing here
    /// encodes it.
    /// </summary>
    public class MessageRequestAttachment : IMessageRequestAttachment
    {
        /// <summary>
        /// Attached file name.
        /// </summary>
        public string? FileName { get; set; }

        /// <summary>
        /// Attach content type. e.g. application/octet-stream
        /// </summary>
        public string? ContentType { get; set; }

        /// <summary>
        /// File content in base64.
        /// </summary>
        public string? Content { get; set; }
    }
}
