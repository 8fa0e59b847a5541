/*
 * Base for text and block messages, holding one string that serializes under the JSON name
 * "message".
 */
using RabbitMailHelper.Interface;
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Model
{
    public class TypeMessage : IMessage
    {
        public TypeMessage(string message)
        {
            Message = message;
        }

        [JsonPropertyName("message")]
        public string Message { get; set; }

    }
}
