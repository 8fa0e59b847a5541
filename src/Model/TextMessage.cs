/*
 * Wraps one message string as a text message, stored through TypeMessage.
 */
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Model
{
    public class TextMessage : TypeMessage
    {
        public TextMessage(string message) : base(message) { }
    }
}
