/*
 * Serves FeeStructureTable rows over Web API: list, fetch by Fee_ID, insert, and update Class_ID
 * and Fee. Each action holds a fresh Database1Entities context for its own duration only. Lookups
 * that find nothing return 404, and failures while writing return 400.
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
    public class FeeStructureTableController : ApiController
    {
        [HttpGet]
        public IEnumerable<FeeStructureTable> GetFee()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // The list is built inside the using block so the rows are loaded before the
                // context is disposed.
                return entities.FeeStructureTables.ToList();
            }

        }
        [HttpGet]

        public HttpResponseMessage GetFee(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // Matching is on Fee_ID alone; with no match the result is null and the reply is
                // 404.
                var entity = entities.FeeStructureTables.FirstOrDefault(e => e.Fee_ID == id);

                if (entity != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, entity);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Fee with Id " + id.ToString() + " not found");
                }
            }
        }

        [HttpPost]

        public HttpResponseMessage PostFee([FromBody]FeeStructureTable Fee)

        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.FeeStructureTables.Add(Fee);
                    entities.SaveChanges();
                    var message = Request.CreateResponse(HttpStatusCode.Created, Fee);
                    // Posting to FeeStructureTable/ and saving with Fee_ID 12 sets Location to
                    // FeeStructureTable/12, since the trailing slash is trimmed before the
                    // separator is added.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Fee.Fee_ID.ToString());
                    return message;

                }
            }
            catch (Exception ex)
            {
                // Errors from Add or SaveChanges are caught so the client gets a 400 with the
                // exception instead of an unhandled failure.
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        [HttpPut]

        public HttpResponseMessage PutFee(int id, [FromBody]FeeStructureTable Fee)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var entity = entities.FeeStructureTables.FirstOrDefault(e => e.Fee_ID == id);
                    if (entity == null)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Fee with Id " + id.ToString() + " not found to update");
                    }

                    else
                    {
                        entity.Fee_ID = id;
                        // Class_ID and Fee are copied from the body while Fee_ID stays the route
                        // id; a null body throws here and is answered with 400.
                        entity.Class_ID = Fee.Class_ID;
                        entity.Fee = Fee.Fee;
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
