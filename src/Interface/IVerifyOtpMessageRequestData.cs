using System.Text.Json.Serialization;

namespace RabbitMailHelper.Interface
{
    /// <summary>
    /// Data for a one-time-password verification message: a full name, a reference, the code and
    /// its duration, all as strings, plus department details.
    /// </summary>
    public interface IVerifyOtpMessageRequestData
    {
        [JsonPropertyName("Fullname")]
        string Fullname { get; set; }

        [JsonPropertyName("Ref")]
        string Ref { get; set; }

        [JsonPropertyName("Otp")]
        string Otp { get; set; }

        [JsonPropertyName("Duration")]
        string Duration { get; set; }

        [JsonPropertyName("Department")]
        IDepartmentMessageRequestData Department { get; set; }
    }
}
