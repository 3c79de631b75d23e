/*
 * Serves MeetingsTable rows over Web API: list, fetch by Meeting_ID, insert, and update a
 * meeting's User_ID and description. Each action uses its own short-lived Database1Entities
 * context inside a using block. Lookups by ID return 404 when nothing matches, and insert and
 * update return 400 with the exception on any failure.
 */
using Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
namespace Services.Controllers
{
    public class MeetingsTableController : ApiController
    {
        [HttpGet]
        public IEnumerable<MeetingsTable> GetMeet()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // The rows are copied into a list before the context is disposed at the end of the
                // using block.
                return entities.MeetingsTables.ToList();
            }

        }
        [HttpGet]

        public HttpResponseMessage GetMeet(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // FirstOrDefault returns null for an unknown Meeting_ID, selecting the 404 branch
                // below.
                var entity = entities.MeetingsTables.FirstOrDefault(e => e.Meeting_ID == id);

                if (entity != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, entity);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Meeting with Id " + id.ToString() + " not found");
                }
            }
        }

        [HttpPost]

        public HttpResponseMessage PostMeet([FromBody]MeetingsTable Meet)

        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.MeetingsTables.Add(Meet);
                    entities.SaveChanges();
                    var message = Request.CreateResponse(HttpStatusCode.Created, Meet);
                    // The URL for the new meeting joins the slash-trimmed request URI and the
                    // saved Meeting_ID, so MeetingsTable/ and ID 9 give MeetingsTable/9.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Meet.Meeting_ID.ToString());
                    return message;

                }
            }
            catch (Exception ex)
            {
                // Add and SaveChanges failures are caught and returned as 400 rather than escaping
                // the action.
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        [HttpPut]

        public HttpResponseMessage PutMeet(int id, [FromBody]MeetingsTable Meet)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var entity = entities.MeetingsTables.FirstOrDefault(e => e.Meeting_ID == id);
                    if (entity == null)
                    { 
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Meeting with Id " + id.ToString() + " not found to update");
                    }

                    else
                    {  

                        entity.Meeting_ID = id;
                        // Only User_ID and meet_Description are taken from the body and no other
                        // column is touched; a null body throws here and returns 400.
                        entity.User_ID = Meet.User_ID;
                        entity.meet_Description = Meet.meet_Description;
                       
                        entities.SaveChanges();
                        return Request.CreateResponse(HttpStatusCode.OK, entity);

                    }
                }
            }
            catch (Exception ex)
            {
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

    }

}
