/*
 * Wraps one message string as a block message, stored through TypeMessage.
 */
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Model
{
    public class BlockMessage : TypeMessage
    {
        public BlockMessage(string message) : base(message) { }
    }
}
