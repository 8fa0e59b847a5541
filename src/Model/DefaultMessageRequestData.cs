using RabbitMailHelper.Interface;

namespace RabbitMailHelper.Model
{
    /// <summary>
    /// Shared data for default messages. Any null member is left for the API to fill in or ignore.
    /// </summary>
    public class DefaultMessageRequestData : IDefaultMessageRequestData
    {
        /// <summary>
        /// Email subject.
        /// </summary>
        public string? Subject { get; set; }

        /// <summary>
        /// Department information.
        /// Default will use department info of the api key data.
        /// </summary>
        public IDepartmentMessageRequestData? Department { get; set; }

        /// <summary>
        /// Extra messages.
        /// </summary>
        public ICollection<DefaultMessage>? ExtraMessages { get; set; }
    }
}
