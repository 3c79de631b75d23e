/*
 * Serves ParentChildTable rows over Web API, keyed by Child_ID: list, fetch one, insert, and
 * update User_ID, Class_ID and StdName. Each action creates and disposes its own Database1Entities
 * context. Unknown IDs get 404 replies, and any exception during insert or update gets a 400
 * reply.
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
    public class ParentChildTableController : ApiController
    {
        [HttpGet]
        public IEnumerable<ParentChildTable> GetChild()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // ToList pulls all rows into memory while the context is open, so the result stays
                // usable after disposal.
                return entities.ParentChildTables.ToList();
            }

        }
        [HttpGet]

        public HttpResponseMessage GetChild(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // FirstOrDefault returns null when no row has this Child_ID, which takes the 404
                // branch.
                var entity = entities.ParentChildTables.FirstOrDefault(e => e.Child_ID == id);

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

        public HttpResponseMessage PostChild([FromBody]ParentChildTable Child)

        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.ParentChildTables.Add(Child);
                    entities.SaveChanges();
                    var message = Request.CreateResponse(HttpStatusCode.Created, Child);
                    // Location joins the slash-trimmed request URI with the saved Child_ID, so
                    // ParentChildTable/ and ID 2 give ParentChildTable/2.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Child.Child_ID.ToString());
                    return message;

                }
            }
            catch (Exception ex)
            {
                // Catching every exception means a failed Add or SaveChanges reaches the client as
                // 400 with the exception.
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        [HttpPut]

        public HttpResponseMessage PutChild(int id, [FromBody]ParentChildTable Child)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var entity = entities.ParentChildTables.FirstOrDefault(e => e.Child_ID == id);
                    if (entity == null)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Notice with Id " + id.ToString() + " not found to update");
                    }

                    else
                    {

                        entity.Child_ID = id;
                        // User_ID, Class_ID and StdName are copied from the body while the key
                        // stays the route id; a null body throws here and is answered with 400.
                        entity.User_ID = Child.User_ID;
                        entity.Class_ID = Child.Class_ID;
                        entity.StdName = Child.StdName;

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
