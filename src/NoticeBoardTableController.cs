/*
 * Serves NoticeBoardTable rows over Web API: list, fetch by Notice_ID, insert, and update a
 * notice's date, text and Class_ID. Every action owns a separate Database1Entities context that is
 * disposed when it returns, so no data is cached between calls. An unknown ID yields 404, and
 * errors during insert or update yield 400.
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
    public class NoticeBoardTableController : ApiController
    {
        [HttpGet]
        public IEnumerable<NoticeBoardTable> GetNotice()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // Calling ToList here forces the query to execute before disposal, so the caller
                // receives an in-memory list.
                return entities.NoticeBoardTables.ToList();
            }

        }
        [HttpGet]

        public HttpResponseMessage GetNotice(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // With no row matching Notice_ID this is null, and the reply becomes 404 with the
                // ID in the message.
                var entity = entities.NoticeBoardTables.FirstOrDefault(e => e.Notice_ID == id);

                if (entity != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, entity);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Notice with Id " + id.ToString() + " not found");
                }
            }
        }

        [HttpPost]

        public HttpResponseMessage PostNotice([FromBody]NoticeBoardTable Notice)

        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.NoticeBoardTables.Add(Notice);
                    entities.SaveChanges();
                    var message = Request.CreateResponse(HttpStatusCode.Created, Notice);
                    // Trailing slashes are trimmed before appending, so both NoticeBoardTable and
                    // NoticeBoardTable/ with saved ID 4 give NoticeBoardTable/4.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Notice.Notice_ID.ToString());
                    return message;

                }
            }
            catch (Exception ex)
            {
                // Exceptions from adding or saving become a 400 carrying the exception.
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        [HttpPut]

        public HttpResponseMessage PutNotice(int id, [FromBody]NoticeBoardTable Notice)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var entity = entities.NoticeBoardTables.FirstOrDefault(e => e.Notice_ID == id);
                    if (entity == null)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Notice with Id " + id.ToString() + " not found to update");
                    }

                    else
                    {

                        entity.Notice_ID = id;
                        // NoticeDate, NoticeText and Class_ID come from the body and the key is
                        // kept at the route id; a null body fails here and is caught as 400.
                        entity.NoticeDate = Notice.NoticeDate;
                        entity.NoticeText = Notice.NoticeText;
                        entity.Class_ID = Notice.Class_ID;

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
