/*
 * Contract for a send request: sender, reply-to address, subject, recipient lists, a template id
 * with optional template content, free-form data and attachments, each mapped to a camelCase JSON
 * key. Nullable members are optional, while Subject and ToEmails are not.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Interface
{
    public interface IMessageRequest
    {
        [JsonPropertyName("fromEmail")]
        string? FromEmail { get; set; }

        [JsonPropertyName("fromName")]
        string? FromName { get; set; }

        [JsonPropertyName("replyToEmail")]
        string? ReplyToEmail { get; set; }

        [JsonPropertyName("subject")]
        string Subject { get; set; }

        [JsonPropertyName("toEmails")]
        string[] ToEmails { get; set; }

        [JsonPropertyName("ccEmails")]
        string[]? CcEmails { get; set; }

        [JsonPropertyName("bccEmails")]
        string[]? BccEmails { get; set; }

        [JsonPropertyName("templateId")]
        int TemplateId { get; set; }

        /// <summary>
        /// Declared as object, so the serializer writes whatever runtime type is assigned.
        /// </summary>
        [JsonPropertyName("data")]
        object? Data { get; set; }

        [JsonPropertyName("attachments")]
        ICollection<IMessageRequestAttachment>? Attachments { get; set; }

        [JsonPropertyName("templateContent")]
        string? TemplateContent { get; set; }
    }
}
