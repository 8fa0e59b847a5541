/*
 * One attachment with a file name, a content type and string content. The JSON keys match the
 * property names exactly.
 */
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Interface
{
    public interface IMessageRequestAttachment
    {
        [JsonPropertyName("FileName")]
        string FileName { get; set; }

        [JsonPropertyName("ContentType")]
        string ContentType { get; set; }

        [JsonPropertyName("Content")]
        string Content { get; set; }
    }
}
