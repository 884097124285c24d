/*
 * Exception report result. StatusCode is copied from the HTTP post result.
 */
using System.Net;

namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class ReportExceptionResponse : BaseResponse
    {
        public HttpStatusCode StatusCode { get; set; }
    }
}
