/*
 * Serves ExamTable rows over Web API in the same shape as the other table controllers: list, fetch
 * by Exam_ID, insert, and update type and date. Each action creates and disposes its own
 * Database1Entities context, so no state outlives a request.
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
    public class ExamTableController : ApiController
    {
        [HttpGet]
        public IEnumerable<ExamTable> GetExam()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // Materializing with ToList before the using block ends keeps the query from
                // running against a disposed context.
                return entities.ExamTables.ToList();
            }

        }
        [HttpGet]

        public HttpResponseMessage GetExam(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // A missing Exam_ID gives null here rather than an exception, leading to the 404
                // reply.
                var entity = entities.ExamTables.FirstOrDefault(e => e.Exam_ID == id);

                if (entity != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, entity);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Exam with Id " + id.ToString() + " not found");
                }
            }
        }

        [HttpPost]

        public HttpResponseMessage PostExam([FromBody]ExamTable Exam)

        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.ExamTables.Add(Exam);
                    entities.SaveChanges();
                    var message = Request.CreateResponse(HttpStatusCode.Created, Exam);
                    // The Location header is the request URI without a trailing slash plus the
                    // saved Exam_ID, so ExamTable/ and ID 3 give ExamTable/3.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Exam.Exam_ID.ToString());
                    return message;

                }
            }
            catch (Exception ex)
            {
                // Any failure in Add or SaveChanges comes back as 400 carrying the exception
                // rather than propagating out of the action.
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        [HttpPut]

        public HttpResponseMessage PutExam(int id, [FromBody]ExamTable Exam)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var entity = entities.ExamTables.FirstOrDefault(e => e.Exam_ID == id);
                    if (entity == null)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Exam with Id " + id.ToString() + " not found to update");
                    }

                    else
                    {
                        // Only ExamType and ExamDate are taken from the body; the key is pinned to
                        // the route id, and a null body throws on the next line and is caught as
                        // 400.
                        entity.Exam_ID = id;
                        entity.ExamType = Exam.ExamType;
                        entity.ExamDate = Exam.ExamDate;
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
