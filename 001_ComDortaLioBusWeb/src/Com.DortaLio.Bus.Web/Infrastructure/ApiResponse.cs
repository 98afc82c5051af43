/*
 * Carries an API reply: an HTTP status code fixed when the object is built, plus a settable result
 * object and error message.
 */
using System.Net;

namespace Com.DortaLio.Bus.Web.Infrastructure
{
    /// <summary>
    /// 接口应答
    /// </summary>
    public class ApiResponse
    {
        public HttpStatusCode StatusCode { get; private set; }

        public object Result { get; set; }

        public string ErrorMessage { get; set; }

        public ApiResponse(HttpStatusCode statusCode)
        {
            StatusCode = statusCode;
        }
    }
}
