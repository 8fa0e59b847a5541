using System.Threading.Tasks;

namespace RabbitMailHelper.Interface
{
    public interface IRabbitMailService
    {
        /// <summary>
        /// Sends a message asynchronously with the specified subject, body, recipient(s), CC recipient(s), BCC recipient(s), from address, from name, and attachments.
        /// </summary>
        /// <param name="subject">The subject of the message.</param>
        /// <param name="body">The body of the message.</param>
        /// <param name="to">An array of recipients for the message.</param>
        /// <param name="cc">An optional array of CC recipients for the message. Default is null.</param>
        /// <param name="bcc">An optional array of BCC recipients for the message. Default is null.</param>
        /// <param name="fromAddress">The optional from address for the message. Default is "desk@mailer.example".</param>
        /// <param name="fromName">The optional from name for the message. Default is "Desk".</param>
        /// <param name="attachments">An optional array of attachments for the message. Default is null.</param>
        Task SendMessageAsync(string subject, string body, string[] to, string[] cc = null, string[] bcc = null, string fromAddress = "desk@mailer.example", string fromName = "Desk", IMessageRequestAttachment[] attachments = null);

        /// <summary>
        /// Sends a message asynchronously with the specified subject, body, recipient, CC recipient, BCC recipient, from address, from name, and attachments.
        /// </summary>
        /// <param name="subject">The subject of the message.</param>
        /// <param name="body">The body of the message.</param>
        /// <param name="toAddress">The recipient address for the message.</param>
        /// <param name="ccAddress">The optional cc recipient address for the message. Default is an empty string.</param>
        /// <param name="bccAddress">The optional bcc recipient address for the message. Default is an empty string.</param>
        /// <param name="fromAddress">The optional from address for the message. Default is "desk@mailer.example".</param>
        /// <param name="fromName">The optional from name for the message. Default is "Desk".</param>
        /// <param name="attachments">An optional array of attachments for the message. Default is null.</param>
        Task SendMessageAsync(string subject, string body, string toAddress, string ccAddress = "", string bccAddress = "", string fromAddress = "desk@mailer.example", string fromName = "Desk", IMessageRequestAttachment[] attachments = null);
        /// <summary>
        /// Sends a message asynchronously with the specified subject, body, recipient, from address, from name, and attachments.
        /// </summary>
        /// <param name="subject">The subject of the message.</param>
        /// <param name="body">The body of the message.</param>
        /// <param name="toAddress">The recipient address for the message.</param>
        /// <param name="fromAddress">The from address for the message.</param>
        /// <param name="fromName">The from name for the message.</param>
        /// <param name="attachments">An array of attachments for the message, or null.</param>
        Task SendMessageAsync(string subject, string body, string toAddress, string fromAddress, string fromName, IMessageRequestAttachment[] attachments);

        /// <summary>
        /// Sends a message asynchronously with the specified request.
        /// </summary>
        /// <param name="request">The message request object.</param>
        /// <returns>A Task representing the asynchronous operation.</returns>
        Task SendMessageAsync(IMessageRequest request);

        /// <summary>
        /// Sends a message with the specified subject, body, recipient(s), CC recipient(s), BCC recipient(s), from address, from name, and attachments.
        /// </summary>
        /// <param name="subject">The subject of the message.</param>
        /// <param name="body">The body of the message.</param>
        /// <param name="to">An array of recipients for the message.</param>
        /// <param name="cc">An optional array of CC recipients for the message. Default is null.</param>
        /// <param name="bcc">An optional array of BCC recipients for the message. Default is null.</param>
        /// <param name="fromAddress">The optional from address for the message. Default is "desk@mailer.example".</param>
        /// <param name="fromName">The optional from name for the message. Default is "Desk".</param>
        /// <param name="attachments">An optional array of attachments for the message. Default is null.</param>
        void SendMessage(string subject, string body, string[] to, string[] cc = null, string[] bcc = null, string fromAddress = "desk@mailer.example", string fromName = "Desk", IMessageRequestAttachment[] attachments = null);

        /// <summary>
        /// Sends a message with the specified subject, body, recipient, CC recipient, BCC recipient, from address, from name, and attachments.
        /// </summary>
        /// <param name="subject">The subject of the message.</param>
        /// <param name="body">The body of the message.</param>
        /// <param name="toAddress">The recipient address for the message.</param>
        /// <param name="ccAddress">The optional cc recipient address for the message. Default is an empty string.</param>
        /// <param name="bccAddress">The optional bcc recipient address for the message. Default is an empty string.</param>
        /// <param name="fromAddress">The optional from address for the message. Default is "desk@mailer.example".</param>
        /// <param name="fromName">The optional from name for the message. Default is "Desk".</param>
        /// <param name="attachments">An optional array of attachments for the message. Default is null.</param>
        void SendMessage(string subject, string body, string toAddress, string ccAddress = "", string bccAddress = "", string fromAddress = "desk@mailer.example", string fromName = "Desk", IMessageRequestAttachment[] attachments = null);
        /// <summary>
        /// Sends a message with the specified subject, body, recipient, from address, from name, and attachments.
        /// </summary>
        /// <param name="subject">The subject of the message.</param>
        /// <param name="body">The body of the message.</param>
        /// <param name="toAddress">The recipient address for the message.</param>
        /// <param name="fromAddress">The from address for the message.</param>
        /// <param name="fromName">The from name for the message.</param>
        /// <param name="attachments">An array of attachments for the message, or null.</param>
        void SendMessage(string subject, string body, string toAddress, string fromAddress, string fromName, IMessageRequestAttachment[] attachments);

        /// <summary>
        /// Sends a message with the specified request.
        /// </summary>
        /// <param name="request">The message request object.</param>
        void SendMessage(IMessageRequest request);
    }
}
