/*
 * A single text message, serialized under the lowercase key "message".
 */
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Interface
{
    public interface IMessage
    {
        [JsonPropertyName("message")]
        string Message { get; set; }
    }
}
