// Stand-in for the mail web API that RabbitMailHelper posts to. It answers POST /send-html and
// POST /send, checks the ApiKey header, and writes each mail it is asked to send as an .eml file
// into the Outbox folder instead of delivering it.
using System.Net.Mail;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

var apiKey = app.Configuration["ApiKey"];
var sender = app.Configuration["From"]!;
var outbox = Path.Combine(app.Environment.ContentRootPath, app.Configuration["Outbox"]!);
Directory.CreateDirectory(outbox);
var pickupLock = new object();

app.MapPost("/send-html", (HttpRequest request, JsonElement body) => Send(request, body, true));
app.MapPost("/send", (HttpRequest request, JsonElement body) => Send(request, body, false));

app.Run();

IResult Send(HttpRequest request, JsonElement body, bool html)
{
    if (request.Headers["ApiKey"] != apiKey)
    {
        return Results.Unauthorized();
    }

    var subject = Text(body, "subject");
    var to = List(body, "toEmails");
    if (string.IsNullOrEmpty(subject) || to.Length == 0)
    {
        return Results.BadRequest();
    }

    var fromEmail = Text(body, "fromEmail");
    using var mail = new MailMessage
    {
        From = string.IsNullOrEmpty(fromEmail) ? new MailAddress(sender) : new MailAddress(fromEmail, Text(body, "fromName")),
        Subject = subject,
        IsBodyHtml = html,
        Body = html
            ? Text(body, "templateContent") ?? ""
            : $"Template {body.GetProperty("templateId").GetInt32()}\n\n{(body.TryGetProperty("data", out var data) ? data.GetRawText() : "null")}"
    };
    var replyTo = Text(body, "replyToEmail");
    if (!string.IsNullOrEmpty(replyTo))
    {
        mail.ReplyToList.Add(replyTo);
    }
    foreach (var address in to)
    {
        mail.To.Add(address);
    }
    foreach (var address in List(body, "ccEmails"))
    {
        mail.CC.Add(address);
    }
    foreach (var address in List(body, "bccEmails"))
    {
        mail.Bcc.Add(address);
    }
    if (body.TryGetProperty("attachments", out var attachments) && attachments.ValueKind == JsonValueKind.Array)
    {
        foreach (var attachment in attachments.EnumerateArray())
        {
            var content = new MemoryStream(Convert.FromBase64String(Text(attachment, "Content") ?? ""));
            mail.Attachments.Add(new Attachment(content, Text(attachment, "FileName"), Text(attachment, "ContentType")));
        }
    }

    string path;
    lock (pickupLock)
    {
        var before = Directory.GetFiles(outbox);
        using var smtp = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = outbox };
        smtp.Send(mail);
        path = Directory.GetFiles(outbox).Except(before).Single();
    }
    Console.WriteLine($"{path}: {subject} -> {string.Join(", ", mail.To.Concat(mail.CC).Concat(mail.Bcc))}");
    return Results.Ok();
}

static string? Text(JsonElement element, string name)
{
    return element.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
}

static string[] List(JsonElement element, string name)
{
    return element.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.Array
        ? value.EnumerateArray().Select(e => e.GetString()!).ToArray()
        : Array.Empty<string>();
}
