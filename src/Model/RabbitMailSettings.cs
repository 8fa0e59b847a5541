/*
 * Holds the API base URL and key that RabbitMailService reads.
 */
namespace RabbitMailHelper.Model
{
    public class RabbitMailSettings
    {
        public string? RabbitMailApiUrl { get; set; }
        public string? RabbitMailApiKey { get; set; }
    }
}
