using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace ZalveNix.Tests
{
    public class ApiTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private static readonly byte[] Png = [0x89, 1], OtherPng = [0x89, 2];
        private readonly HttpClient _client;

        public ApiTests(WebApplicationFactory<Program> factory)
        {
            var database = $"Data Source={Path.GetTempFileName()}";
            _client = factory.WithWebHostBuilder(x => x.UseSetting("ConnectionStrings:DefaultConnection", database)).CreateClient();
        }

        [Fact]
        public async Task SignInTokenOpensAuthorizedEndpoints()
        {
            await SendAsync("GET Developers/dropdown", null, HttpStatusCode.Unauthorized);
            var user = new { UserName = "mona", Email = "mona@test.com", Password = "Passw0rd!" };
            await SendAsync("POST Authentication/register", user);
            _client.DefaultRequestHeaders.Add("Authorization", $"Bearer {Get(await OkAsync("POST Authentication/login", user), "token")}");
            await SendAsync("GET Developers/dropdown");
            for (var i = 0; i < 5; i++)
                await BadAsync("Email or password is incorrect", "POST Authentication/login", new { user.Email, Password = "Wrong1!" });
            await SendAsync("POST Authentication/login", user, HttpStatusCode.BadRequest);
        }

        [Fact]
        public async Task CurrenciesAndCustomers()
        {
            Assert.Equal(["EGP", "USD"], All(await OkAsync("GET Currenceis")));
            await SendAsync("POST Customers", new { Name = "Ali", Email = "ali@test.com" });
            await BadAsync("Email is already registered", "POST Customers", new { Name = "Ali 2", Email = "ali@test.com" });
            Assert.Equal(["Ali"], All(await OkAsync("GET Customers")));
        }

        [Theory]
        [InlineData("Districts", "District")]
        [InlineData("Finishings", "Finishing")]
        public async Task LookupsKeepUniqueNames(string route, string label)
        {
            var id = Get(await OkAsync($"POST {route}/Create", new { Name = "Alpha", NameInArabic = "ألفا" }), "id");
            await SendAsync($"POST {route}/Create", new { Name = "Beta" });
            Assert.Equal(["Alpha"], All(await OkAsync($"POST {route}", new { Name = "ألف" })));
            await SendAsync($"PUT {route}/{id}", new { Name = "Gamma" });
            Assert.Equal("Gamma", Get(await OkAsync($"GET {route}/{id}"), "name"));
            Assert.Equal(["Gamma", "Beta"], All(await OkAsync($"GET {route}/dropdown")));
            await BadAsync($"{label} already exists", $"POST {route}/Create", new { Name = "Beta" });
            await BadAsync($"{label} not found", $"PUT {route}/9", new { Name = "Delta" });
        }

        [Fact]
        public async Task TypesAreRenamedAndDeleted()
        {
            var id = Get(await OkAsync("POST Types", new { Name = "Villa" }), "id");
            await SendAsync("PUT Types", new { Id = id, Name = "Twin" });
            Assert.Equal("Twin", Get(await OkAsync($"GET Types/{id}"), "name"));
            await SendAsync($"DELETE Types/{id}");
            await BadAsync("Type not found", $"GET Types/{id}");
        }

        [Fact]
        public async Task DevelopersKeepPicturesAndUniqueNames()
        {
            await SignInAsync();
            var id = Get(await OkAsync("POST Developers", Form("Name", "Emaar", "Picture", Png)), "id");
            await SendAsync("PUT Developers", Form("Id", id, "Name", "Emaar Misr", "Picture", OtherPng));
            Assert.Equal(OtherPng, Bytes(await OkAsync($"GET Developers/{id}"), "picture"));
            Assert.Equal(["Emaar Misr"], All(await OkAsync("POST Developers/lite", new { Name = "Misr" })));
            await BadAsync("Developer already exists", "POST Developers", Form("Name", "Emaar Misr"));
        }

        [Fact]
        public async Task ProjectsAndTheirImages()
        {
            var (userId, id) = await CreateProjectAsync();
            var project = await OkAsync($"GET Projects/{id}");
            Assert.Equal([userId, Png], [Get(project, "createdBy"), MainImage(project)]);
            var form = Form("Id", id, "Name", "Bay", "DeveloperId", Get(project, "developerId"), "MainImage", OtherPng);
            Assert.Equal([userId, OtherPng], [Get(project = await OkAsync("PUT Projects", form), "updatedBy"), MainImage(project)]);
            Assert.Equal(["Bay"], All(await OkAsync("POST Projects/lite", new { Name = "Bay" })));
            Assert.Equal(["Bay"], All(await OkAsync("GET Projects/dropDown")));
            foreach (var published in new[] { "True", "False" })
            {
                await SendAsync($"PUT Projects/publish/{id}");
                Assert.Equal(published, Get(await OkAsync($"GET Projects/{id}"), "isPublished"));
            }
            await AssertGalleryAsync($"ProjectImages/{id}");
            await BadAsync("Developer not found", "POST Projects", Form("DeveloperId", 9));
            await SendAsync("GET Projects/9", null, HttpStatusCode.NotFound);
        }

        [Fact]
        public async Task ProductsAndTheirImages()
        {
            var (userId, projectId) = await CreateProjectAsync();
            var id = Get(await OkAsync("POST Products", Form("Name", "Chalet", "ProjectId", projectId, "MainImage", Png)), "id");
            await SendAsync("PUT Products", Form("Id", id, "Name", "Chalet", "Price", 9.5, "ProjectId", projectId));
            var product = await OkAsync($"GET Products/{id}");
            Assert.Equal([userId, userId, "9.5", Png], [Get(product, "createdBy"), Get(product, "updatedBy"), Get(product, "price"), MainImage(product)]);
            Assert.Equal(["Chalet"], All(await OkAsync("POST Products/lite", new { Name = "Chal" })));
            Assert.Equal("True", Get(await OkAsync($"PUT Products/{id}"), "isPublished"));
            await AssertGalleryAsync($"ProductImages/{id}");
            await BadAsync("Project not found", "POST Products", Form("ProjectId", 9));
            await BadAsync("Product not found", "GET Products/9");
        }

        private async Task<string> SignInAsync()
        {
            var user = await OkAsync("POST Authentication/register", new { UserName = "sara", Email = "sara@test.com", Password = "Passw0rd!" });
            _client.DefaultRequestHeaders.Add("Authorization", $"Bearer {Get(user, "token")}");
            return Get(user, "id");
        }

        private async Task<(string, string)> CreateProjectAsync()
        {
            var userId = await SignInAsync();
            var developerId = Get(await OkAsync("POST Developers", Form("Name", "Palm Hills")), "id");
            return (userId, Get(await OkAsync("POST Projects", Form("Name", "Marassi", "DeveloperId", developerId, "MainImage", Png)), "id"));
        }

        private async Task AssertGalleryAsync(string url)
        {
            var images = await OkAsync($"POST {url}", Form("images", Png, "images", OtherPng));
            Assert.Equal([Png, OtherPng], images.EnumerateArray().Select(x => Bytes(x, "image")));
        }

        private static object MainImage(JsonElement owner) => Bytes(Assert.Single(owner.GetProperty("images").EnumerateArray()), "image");

        private static MultipartFormDataContent Form(params object[] fields)
        {
            var form = new MultipartFormDataContent();
            for (var i = 0; i < fields.Length; i += 2)
            {
                if (fields[i + 1] is byte[] bytes)
                    form.Add(new ByteArrayContent(bytes), (string)fields[i], "image.png");
                else
                    form.Add(new StringContent(fields[i + 1].ToString()), (string)fields[i]);
            }
            return form;
        }

        private async Task<string> SendAsync(string request, object body = null, HttpStatusCode status = HttpStatusCode.OK)
        {
            var parts = request.Split(' ');
            var content = body as HttpContent ?? (body == null ? null : JsonContent.Create(body));
            var response = await _client.SendAsync(new HttpRequestMessage(new HttpMethod(parts[0]), $"api/{parts[1]}") { Content = content });
            Assert.Equal(status, response.StatusCode);
            return await response.Content.ReadAsStringAsync();
        }

        private async Task<JsonElement> OkAsync(string request, object body = null)
            => JsonSerializer.Deserialize<JsonElement>(await SendAsync(request, body));

        private async Task BadAsync(string message, string request, object body = null)
            => Assert.Equal(message, await SendAsync(request, body, HttpStatusCode.BadRequest));

        private static string Get(JsonElement item, string name) => item.GetProperty(name).ToString();

        private static byte[] Bytes(JsonElement item, string name) => item.GetProperty(name).GetBytesFromBase64();

        private static IEnumerable<string> All(JsonElement items) => items.EnumerateArray().Select(x => Get(x, "name"));
    }
}
