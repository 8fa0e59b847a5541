using RabbitMailHelper.Interface;

namespace RabbitMailHelper.Model
{
    /// <summary>
    /// Data for a one-time code email. Every field is an optional string, including Duration, so
    /// any formatting or validation is left to the receiver.
    /// </summary>
    public class VerifyOtpMessageRequestData : IVerifyOtpMessageRequestData
    {
        /// <summary>
        /// Payee fullname to display in the email.
        /// Display bottom right corner.
        /// </summary>
        public string? Fullname { get; set; }

        /// <summary>
        /// Payee reference number to display in the email.
        /// Diplay on the right of OTP contents.
        /// </summary>
        public string? Ref { get; set; }

        /// <summary>
        /// OTP code.
        /// </summary>
        public string? Otp { get; set; }

        /// <summary>
        /// OTP expired in 5 minutes default.
        /// </summary>
        public string? Duration { get; set; }

        /// <summary>
        /// Department information.
        /// Default will use department info of the api key data.
        /// </summary>
        public IDepartmentMessageRequestData? Department { get; set; }
    }
}
