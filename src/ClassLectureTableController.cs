/*
 * Serves class lecture rows over HTTP with actions to list them all, fetch one by Lecture_ID,
 * insert one and overwrite one. Every action creates and disposes its own Database1Entities
 * context, so each request stands alone and SaveChanges commits its writes before the reply. A
 * missing Lecture_ID returns 404, and POST and PUT return any exception as a 400.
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
    public class ClassLectureTableController : ApiController
    {
        // GET api/ClassLec
        [HttpGet]
        public IEnumerable<ClassLectureTable> GetClassLec()
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // The list is built with ToList inside the using block so the query runs before
                // the context is disposed; enumerating it later would hit a disposed context.
                return entities.ClassLectureTables.ToList();
            }
        }

        // GET api/ClassLec/7
        [HttpGet]
        public HttpResponseMessage GetClassLec(int id)
        {
            using (Database1Entities entities = new Database1Entities())
            {
                // Only the first row whose Lecture_ID equals id is returned, and a null result
                // takes the 404 branch.
                var ClassLec = entities.ClassLectureTables.FirstOrDefault(e => e.Lecture_ID == id);
                if (ClassLec != null)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, ClassLec);
                }
                else
                {
                    return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Lecture with Id " + id.ToString() + " not found");
                }
            }
        }

        // POST api/ClassLec
        [HttpPost]
        public HttpResponseMessage PostClassLec([FromBody]ClassLectureTable ClassLec)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    entities.ClassLectureTables.Add(ClassLec);
                    entities.SaveChanges();

                    var message = Request.CreateResponse(HttpStatusCode.Created, ClassLec);
                    // The new resource URI joins the request URI, with its trailing slash trimmed,
                    // to Lecture_ID as it stands after SaveChanges; for example,
                    // .../ClassLectureTable with id 12 gives .../ClassLectureTable/12.
                    message.Headers.Location = new Uri(Request.RequestUri.ToString().TrimEnd('/') + "/" + ClassLec.Lecture_ID.ToString());
                    return message;
                }
            }
            catch (Exception ex)
            {
                return Request.CreateErrorResponse(HttpStatusCode.BadRequest, ex);
            }
        }

        // PUT api/ClassLec/5
        [HttpPut]
        public HttpResponseMessage PutClassLec(int id, [FromBody]ClassLectureTable ClassLec)
        {
            try
            {
                using (Database1Entities entities = new Database1Entities())
                {
                    var classlec = entities.ClassLectureTables.FirstOrDefault(e => e.Lecture_ID == id);
                    if (classlec == null)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.NotFound, "Lecture with Id " + id.ToString() + " not found to update");
                    }
                    else
                    {
                        // Lecture_ID is reassigned the id it was found by, so the key stays
                        // unchanged. User_ID, Class_ID, Subject and LecStatus are overwritten from
                        // the body, and a null body throws here and reaches the 400 catch.
                        classlec.Lecture_ID = id;
                        classlec.User_ID = ClassLec.User_ID;
                        classlec.Class_ID = ClassLec.Class_ID;
                        classlec.Subject = ClassLec.Subject;
                        classlec.LecStatus = ClassLec.LecStatus;
                        
                        entities.SaveChanges();

                        return Request.CreateResponse(HttpStatusCode.OK, classlec);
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
