// STAND-IN for the payments provider's HTTP API. It is not the provider and holds none of its
// logic: it lets PELNODEX run and be tested on one machine. Every answer is built from the request:
//   - GET /                 readiness probe.
//   - POST /<any path>      needs the Token (a JWT: three dot-separated parts) and Authorisedkey
//                           headers, else 401 {"status": false, ...}. A body that is not JSON gets 400.
//                           A path with an empty segment ("//", as a leading "/" after the base link gives) gets 404.
//   - The answer is { "status": true, "response_code": 1, "message": "Success: <path>",
//     "ackno": "<string>", "refid": "<string>", <every non-null payload field>, <path extras>,
//     "data": { <every non-null payload field>, <path extras> } }.
//     Envelope keys and the "data" object win over payload fields of the same name.
//     refid = the payload's refid / referenceid / ref_id, else "PRV" + 12 hex digits of the request hash.
//     ackno = the payload's ackno, else a 9-digit number derived from the request hash (a JSON number
//     on the AEPS paths whose entities read it as int, a string elsewhere).
//   - The request hash is SHA-256 over the path and the raw body, so the same request gets the same
//     answer. Encrypted bodies ({"body": "..."}, an encrypted "data" string) are echoed, never decrypted.
//   - ProviderPaths.cs holds the table from path to the extra data the project's code reads.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using PELNODEX.Stubs.Provider;

var app = WebApplication.CreateBuilder(args).Build();

app.MapGet("/", () => Results.Json(new { status = true, message = "payments provider stand-in ready" }));

app.MapPost("/{**path}", async (HttpContext http, string? path) =>
{
    var token = http.Request.Headers["Token"].ToString();
    var key = http.Request.Headers["Authorisedkey"].ToString();
    if (string.IsNullOrWhiteSpace(token) || string.IsNullOrWhiteSpace(key) || token.Split('.').Length != 3)
        return Results.Json(Refusal("Token (a JWT) and Authorisedkey headers are required"), statusCode: 401);

    if (http.Request.Path.Value!.Contains("//"))
        return Results.Json(Refusal("No such path"), statusCode: 404);

    using var reader = new StreamReader(http.Request.Body, Encoding.UTF8);
    var raw = await reader.ReadToEndAsync();
    JsonObject payload;
    try
    {
        payload = string.IsNullOrWhiteSpace(raw) ? new JsonObject() : JsonNode.Parse(raw) as JsonObject ?? new JsonObject();
    }
    catch (JsonException)
    {
        return Results.Json(Refusal("Request body is not JSON"), statusCode: 400);
    }

    var route = (path ?? "").Trim('/').ToLowerInvariant();
    var answer = Answer.Build(route, payload, raw, $"{http.Request.Scheme}://{http.Request.Host}");
    return Results.Content(answer.ToJsonString(), "application/json");
});

app.Run();

static object Refusal(string message) => new { status = false, response_code = 0, message };

namespace PELNODEX.Stubs.Provider
{
    /// <summary>The generic builder: envelope + payload echo + the path's extras (ProviderPaths.Extras).</summary>
    public sealed class Answer
    {
        static readonly string[] EnvelopeKeys = ["status", "response_code", "message", "ackno", "refid", "data"];

        public required string Path { get; init; }
        public required JsonObject Payload { get; init; }
        public required JsonObject Root { get; init; }
        public required JsonObject Data { get; init; }
        public required string BaseUrl { get; init; }
        public required string Raw { get; init; }
        public required int AckNo { get; init; }
        public string Refid => Root["refid"]!.GetValue<string>();

        public static JsonObject Build(string path, JsonObject payload, string raw, string baseUrl)
        {
            var refid = Text(payload, "refid") ?? Text(payload, "referenceid") ?? Text(payload, "ref_id")
                        ?? "PRV" + Convert.ToHexString(Sha(path + "\n" + raw))[..12];
            var ackNo = 100_000_000 + (int)(Hash(path + "\n" + raw, "ackno") % 900_000_000);
            var root = new JsonObject
            {
                ["status"] = true,
                ["response_code"] = 1,
                ["message"] = $"Success: {path}",
                ["ackno"] = Text(payload, "ackno") ?? ackNo.ToString(),
                ["refid"] = refid,
            };
            var data = new JsonObject();
            foreach (var (k, v) in payload)
            {
                if (v is null) continue;
                data[k] = v.DeepClone();
                if (!EnvelopeKeys.Contains(k)) root[k] = v.DeepClone();
            }
            var answer = new Answer { Path = path, Payload = payload, Root = root, Data = data, BaseUrl = baseUrl, Raw = raw, AckNo = ackNo };
            if (ProviderPaths.Extras.TryGetValue(path, out var extra)) extra(answer);
            root["data"] = data;
            return root;
        }

        /// <summary>The payload's value for a key as text (numbers too), or null.</summary>
        public string? P(string key) => Text(Payload, key);

        /// <summary>A number in [min, max) derived from the request and a salt: the same request gives the same number.</summary>
        public long N(string salt, long min, long max) => min + (long)(Hash(Path + "\n" + Raw, salt) % (ulong)(max - min));

        /// <summary>An id derived from the request and a salt: prefix + 10 hex digits.</summary>
        public string Id(string prefix, string salt) => prefix + Convert.ToHexString(Sha(Path + "\n" + Raw + "\n" + salt))[..10];

        /// <summary>A numeric string of the given length derived from the request and a salt.</summary>
        public string Digits(string salt, int length) =>
            string.Concat(Sha(Path + "\n" + Raw + "\n" + salt).Take(length).Select(b => (char)('0' + b % 10)));

        static string? Text(JsonObject o, string key) =>
            o.TryGetPropertyValue(key, out var v) && v is JsonValue jv
                ? jv.GetValueKind() == JsonValueKind.String ? jv.GetValue<string>() : jv.ToJsonString()
                : null;

        static byte[] Sha(string s) => SHA256.HashData(Encoding.UTF8.GetBytes(s));
        static ulong Hash(string s, string salt) => BitConverter.ToUInt64(Sha(s + "\n" + salt), 0);
    }
}
