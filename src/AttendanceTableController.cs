/*
 * Serves attendance rows over HTTP with actions to list them all, fetch one by Std_ID, insert one
 * and overwrite one. Each action opens its own Database1Entities context in a using block, so no
 * state is shared between requests. Changes are committed by SaveChanges before the response is
 * built. A lookup miss returns 404 with the id in the message, and the POST and PUT actions turn
 * any thrown exception into a 400 that carries the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Services.Models;

namespace Services.Controllers
{
    public class AttendanceTableController : ApiController
    {
        // GET api/Attendance
        [HttpGet]
        public IEnumerable<AttendanceTable> GetAttend()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // ToList runs the query while the context is still open, because returning the
                // bare query would leave enumeration until after the using block has disposed the
                // context.
                return entities.AttendanceTables.ToList();
            }
        }

        // GET api/Attendance/7
        [HttpGet]
        public HttpResponseMessage GetAttend(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // FirstOrDefault returns only the first row whose Std_ID matches, so when a
                // student has several attendance rows, the other rows cannot be reached through
                // this action.
                var Attend = entities.AttendanceTables.FirstOrDefault(e => e.Std_ID == id);
                if (Attend != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, Attend);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Student with Id " + id.ToString() + " not found");
                }
            }
        }

        // POST api/Attendance
        [HttpPost]
        public HttpResponseMessage PostAttend([FromBody]AttendanceTable Attend)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.AttendanceTables.Add(Attend);
                    entities.SaveChanges();

                    var message = Request.CreateResponse(HttpStatusCode.Created, Attend);
                    // Location is the request URI with any trailing slash trimmed, then a slash
                    // and the saved Std_ID; for example, a request to .../AttendanceTable/ with
                    // Std_ID 7 gives .../AttendanceTable/7.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + Attend.Std_ID.ToString());
                    return message;
                }
            }
            catch (Exception ex)
            {
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        // PUT api/Attendance/5
        [HttpPut]
        public HttpResponseMessage PutAttend(int id, [FromBody]AttendanceTable Attend)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var attend = entities.AttendanceTables.FirstOrDefault(e => e.Std_ID == id);
                    if (attend == null)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Student with Id " + id.ToString() + " not found to update");
                    }
                    else
                    {
                        // Each field is copied onto the tracked row so SaveChanges writes it, and
                        // Std_ID is set back to the id it was found by. A null body throws on the
                        // next line and is returned as a 400 by the catch.
                        attend.Std_ID = id;
                        attend.Child_ID = Attend.Child_ID;
                        attend.Date = Attend.Date;
                        attend.Month = Attend.Month;
                        attend.Status = Attend.Status;
                        attend.Class_ID = Attend.Class_ID;

                        entities.SaveChanges();

                        return Request.CreateResponse(HttpStatusCode.OK, attend);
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
