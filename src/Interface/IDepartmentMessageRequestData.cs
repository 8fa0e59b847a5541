/*
 * Department details carried as plain strings, including Enabled and a base64-encoded image.
 */
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Interface
{
    public interface IDepartmentMessageRequestData
    {
        [JsonPropertyName("Enabled")]
        string Enabled { get; set; }

        [JsonPropertyName("ImgBase64")]
        string ImgBase64 { get; set; }

        /// <summary>
        /// The JSON key is PowerBy, not the property name.
        /// </summary>
        [JsonPropertyName("PowerBy")]
        string PoweredBy { get; set; }

        [JsonPropertyName("Contact")]
        string Contact { get; set; }
    }
}
