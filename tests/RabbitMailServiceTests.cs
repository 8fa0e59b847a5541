using System.Net;
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using RabbitMailHelper.DI;
using RabbitMailHelper.Interface;
using RabbitMailHelper.MessageRequest;
using RabbitMailHelper.Model;
using Xunit;

namespace RabbitMailHelper.Tests
{
    /// <summary>
    /// Registers the library as a caller does; only the network is replaced by a recording handler.
    /// </summary>
    public class RabbitMailServiceTests
    {
        private const string ApiUrl = "http://localhost/mail/";
        private const string ApiKey = "test-key";

        private readonly RecordingHandler _handler = new RecordingHandler();
        private readonly IRabbitMailService _service;

        public RabbitMailServiceTests()
        {
            var configuration = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string?>
                {
                    ["RabbitMailSettings:RabbitMailApiUrl"] = ApiUrl,
                    ["RabbitMailSettings:RabbitMailApiKey"] = ApiKey
                })
                .Build();
            var services = new ServiceCollection();
            services.AddRabbitMailService(configuration);
            services.ConfigureHttpClientDefaults(b => b.ConfigurePrimaryHttpMessageHandler(() => _handler));
            _service = services.BuildServiceProvider().GetRequiredService<IRabbitMailService>();
        }

        [Fact]
        public async Task HtmlMailAsyncPostsRequestWithDefaultsAndAttachment()
        {
            var attachment = new MessageRequestAttachment { FileName = "a.txt", ContentType = "text/plain", Content = "aGk=" };

            await _service.SendMessageAsync("Hello", "<p>Hi</p>", new[] { "a@x.example" }, new[] { "c@x.example" }, attachments: new IMessageRequestAttachment[] { attachment });

            var sent = Assert.Single(_handler.Requests);
            Assert.Equal("POST", sent.Method);
            Assert.Equal(ApiUrl + "send-html", sent.Url);
            Assert.Equal(ApiKey, sent.ApiKey);
            var body = sent.Body;
            Assert.Equal("Hello", body.GetProperty("subject").GetString());
            Assert.Equal("a@x.example", body.GetProperty("toEmails")[0].GetString());
            Assert.Equal("c@x.example", body.GetProperty("ccEmails")[0].GetString());
            Assert.Equal("<p>Hi</p>", body.GetProperty("templateContent").GetString());
            Assert.Equal(0, body.GetProperty("templateId").GetInt32());
            Assert.Equal("desk@mailer.example", body.GetProperty("fromEmail").GetString());
            Assert.Equal("Desk", body.GetProperty("fromName").GetString());
            var sentAttachment = body.GetProperty("attachments")[0];
            Assert.Equal("a.txt", sentAttachment.GetProperty("FileName").GetString());
            Assert.Equal("text/plain", sentAttachment.GetProperty("ContentType").GetString());
            Assert.Equal("aGk=", sentAttachment.GetProperty("Content").GetString());
            await Assert.ThrowsAsync<ObjectDisposedException>(() => Assert.Single(_handler.Responses).Content.ReadAsStringAsync());
        }

        [Fact]
        public void HtmlMailSyncSendsNoBlankCopyAddress()
        {
            _service.SendMessage("Hello", "<p>Hi</p>", "a@x.example", ccAddress: "", bccAddress: "b@x.example");

            var body = Assert.Single(_handler.Requests).Body;
            Assert.Equal(JsonValueKind.Null, body.GetProperty("ccEmails").ValueKind);
            Assert.Equal(new[] { "b@x.example" }, body.GetProperty("bccEmails").EnumerateArray().Select(e => e.GetString()));
            Assert.Throws<ObjectDisposedException>(() => Assert.Single(_handler.Responses).Content.ReadAsStringAsync().GetAwaiter().GetResult());
        }

        [Fact]
        public async Task ErrorStatusFailsAsyncAndSyncSend()
        {
            _handler.Status = HttpStatusCode.Unauthorized;

            await Assert.ThrowsAsync<HttpRequestException>(() => _service.SendMessageAsync("Hello", "<p>Hi</p>", new[] { "a@x.example" }));
            Assert.Throws<HttpRequestException>(() => _service.SendMessage("Hello", "<p>Hi</p>", new[] { "a@x.example" }));
        }

        [Fact]
        public async Task SingleAddressMailWithOrWithoutSenderNamed()
        {
            await _service.SendMessageAsync("Hello", "<p>Hi</p>", "a@x.example", fromAddress: "me@x.example");
            _service.SendMessage("Hello", "<p>Hi</p>", "a@x.example");

            Assert.Equal("me@x.example", _handler.Requests[0].Body.GetProperty("fromEmail").GetString());
            Assert.Equal("desk@mailer.example", _handler.Requests[1].Body.GetProperty("fromEmail").GetString());
            Assert.All(_handler.Requests, r => Assert.Equal("a@x.example", r.Body.GetProperty("toEmails").EnumerateArray().Single().GetString()));
        }

        [Fact]
        public async Task OtpMailPostsTemplateRequestWithData()
        {
            var request = new RabbitMessageRequest
            {
                Subject = "Your code",
                ToEmails = new[] { "a@x.example" },
                TemplateId = 1,
                Data = new VerifyOtpMessageRequestData
                {
                    Fullname = "Ann Lee",
                    Ref = "R1",
                    Otp = "123456",
                    Duration = "5",
                    Department = new DepartmentMessageRequestData { Enabled = "true", PoweredBy = "Desk team" }
                }
            };

            await _service.SendMessageAsync(request);

            var sent = Assert.Single(_handler.Requests);
            Assert.Equal(ApiUrl + "send", sent.Url);
            var data = sent.Body.GetProperty("data");
            Assert.Equal("Ann Lee", data.GetProperty("Fullname").GetString());
            Assert.Equal("R1", data.GetProperty("Ref").GetString());
            Assert.Equal("123456", data.GetProperty("Otp").GetString());
            Assert.Equal("5", data.GetProperty("Duration").GetString());
            Assert.Equal("Desk team", data.GetProperty("Department").GetProperty("PowerBy").GetString());
        }

        [Fact]
        public void DefaultMailSyncCarriesTextAndBlockMessages()
        {
            var request = new RabbitMessageRequest
            {
                Subject = "News",
                ToEmails = new[] { "a@x.example" },
                Data = new DefaultMessageRequestData
                {
                    Subject = "News",
                    ExtraMessages = new List<DefaultMessage>
                    {
                        new DefaultMessage(new TextMessage("plain line")),
                        new DefaultMessage(new BlockMessage("block line"))
                    }
                }
            };

            _service.SendMessage(request);

            var sent = Assert.Single(_handler.Requests);
            Assert.Equal(ApiUrl + "send-html", sent.Url);
            var extra = sent.Body.GetProperty("data").GetProperty("ExtraMessages");
            Assert.Equal("plain line", extra[0].GetProperty("TextMessage").GetProperty("message").GetString());
            Assert.Equal(JsonValueKind.Null, extra[0].GetProperty("BlockMessage").ValueKind);
            Assert.Equal("block line", extra[1].GetProperty("BlockMessage").GetProperty("message").GetString());
            Assert.Equal(JsonValueKind.Null, extra[1].GetProperty("TextMessage").ValueKind);
        }

        [Fact]
        public void RegistrationWithoutSettingsSectionThrows()
        {
            var configuration = new ConfigurationBuilder().Build();

            var error = Assert.Throws<Exception>(() => new ServiceCollection().AddRabbitMailService(configuration));

            Assert.Equal("RabbitMailSettings section is missing in the configuration.", error.Message);
        }

        private record SentRequest(string Method, string Url, string? ApiKey, JsonElement Body);

        /// <summary>
        /// Records each request and its response, and answers with Status.
        /// </summary>
        private class RecordingHandler : HttpMessageHandler
        {
            public List<SentRequest> Requests { get; } = new List<SentRequest>();
            public List<HttpResponseMessage> Responses { get; } = new List<HttpResponseMessage>();
            public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var json = await request.Content!.ReadAsStringAsync(cancellationToken);
                var apiKey = request.Headers.TryGetValues("ApiKey", out var values) ? values.Single() : null;
                Requests.Add(new SentRequest(request.Method.Method, request.RequestUri!.ToString(), apiKey, JsonDocument.Parse(json).RootElement));
                var response = new HttpResponseMessage(Status) { Content = new StringContent("{}") };
                Responses.Add(response);
                return response;
            }
        }
    }
}
