using RabbitMailHelper.Interface;
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Model
{
    /// <summary>
    /// Field names are fixed by JsonPropertyName. PoweredBy is written as "PowerBy", so renaming
    /// the property does not change the JSON.
    /// </summary>
    public class DepartmentMessageRequestData : IDepartmentMessageRequestData
    {
        /// <summary>
        /// Display department name or not.
        /// </summary>
        [JsonPropertyName("Enabled")]
        public string? Enabled { get; set; }

        /// <summary>
        /// Department logo.
        /// </summary>
        [JsonPropertyName("ImgBase64")]
        public string? ImgBase64 { get; set; }

        /// <summary>
        /// Create by text below department information.
        /// </summary>
        [JsonPropertyName("PowerBy")]
        public string? PoweredBy { get; set; }

        /// <summary>
        /// Department contact information.
        /// </summary>
        [JsonPropertyName("Contact")]
        public string? Contact { get; set; }
    }
}
