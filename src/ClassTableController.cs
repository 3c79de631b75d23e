/*
 * Serves ClassTable rows over Web API: list all, fetch one by Class_ID, insert, and rename. Every
 * action opens its own Database1Entities context in a using block, so nothing is shared between
 * requests. Lookups return 404 when no row matches, and insert and update turn any thrown
 * exception into a 400 response.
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
    public class ClassTableController : ApiController
    {
        [HttpGet]
        public IEnumerable<ClassTable> GetClass()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // ToList runs the query while the context is open; a lazy query returned here
                // would be enumerated only after disposal.
                return entities.ClassTables.ToList();
            }

        }
        [HttpGet]

        public HttpResponseMessage GetClass(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // FirstOrDefault gives null instead of throwing when no row matches, which selects
                // the 404 branch.
                var entity = entities.ClassTables.FirstOrDefault(e => e.Class_ID == id);

                if (entity != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, entity);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Class with Id " + id.ToString() + " not found");
                }
            }
        }

        [HttpPost]

        public HttpResponseMessage PostClass([FromBody]ClassTable Class)

        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.ClassTables.Add(Class);
                    entities.SaveChanges();
                    var message = Request.CreateResponse(HttpStatusCode.Created, Class);
                    // Trimming a trailing slash first means a request to ClassTable or ClassTable/
                    // with a saved ID of 7 both yield a Location ending in ClassTable/7; the ID is
                    // read after SaveChanges.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Class.Class_ID.ToString());
                    return message;

                }}
            catch (Exception ex)
            {
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        [HttpPut]

        public HttpResponseMessage PutClass(int id, [FromBody]ClassTable Class)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var entity = entities.ClassTables.FirstOrDefault(e => e.Class_ID == id);
                    if (entity == null)
                    { 
                           return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Class with Id " + id.ToString() + " not found to update");
                    }

                    else
                    {
                        entity.Class_ID = id;
                        // Only ClassName comes from the body; the key stays the route id, so an ID
                        // in the body is ignored, and a null body throws here and is returned as
                        // 400.
                        entity.ClassName = Class.ClassName;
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
