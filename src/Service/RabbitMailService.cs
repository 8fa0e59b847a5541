/*
 * Sends email through an HTTP mail API, in both awaitable and blocking forms. The string-based
 * overloads wrap single addresses into arrays and call CreateRequest to build a
 * RabbitMessageRequest. They then hand it to the IMessageRequest overload, which serializes it to
 * JSON and posts it with an ApiKey header. That overload throws when the response status is not
 * successful. Every send from one instance shares the settings and the single HttpClient captured
 * in the constructor.
 */
using RabbitMailHelper.Interface;
using RabbitMailHelper.MessageRequest;
using RabbitMailHelper.Model;
using Microsoft.Extensions.Options;
using System.Net.Http.Json;
using System.Text.Json;

namespace RabbitMailHelper.Service
{
    public class RabbitMailService : IRabbitMailService
    {
        private readonly HttpClient _httpClient;
        private readonly RabbitMailSettings _settings;

        public RabbitMailService(IOptions<RabbitMailSettings> settings, IHttpClientFactory httpClientFactory)
        {
            // A null options Value fails here at construction instead of at the first send.
            _settings = settings.Value?? throw new ArgumentNullException(nameof(settings));
            // The client is created once and reused for every call made on this instance.
            _httpClient = httpClientFactory.CreateClient();
        }

        public Task SendMessageAsync(string subject, string body, string[] to, string[]? cc = null, string[]? bcc = null, string fromAddress = "desk@mail.example", string fromName = "Desk", IMessageRequestAttachment[]? attachments = null)
        {
            var request = CreateRequest(subject, body, to, cc, bcc, fromAddress, fromName, attachments);

            return SendMessageAsync(request);
        }

        /// <summary>
        /// Null or empty cc and bcc become null instead of a one-element array: ccAddress "" gives
        /// cc null, while "a@x" gives ["a@x"]. toAddress is always wrapped.
        /// </summary>
        public Task SendMessageAsync(string subject, string body, string toAddress, string? ccAddress = "", string? bccAddress = "", string fromAddress = "desk@mail.example", string fromName = "Desk", IMessageRequestAttachment[]? attachments = null)
        {
            return SendMessageAsync(subject, body, new string[] { toAddress }, cc: string.IsNullOrEmpty(ccAddress) ? null : new string[] { ccAddress }, bcc: string.IsNullOrEmpty(bccAddress) ? null : new string[] { bccAddress }, fromAddress, fromName, attachments);
        }
        /// <summary>
        /// Sends to one recipient with no copies. It has no defaults, so all six arguments must be
        /// given.
        /// </summary>
        public Task SendMessageAsync(string subject, string body, string toAddress, string fromAddress, string fromName, IMessageRequestAttachment[]? attachments)
        {
            return SendMessageAsync(subject, body, new string[] { toAddress }, cc: null, bcc: null, fromAddress, fromName, attachments);
        }

        public async Task SendMessageAsync(IMessageRequest request)
        {
            // The endpoint is chosen by TemplateId: 5 gives "send", while 0 or any negative value
            // gives "send-html".
            var path = request.TemplateId > 0 ? "send" : "send-html";
            var url = _settings.RabbitMailApiUrl + path;
            var jsonOption = new JsonSerializerOptions()
            {
                WriteIndented = true
            };

            // The generic type here is IMessageRequest, so System.Text.Json writes only the
            // properties declared on that interface, not extra ones on the concrete class.
            var postBody = JsonSerializer.Serialize(request, jsonOption);

            using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new StringContent(postBody, System.Text.Encoding.UTF8, "application/json")
            })
            {
                // The key goes on this request's headers rather than on the shared client, so it
                // is set afresh for each send.
                requestMessage.Headers.Add("ApiKey", _settings.RabbitMailApiKey);

                // Send body.
                using var response = await _httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead);
                // A non-2xx status throws HttpRequestException. Because of ResponseHeadersRead,
                // the response body is never read before disposal.
                response.EnsureSuccessStatusCode();
            }
        }

        /// <summary>
        /// Blocking twin of the array-based async overload, with the same request building.
        /// </summary>
        public void SendMessage(string subject, string body, string[] to, string[]? cc = null, string[]? bcc = null, string fromAddress = "desk@mail.example", string fromName = "Desk", IMessageRequestAttachment[]? attachments = null)
        {
            var request = CreateRequest(subject, body, to, cc, bcc, fromAddress, fromName, attachments);

            SendMessage(request);
        }

        public void SendMessage(string subject, string body, string toAddress, string? ccAddress = "", string? bccAddress = "", string fromAddress = "desk@mail.example", string fromName = "Desk", IMessageRequestAttachment[]? attachments = null)
        {
            // Same rule for empty cc and bcc as the async single-address overload.
            SendMessage(subject, body, new string[] { toAddress }, cc: string.IsNullOrEmpty(ccAddress) ? null : new string[] { ccAddress }, bcc: string.IsNullOrEmpty(bccAddress) ? null : new string[] { bccAddress }, fromAddress, fromName, attachments);
        }

        public void SendMessage(string subject, string body, string toAddress, string fromAddress, string fromName, IMessageRequestAttachment[]? attachments)
        {
            SendMessage(subject, body, new string[] { toAddress }, cc: null, bcc: null, fromAddress, fromName, attachments);
        }

        /// <summary>
        /// Blocks on the async send, with the same endpoint, serialization and header steps as the
        /// async version. Keep the two in step when changing either.
        /// </summary>
        public void SendMessage(IMessageRequest request)
        {
            var path = request.TemplateId > 0 ? "send" : "send-html";
            var url = _settings.RabbitMailApiUrl + path;
            var jsonOption = new JsonSerializerOptions()
            {
                WriteIndented = true
            };

            var postBody = JsonSerializer.Serialize(request, jsonOption);

            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, url);
            requestMessage.Content = new StringContent(postBody, System.Text.Encoding.UTF8, "application/json");

            // Disposing the request message also disposes its string content once the call
            // finishes or throws.
            using (requestMessage)
            {
                requestMessage.Headers.Add("ApiKey", _settings.RabbitMailApiKey);

                // Send body.
                using var response = _httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult();
                response.EnsureSuccessStatusCode();
            }
        }

        /// <summary>
        /// Maps the parameters onto the request, with body stored as TemplateContent. Attachments
        /// are copied into a new list, and null stays null.
        /// </summary>
        private static RabbitMessageRequest CreateRequest(string subject, string body, string[] to, string[]? cc, string[]? bcc, string fromAddress, string fromName, IMessageRequestAttachment[]? attachments) {
            return new RabbitMessageRequest
            {
                Subject = subject,
                TemplateContent = body,
                FromEmail = fromAddress,
                FromName = fromName,
                ToEmails = to,
                CcEmails = cc,
                BccEmails = bcc,
                Attachments = attachments != null ? attachments.ToList() : null
            };
        }
    }
}
