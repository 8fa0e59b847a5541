/*
 * Plain property bag implementing IMessageRequest, with no validation and no defaults beyond each
 * type's zero value.
 */
using RabbitMailHelper.Interface;
using System.Collections.Generic;

namespace RabbitMailHelper.MessageRequest
{
    public class RabbitMessageRequest : IMessageRequest
    {
        public string? FromEmail { get; set; }
        public string? FromName { get; set; }
        public string? ReplyToEmail { get; set; }
        /// <summary>
        /// The null! initializer only silences nullable warnings. Subject and ToEmails stay null
        /// until set, so callers must assign them.
        /// </summary>
        public string Subject { get; set; } = null!;
        public string[] ToEmails { get; set; } = null!;
        public string[]? CcEmails { get; set; }
        public string[]? BccEmails { get; set; }
        public int TemplateId { get; set; }
        public object? Data { get; set; }
        public ICollection<IMessageRequestAttachment>? Attachments { get; set; }
        public string? TemplateContent { get; set; }
    }
}
