/*
 * Result carrying workstation details. The constructor creates an empty Workstation, so the
 * property starts out non-null.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;
namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class WorkstationDataResponse : BaseResponse
    {
        public WorkstationDataResponse()
        {
            WorkstationDetails = new Workstation();
        }
        public Workstation WorkstationDetails { get; set; }
    }
}
