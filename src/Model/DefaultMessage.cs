using RabbitMailHelper.Interface;
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Model
{
    /// <summary>
    /// Each constructor sets only one of the two properties, so a message is either text or block
    /// and the other stays null.
    /// </summary>
    public class DefaultMessage
    {
        /// <summary>
        /// Send text message instead of default html message.
        /// </summary>
        /// <param name="message"></param>
        public DefaultMessage(TextMessage message)
        {
            TextMessage = message;
        }

        /// <summary>
        /// Display block message insteadof default html message
        /// </summary>
        /// <param name="message"></param>
        public DefaultMessage(BlockMessage message)
        {
            BlockMessage = message;
        }

        /// <summary>
        /// Text message instaed of html message.
        /// </summary>
        [JsonPropertyName("TextMessage")]
        public TextMessage? TextMessage { get; set; }

        /// <summary>
        /// Block message instand of html message.
        /// </summary>
        [JsonPropertyName("BlockMessage")]
        public BlockMessage? BlockMessage { get; set; }
    }
}
