/*
 * Post result. StatusCode keeps its default value when no response arrived.
 */
using System.Net;

namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class SubmitPostResponse : BaseResponse
    {
        public HttpStatusCode StatusCode { get; set; }
    }
}
