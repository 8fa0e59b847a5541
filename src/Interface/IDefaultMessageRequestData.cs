/*
 * Groups a subject, department details and extra messages. Subject has no JSON name attribute, so
 * the serializer's naming policy decides its key.
 */
using RabbitMailHelper.Model;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace RabbitMailHelper.Interface
{
    public interface IDefaultMessageRequestData
    {
        string Subject { get; set; }

        [JsonPropertyName("Department")]
        IDepartmentMessageRequestData Department { get; set; }

        [JsonPropertyName("ExtraMessages")]
        ICollection<DefaultMessage> ExtraMessages { get; set; }
    }
}
