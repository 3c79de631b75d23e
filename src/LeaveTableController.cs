/*
 * Serves LeaveTable rows over Web API: list, fetch by Leave_ID, insert, and update a leave's type,
 * description, Child_ID, date and status. Each action opens and disposes its own Database1Entities
 * context, so requests share nothing. Missing IDs produce 404, and failures while inserting or
 * updating produce 400.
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
    public class LeaveTableController : ApiController
    {
        [HttpGet]
        public IEnumerable<LeaveTable> GetLeave()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // ToList loads every row while the context is alive; nothing is filtered or paged,
                // so the whole table is returned.
                return entities.LeaveTables.ToList();
            }

        }
        [HttpGet]

        public HttpResponseMessage GetLeave(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // Null from FirstOrDefault means no row has this Leave_ID and leads to the 404
                // reply.
                var entity = entities.LeaveTables.FirstOrDefault(e => e.Leave_ID == id);

                if (entity != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, entity);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Leave with Id " + id.ToString() + " not found");
                }
            }
        }

        [HttpPost]

        public HttpResponseMessage PostLeave([FromBody]LeaveTable Leave)

        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.LeaveTables.Add(Leave);
                    entities.SaveChanges();
                    var message = Request.CreateResponse(HttpStatusCode.Created, Leave);
                    // Location is the request URI minus any trailing slash plus the saved
                    // Leave_ID, so LeaveTable/ with ID 5 becomes LeaveTable/5.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Leave.Leave_ID.ToString());
                    return message;

                }
            }
            catch (Exception ex)
            {
                // Catching here turns any exception from Add or SaveChanges into a 400 that
                // carries it.
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        [HttpPut]

        public HttpResponseMessage PutLeave(int id, [FromBody]LeaveTable Leave)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var entity = entities.LeaveTables.FirstOrDefault(e => e.Leave_ID == id);
                    if (entity == null)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Leave with Id " + id.ToString() + " not found to update");
                    }

                    else
                    { 
                        // Five fields are copied from the body and the key is held at the route
                        // id; the tracked entity is changed in place, so the later SaveChanges
                        // writes the update.
                        entity.Leave_ID = id;
                        entity.LeaveType = Leave.LeaveType;
                        entity.leav_Description = Leave.leav_Description;
                        entity.Child_ID = Leave.Child_ID;
                        entity.LeaveDate = Leave.LeaveDate;
                        entity.LeaveStatus = Leave.LeaveStatus;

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
