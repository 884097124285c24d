/*
 * Result holding client application details. The constructor creates an empty detail object, so
 * the property starts out non-null.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;

namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class GetClientApplicationDetailResponse : BaseResponse
    {
        public ClientApplicationDetail ApplicationDetail { get; set; }

        public GetClientApplicationDetailResponse()
        {
            ApplicationDetail = new ClientApplicationDetail();
        }
    }
}
