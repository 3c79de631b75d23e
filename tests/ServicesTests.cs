/*
 * Exercises each entity's API controller end to end through an in-memory server that uses the
 * app's own Web API routes. Each test first empties its table through the context with raw SQL,
 * then sends JSON requests synchronously and inspects status codes, headers and parsed bodies.
 * Theories repeat the same request sequence for every entity route, taking the key name and sample
 * JSON values as parameters.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using Services.Controllers;
using Services.Models;
using Xunit;

namespace Services.Tests
{
    // Runs against the MariaDB database that setup.sh made; each test clears the table it uses.
    public class ServicesTests
    {
        private static HttpClient Client()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            return new HttpClient(new HttpServer(config)) { BaseAddress = new System.Uri("http://localhost/api/") };
        }

        /// <summary>
        /// Runs DELETE against the table named by the route plus "s", e.g. "ExamTable" gives
        /// ExamTables, so each test starts from an empty table without calling the API.
        /// </summary>
        private static void Clear(string route)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                entities.Database.ExecuteSqlCommand("DELETE FROM " + route + "s");
            }
        }

        /// <summary>
        /// Blocks on Result so tests stay synchronous; a null json sends no body, as for GET.
        /// </summary>
        private static HttpResponseMessage Send(HttpClient client, HttpMethod method, string uri, string json)
        {
            var request = new HttpRequestMessage(method, uri);
            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }
            return client.SendAsync(request).Result;
        }

        /// <summary>
        /// Reads the whole body and parses it as JSON, so an empty or non-JSON body throws.
        /// </summary>
        private static JToken Body(HttpResponseMessage response)
        {
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Posts a row with key 5, expects 201 and a Location of api/{route}/5, reads that location
        /// back, updates the field, then lists the table. Values are raw JSON literals, so strings
        /// keep their quotes and FeeStructureTable uses numbers.
        /// </summary>
        [Theory]
        [InlineData("AttendanceTable", "Std_ID", "Status", "\"Present\"", "\"Absent\"")]
        [InlineData("ClassLectureTable", "Lecture_ID", "Subject", "\"Maths\"", "\"Physics\"")]
        [InlineData("ClassTable", "Class_ID", "ClassName", "\"One\"", "\"Two\"")]
        [InlineData("ExamTable", "Exam_ID", "ExamType", "\"Mid\"", "\"Final\"")]
        [InlineData("FeeStructureTable", "Fee_ID", "Class_ID", "3", "4")]
        [InlineData("LeaveTable", "Leave_ID", "LeaveType", "\"Sick\"", "\"Casual\"")]
        [InlineData("MeetingsTable", "Meeting_ID", "meet_Description", "\"PTM\"", "\"Staff\"")]
        [InlineData("NoticeBoardTable", "Notice_ID", "NoticeText", "\"Holiday\"", "\"Exam\"")]
        [InlineData("ParentChildTable", "Child_ID", "StdName", "\"Ali\"", "\"Sara\"")]
        public void CreateGetUpdateList(string route, string key, string field, string created, string updated)
        {
            Clear(route);
            using (var client = Client())
            {
                var post = Send(client, HttpMethod.Post, route, "{\"" + key + "\":5,\"" + field + "\":" + created + "}");
                Assert.Equal(HttpStatusCode.Created, post.StatusCode);
                Assert.Equal("http://localhost/api/" + route + "/5", post.Headers.Location.ToString());

                var get = Send(client, HttpMethod.Get, post.Headers.Location.ToString(), null);
                Assert.Equal(HttpStatusCode.OK, get.StatusCode);
                // Unformatted serialisation gives back the same literal that was posted, e.g.
                // "Maths" with quotes or 3.
                Assert.Equal(created, Body(get)[field].ToString(Newtonsoft.Json.Formatting.None));

                var put = Send(client, HttpMethod.Put, route + "/5", "{\"" + key + "\":5,\"" + field + "\":" + updated + "}");
                Assert.Equal(HttpStatusCode.OK, put.StatusCode);

                // Assert.Single fails unless the list holds exactly one row, so a PUT that added a
                // row instead of replacing it is caught.
                var row = Assert.Single(Body(Send(client, HttpMethod.Get, route, null)));
                Assert.Equal(updated, row[field].ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        /// <summary>
        /// On an empty table, GET and PUT for id 9 must return 404 with messages built from the
        /// noun; a second POST with key 1 must return 400; a PUT of an empty object on id 1 must
        /// succeed.
        /// </summary>
        [Theory]
        [InlineData("AttendanceTable", "Std_ID", "Student")]
        [InlineData("ClassLectureTable", "Lecture_ID", "Lecture")]
        [InlineData("ClassTable", "Class_ID", "Class")]
        [InlineData("ExamTable", "Exam_ID", "Exam")]
        [InlineData("FeeStructureTable", "Fee_ID", "Fee")]
        [InlineData("LeaveTable", "Leave_ID", "Leave")]
        [InlineData("MeetingsTable", "Meeting_ID", "Meeting")]
        [InlineData("NoticeBoardTable", "Notice_ID", "Notice")]
        [InlineData("ParentChildTable", "Child_ID", "Notice")]
        public void MissingIdDuplicateAndKeylessUpdate(string route, string key, string noun)
        {
            Clear(route);
            using (var client = Client())
            {
                var get = Send(client, HttpMethod.Get, route + "/9", null);
                Assert.Equal(HttpStatusCode.NotFound, get.StatusCode);
                Assert.Equal(noun + " with Id 9 not found", (string)Body(get)["Message"]);

                var put = Send(client, HttpMethod.Put, route + "/9", "{\"" + key + "\":9}");
                Assert.Equal(HttpStatusCode.NotFound, put.StatusCode);
                Assert.Equal(noun + " with Id 9 not found to update", (string)Body(put)["Message"]);

                Assert.Equal(HttpStatusCode.Created, Send(client, HttpMethod.Post, route, "{\"" + key + "\":1}").StatusCode);
                Assert.Equal(HttpStatusCode.BadRequest, Send(client, HttpMethod.Post, route, "{\"" + key + "\":1}").StatusCode);
                // The body has no key, so the expected key 1 in the response can only come from
                // the URL.
                var keyless = Send(client, HttpMethod.Put, route + "/1", "{}");
                Assert.Equal(HttpStatusCode.OK, keyless.StatusCode);
                Assert.Equal(1, (int)Body(keyless)[key]);
            }
        }

        /// <summary>
        /// Calls the MVC controller directly, bypassing routing, and checks the title its view
        /// receives.
        /// </summary>
        [Fact]
        public void HomePageShowsItsTitle()
        {
            var result = new HomeController().Index();

            Assert.IsType<ViewResult>(result);
            Assert.Equal("Home Page", ((ViewResult)result).ViewBag.Title);
        }
    }
}
