using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using Processor.Management.Contract.Tracking;
using System;
using System.Linq;
using Processor.Management.Data;
using Processor.Management.Contract.Configure;
using Processor.Management.Contract.Band;
using Processor.Management.Contract;
using Processor.Management.Messages.Tracking;
using Processor.Management.Messages.Configure;
using Processor.Management.Messages.Band;
using Processor.Management.Messages;
using System.Diagnostics;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    /// <summary>
    /// Translates UI values into calls on the processor management components and wraps each result
    /// in a response with IsSuccess, Message and StrackTrace. None of these methods throws.
    /// </summary>
    public class ProcessorService
    {
        private ProcessorCorePoolManager _processorCorePoolManager;
        private ProcessorTrackingProvider _processorTrackingProvider;
        private ProcessorTrackingBandMonitor _processorTrackingBandMonitor;

        /// <summary>
        /// Each service instance owns its own managers. Separate ProcessorService instances do not
        /// share uncommitted state.
        /// </summary>
        public ProcessorService() {
            _processorCorePoolManager = new ProcessorCorePoolManager();
            _processorTrackingProvider = new ProcessorTrackingProvider();
            _processorTrackingBandMonitor = new ProcessorTrackingBandMonitor();
        }

        /// <summary>
        /// Set core parking.
        /// </summary>
        /// <param name="CoreParkingIndexMax">Core parking index max.</param>
        /// <param name="FrequencyScalingIndexMax">Frequency Scaling index max.</param>
        /// <param name="TurboBoostIndexMax">Turbo Boost index max.</param>
        /// <param name="CoreParkingIndexMin">Core parking index min.</param>
        /// <param name="FrequencyScalingIndexMin">Frequency Scaling index min.</param>
        /// <param name="TurboBoostIndexMin">Turbo Boost index min.</param>
        /// <returns>
        ///   <para> SetCoreParkingResponse.IsSuccess - True : if operation successful.</para>
        /// </returns>
        public SetCoreParkingResponse SetCoreParking(int CoreParkingIndexMax, int FrequencyScalingIndexMax, int TurboBoostIndexMax, int CoreParkingIndexMin, int FrequencyScalingIndexMin, int TurboBoostIndexMin)
        {
            SetCoreParkingResponse setCoreParkingResponse = new SetCoreParkingResponse();
            SetConfigurationResponse response = new SetConfigurationResponse();
            try
            {
                // The transaction id is assigned twice, so only the second GUID is kept in the
                // response.
                response.ProcMgmtTransactionId = Guid.NewGuid().ToString();
                response.Status = ProcessorMessageStatus.Success;
                // The start time is taken before any setter runs, so the completed time minus this
                // value gives the duration of the whole apply and commit.
                response.MessageProcessingStartedTimeUtc = DateTime.UtcNow;
                response.ProcMgmtTransactionId = Guid.NewGuid().ToString();
                response.Status = ProcessorMessageStatus.Success;

                // The int-to-uint casts are unchecked. A negative index becomes a large value, for
                // example -1 becomes 4294967295.
                _processorCorePoolManager.SetCoreParkPoolingMinimumValue((uint)CoreParkingIndexMin);
                _processorCorePoolManager.SetFrequencyScalingPoolingMinimumValue((uint)FrequencyScalingIndexMin);
                _processorCorePoolManager.SetTurboBoostPoolingMinimumValue((uint)TurboBoostIndexMin);

                _processorCorePoolManager.SetCoreParkPoolingMaximumValue((uint)CoreParkingIndexMax);
                _processorCorePoolManager.SetFrequencyScalingPoolingMaximumValue((uint)FrequencyScalingIndexMax);
                _processorCorePoolManager.SetTurboBoostPoolingMaximumValue((uint)TurboBoostIndexMax); 
                
                // The owner must be set before Commit so that the committed values carry it. The
                // tracking methods use ManagementOwner.Both instead.
                _processorCorePoolManager.SetManagementOwner(ManagementOwner.Processor);
                // Nothing before this call is applied. If a setter throws, Commit is skipped and
                // IsSuccess is false.
                _processorCorePoolManager.Commit();

                // PoolingResponse is attached only on success. On failure it stays unset even
                // though the status was already set to Success.
                response.MessageProcessingCompletedTimeUtc = DateTime.UtcNow;
                setCoreParkingResponse.PoolingResponse = response;
                setCoreParkingResponse.IsSuccess = true;
            }
            catch (Exception ex)
            {
                setCoreParkingResponse.IsSuccess = false;
                setCoreParkingResponse.Message = ex.Message;
                setCoreParkingResponse.StrackTrace = ex.StackTrace;
            }
            return setCoreParkingResponse;
        }

        /// <summary>
        /// Get core parking setting.
        /// </summary>
        ///<returns>
        ///   <para> GetCoreParkingResponse.CoreParkingIndexMax - Gets Core Parking index.</para>
        ///   <para> GetCoreParkingResponse.FrequencyScalingIndexMax - Gets Frequency Scaling index.</para>
        ///   <para> GetCoreParkingResponse.TurboBoostIndexMax - Gets Turbo Boost index.</para>
        ///   <para> GetCoreParkingResponse.CoreParkingIndexMin - Gets Core Parking index.</para>
        ///   <para> GetCoreParkingResponse.FrequencyScalingIndexMin - Gets Frequency Scaling index.</para>
        ///   <para> GetCoreParkingResponse.TurboBoostIndexMin - Gets Turbo Boost index.</para>
        /// </returns> 
        public GetCoreParkingResponse GetCoreParking()
        {
            // These values are read from the manager's current state. Any read that throws leaves
            // the earlier fields filled and IsSuccess false.
            GetCoreParkingResponse response = new GetCoreParkingResponse();

            try
            {
                response.CoreParkingIndexMax = _processorCorePoolManager.GetCoreParkPoolingMaximumValue();
                response.FrequencyScalingIndexMax = _processorCorePoolManager.GetFrequencyScalingPoolingMaximumValue();
                response.TurboBoostIndexMax = _processorCorePoolManager.GetTurboBoostPoolingMaximumValue();

                response.CoreParkingIndexMin = _processorCorePoolManager.GetCoreParkPoolingMinimumValue();
                response.FrequencyScalingIndexMin = _processorCorePoolManager.GetFrequencyScalingPoolingMinimumValue();
                response.TurboBoostIndexMin = _processorCorePoolManager.GetTurboBoostPoolingMinimumValue();

                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }
            return response;
        }

        /// <summary>
        /// Set processor tracking
        /// </summary>
        /// <param name="LowCoreBandStart">Low core band start value.</param>
        /// <param name="LowCoreBandEnd">Low core band end value.</param>
        /// <param name="MediumCoreBandStart">Medium core band start value.</param>
        /// <param name="MediumCoreBandEnd">Medium core band end value.</param>
        /// <param name="HighCoreBandStart">High core band start value.</param>
        /// <param name="HighCoreBandEnd">High core band end value.</param>
        /// <param name="LowCoreToMediumCoreDelay">Delay in milliseconds to shift from Low core to Medium core.</param>
        /// <param name="MediumCoreToHighCoreDelay">Delay in milliseconds to shift from Medium core to High core.</param>
        /// <param name="MediumCoreToLowCoreDelay">Delay in milliseconds to shift from Medium core to Low core.</param>
        /// <param name="HighCoreToMediumCoreDelay">Delay in milliseconds to shift from High core to Medium core.</param>
        /// <param name="ProcessorAverageRequest">Request for average processor usage.</param>
        /// <returns>
        ///   <para> SetProcessorTrackingResponse.IsSuccess - True : if operation successful.</para>
        /// </returns>
        public SetProcessorTrackingResponse SetProcessorTracking(int LowCoreBandStart, int LowCoreBandEnd, int MediumCoreBandStart, int MediumCoreBandEnd, int HighCoreBandStart, int HighCoreBandEnd,
            int LowCoreToMediumCoreDelay, int MediumCoreToHighCoreDelay, int MediumCoreToLowCoreDelay, int HighCoreToMediumCoreDelay, TrackedRequest ProcessorAverageRequest)
        {
            // This overload takes int values and casts each one to uint without checking, so
            // negative inputs wrap to large values. SetProcessorTrackingCoreBand is the uint form
            // of the same steps.
            SetProcessorTrackingResponse setProcessorTrackingResponse = new SetProcessorTrackingResponse();
            ProcessorTrackingSetConfigurationResponse response = new ProcessorTrackingSetConfigurationResponse();

            try
            {
                response.ProcMgmtTransactionId = Guid.NewGuid().ToString();
                response.Status = ProcessorMessageStatus.Success;
                response.MessageProcessingStartedTimeUtc = DateTime.UtcNow;
                // As in SetCoreParking, the id is overwritten and only this second GUID remains.
                response.ProcMgmtTransactionId = Guid.NewGuid().ToString();

                // The band starts and ends are passed through unchecked. Ordering, such as low
                // start not exceeding low end, is left to the monitor.
                _processorTrackingBandMonitor.SetLowCoreMinimumValue((uint)LowCoreBandStart);
                _processorTrackingBandMonitor.SetLowCoreMaximumValue((uint)LowCoreBandEnd);
                _processorTrackingBandMonitor.SetMediumCoreMinimumValue((uint)MediumCoreBandStart);
                _processorTrackingBandMonitor.SetMediumCoreMaximumValue((uint)MediumCoreBandEnd);               
                _processorTrackingBandMonitor.SetHighCoreMinimumValue((uint)HighCoreBandStart);
                _processorTrackingBandMonitor.SetHighCoreMaximumValue((uint)HighCoreBandEnd);
                
                // Each delay is in milliseconds, and each one covers a single transition
                // direction.
                _processorTrackingBandMonitor.SetLowToMediumDelayInMilliseconds((uint)LowCoreToMediumCoreDelay);
                _processorTrackingBandMonitor.SetMediumToHighDelayInMilliseconds((uint)MediumCoreToHighCoreDelay);
                _processorTrackingBandMonitor.SetMediumToLowDelayInMilliseconds((uint)MediumCoreToLowCoreDelay);
                _processorTrackingBandMonitor.SetHighToMediumDelayInMilliseconds((uint)HighCoreToMediumCoreDelay);

                // The average-usage request is applied together with the bands and delays in the
                // same Commit.
                _processorTrackingBandMonitor.SetAverageProcessorUsageRequest(ProcessorAverageRequest);

                _processorTrackingBandMonitor.SetManagementOwner(ManagementOwner.Both);
                // All values are applied together at Commit. A throw from any setter above leaves
                // the monitor uncommitted.
                _processorTrackingBandMonitor.Commit();

                response.MessageProcessingCompletedTimeUtc = DateTime.UtcNow;
                setProcessorTrackingResponse.ProcessorBandResponseTrackingResponse = response;

                setProcessorTrackingResponse.IsSuccess = true;
            }
            catch (Exception ex)
            {
                setProcessorTrackingResponse.IsSuccess = false;
                setProcessorTrackingResponse.Message = ex.Message;
                setProcessorTrackingResponse.StrackTrace = ex.StackTrace;
            }
            return setProcessorTrackingResponse;
        }

        /// <summary>
        /// Set processor tracking core band.
        /// </summary>
        /// <param name="LowCoreBandStart">Low core band start value.</param>
        /// <param name="LowCoreBandEnd">Low core band end value.</param>
        /// <param name="MediumCoreBandStart">Medium core band start value.</param>
        /// <param name="MediumCoreBandEnd">Medium core band end value.</param>
        /// <param name="HighCoreBandStart">High core band start value.</param>
        /// <param name="HighCoreBandEnd">High core band end value.</param>
        /// <param name="LowCoreToMediumCoreDelay">Delay in milliseconds to shift from Low core to Medium core.</param>
        /// <param name="MediumCoreToHighCoreDelay">Delay in milliseconds to shift from Medium core to High core.</param>
        /// <param name="MediumCoreToLowCoreDelay">Delay in milliseconds to shift from Medium core to Low core.</param>
        /// <param name="HighCoreToMediumCoreDelay">Delay in milliseconds to shift from High core to Medium core.</param>
        /// <param name="ProcessorAverageRequest">Request for average processor usage.</param>
        /// <returns>
        ///   <para> SetProcessorTrackingResponse.IsSuccess - True : if operation successful.</para>
        /// </returns>
        public SetProcessorTrackingResponse SetProcessorTrackingCoreBand(uint LowCoreBandStart, uint LowCoreBandEnd, uint MediumCoreBandStart, uint MediumCoreBandEnd, uint HighCoreBandStart, uint HighCoreBandEnd,
            uint LowCoreToMediumCoreDelay, uint MediumCoreToHighCoreDelay, uint MediumCoreToLowCoreDelay, uint HighCoreToMediumCoreDelay, TrackedRequest ProcessorAverageRequest)
        {
            SetProcessorTrackingResponse setProcessorTrackingResponse = new SetProcessorTrackingResponse();
            ProcessorTrackingSetConfigurationResponse response = new ProcessorTrackingSetConfigurationResponse();

            try
            {
                // The id is again assigned twice, and the first GUID is discarded.
                response.ProcMgmtTransactionId = Guid.NewGuid().ToString();
                response.Status = ProcessorMessageStatus.Success;
                response.MessageProcessingStartedTimeUtc = DateTime.UtcNow;
                response.ProcMgmtTransactionId = Guid.NewGuid().ToString();

                _processorTrackingBandMonitor.SetLowCoreMinimumValue(LowCoreBandStart);
                _processorTrackingBandMonitor.SetLowCoreMaximumValue(LowCoreBandEnd);
                _processorTrackingBandMonitor.SetMediumCoreMinimumValue(MediumCoreBandStart);
                _processorTrackingBandMonitor.SetMediumCoreMaximumValue(MediumCoreBandEnd);
                _processorTrackingBandMonitor.SetHighCoreMinimumValue(HighCoreBandStart);
                _processorTrackingBandMonitor.SetHighCoreMaximumValue(HighCoreBandEnd);

                _processorTrackingBandMonitor.SetLowToMediumDelayInMilliseconds(LowCoreToMediumCoreDelay);
                _processorTrackingBandMonitor.SetMediumToHighDelayInMilliseconds(MediumCoreToHighCoreDelay);
                _processorTrackingBandMonitor.SetMediumToLowDelayInMilliseconds(MediumCoreToLowCoreDelay);
                _processorTrackingBandMonitor.SetHighToMediumDelayInMilliseconds(HighCoreToMediumCoreDelay);

                _processorTrackingBandMonitor.SetAverageProcessorUsageRequest(ProcessorAverageRequest);

                _processorTrackingBandMonitor.SetManagementOwner(ManagementOwner.Both);
                _processorTrackingBandMonitor.Commit();

                response.MessageProcessingCompletedTimeUtc = DateTime.UtcNow;
                setProcessorTrackingResponse.ProcessorBandResponseTrackingResponse = response;

                setProcessorTrackingResponse.IsSuccess = true;
            }
            catch (Exception ex)
            {
                setProcessorTrackingResponse.IsSuccess = false;
                setProcessorTrackingResponse.Message = ex.Message;
                setProcessorTrackingResponse.StrackTrace = ex.StackTrace;
            }
            return setProcessorTrackingResponse;
        }

        /// <summary>
        /// Get processor tracking.
        /// </summary>
        /// <param name="LowCoreBandStart">Low core band start value.</param>
        /// <param name="LowCoreBandEnd">Low core band end value.</param>
        /// <param name="MediumCoreBandStart">Medium core band start value.</param>
        /// <param name="MediumCoreBandEnd">Medium core band end value.</param>
        /// <param name="HighCoreBandStart">High core band start value.</param>
        /// <param name="HighCoreBandEnd">High core band end value.</param>
        /// <param name="LowCoreToMediumCoreDelay">Delay in milliseconds to shift from Low core to Medium core.</param>
        /// <param name="MediumCoreToHighCoreDelay">Delay in milliseconds to shift from Medium core to High core.</param>
        /// <param name="MediumCoreToLowCoreDelay">Delay in milliseconds to shift from Medium core to Low core.</param>
        /// <param name="HighCoreToMediumCoreDelay">Delay in milliseconds to shift from High core to Medium core.</param>
        ///<returns>
        ///   <para> GetProcessorTrackingResponse.IsSuccess - True : if operation successful.</para>
        ///</returns> 
        public GetProcessorTrackingResponse GetProcessorTracking(out int LowCoreBandStart, out int LowCoreBandEnd, out int MediumCoreBandStart, out int MediumCoreBandEnd, out int HighCoreBandStart, out int HighCoreBandEnd,
            out int LowCoreToMediumCoreDelay, out int MediumCoreToHighCoreDelay, out int MediumCoreToLowCoreDelay, out int HighCoreToMediumCoreDelay)
        {
            GetProcessorTrackingResponse response = new GetProcessorTrackingResponse();
            // These uint locals receive the core-band values before they are narrowed to int for
            // the caller.
            uint lowCoreBandStart, lowCoreBandEnd, mediumCoreBandStart, mediumCoreBandEnd, highCoreBandStart, highCoreBandEnd, lowCoreToMediumCoreDelay, mediumCoreToHighCoreDelay, mediumCoreToLowCoreDelay, highCoreToMediumCoreDelay;

            // Out parameters must be assigned on every path. The zeros are what callers see when
            // the read fails.
            LowCoreBandStart = 0;
            LowCoreBandEnd = 0;
            MediumCoreBandStart = 0; 
            MediumCoreBandEnd = 0; 
            HighCoreBandStart = 0;
            HighCoreBandEnd = 0;

            LowCoreToMediumCoreDelay = 0;
            MediumCoreToHighCoreDelay = 0;
            MediumCoreToLowCoreDelay = 0;
            HighCoreToMediumCoreDelay = 0;

            lowCoreBandStart = 0;
            lowCoreBandEnd = 0;
            mediumCoreBandStart = 0;
            mediumCoreBandEnd = 0;
            highCoreBandStart = 0;
            highCoreBandEnd = 0;

            lowCoreToMediumCoreDelay = 0;
            mediumCoreToHighCoreDelay = 0;
            mediumCoreToLowCoreDelay = 0;
            highCoreToMediumCoreDelay = 0;

            try
            {
                // If the inner call fails, its response is returned as is and all outputs stay 0.
                response = GetProcessorTrackingCoreBand(out lowCoreBandStart, out lowCoreBandEnd, out mediumCoreBandStart, out mediumCoreBandEnd, out highCoreBandStart, out highCoreBandEnd,
                    out lowCoreToMediumCoreDelay, out mediumCoreToHighCoreDelay, out mediumCoreToLowCoreDelay, out highCoreToMediumCoreDelay);

                if (response.IsSuccess)
                {
                    // These casts are unchecked. A stored value above int.MaxValue comes out
                    // negative.
                    LowCoreBandStart = (int)lowCoreBandStart;
                    LowCoreBandEnd = (int)lowCoreBandEnd;
                    MediumCoreBandStart = (int)mediumCoreBandStart;
                    MediumCoreBandEnd = (int)mediumCoreBandEnd;
                    HighCoreBandStart = (int)highCoreBandStart;
                    HighCoreBandEnd = (int)highCoreBandEnd;

                    LowCoreToMediumCoreDelay = (int)lowCoreToMediumCoreDelay;
                    MediumCoreToHighCoreDelay = (int)mediumCoreToHighCoreDelay;
                    MediumCoreToLowCoreDelay = (int)mediumCoreToLowCoreDelay;
                    HighCoreToMediumCoreDelay = (int)highCoreToMediumCoreDelay;

                    response.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }
            return response;            
        }

        /// <summary>
        /// Get processor tracking core band.
        /// </summary>
        /// <param name="LowCoreBandStart">Low core band start value.</param>
        /// <param name="LowCoreBandEnd">Low core band end value.</param>
        /// <param name="MediumCoreBandStart">Medium core band start value.</param>
        /// <param name="MediumCoreBandEnd">Medium core band end value.</param>
        /// <param name="HighCoreBandStart">High core band start value.</param>
        /// <param name="HighCoreBandEnd">High core band end value.</param>
        /// <param name="LowCoreToMediumCoreDelay">Delay in milliseconds to shift from Low core to Medium core.</param>
        /// <param name="MediumCoreToHighCoreDelay">Delay in milliseconds to shift from Medium core to High core.</param>
        /// <param name="MediumCoreToLowCoreDelay">Delay in milliseconds to shift from Medium core to Low core.</param>
        /// <param name="HighCoreToMediumCoreDelay">Delay in milliseconds to shift from High core to Medium core.</param>
        /// <returns>
        ///   <para> GetProcessorTrackingResponse.IsSuccess - True : if operation successful.</para>
        /// </returns>
        public GetProcessorTrackingResponse GetProcessorTrackingCoreBand(out uint LowCoreBandStart, out uint LowCoreBandEnd, out uint MediumCoreBandStart, out uint MediumCoreBandEnd, out uint HighCoreBandStart, out uint HighCoreBandEnd,
            out uint LowCoreToMediumCoreDelay, out uint MediumCoreToHighCoreDelay, out uint MediumCoreToLowCoreDelay, out uint HighCoreToMediumCoreDelay)
        {
            // Outputs default to 0 so that a failed read still satisfies the out contract. Values
            // read before a throw are kept.
            GetProcessorTrackingResponse response = new GetProcessorTrackingResponse();
            LowCoreBandStart = 0;
            LowCoreBandEnd = 0;
            MediumCoreBandStart = 0;
            MediumCoreBandEnd = 0;
            HighCoreBandStart = 0;
            HighCoreBandEnd = 0;

            LowCoreToMediumCoreDelay = 0;
            MediumCoreToHighCoreDelay = 0;
            MediumCoreToLowCoreDelay = 0;
            HighCoreToMediumCoreDelay = 0;

            try
            {
                LowCoreBandStart = _processorTrackingBandMonitor.GetLowCoreMinimumValue();
                LowCoreBandEnd = _processorTrackingBandMonitor.GetLowCoreMaximumValue();
                MediumCoreBandStart = _processorTrackingBandMonitor.GetMediumCoreMinimumValue();
                MediumCoreBandEnd = _processorTrackingBandMonitor.GetMediumCoreMaximumValue();
                HighCoreBandStart = _processorTrackingBandMonitor.GetHighCoreMinimumValue();
                HighCoreBandEnd = _processorTrackingBandMonitor.GetHighCoreMaximumValue();

                LowCoreToMediumCoreDelay = _processorTrackingBandMonitor.GetLowToMediumDelayInMilliseconds();
                MediumCoreToHighCoreDelay = _processorTrackingBandMonitor.GetMediumToHighDelayInMilliseconds();
                MediumCoreToLowCoreDelay = _processorTrackingBandMonitor.GetMediumToLowDelayInMilliseconds();
                HighCoreToMediumCoreDelay = _processorTrackingBandMonitor.GetHighToMediumDelayInMilliseconds();

                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }
            return response;
        }

        /// <summary>
        /// This call is outside any try block, so exceptions from the monitor reach the caller
        /// unlike the other methods here.
        /// </summary>
        public TrackedRequest GetProcessorAverageUsage()
        {
            return _processorTrackingBandMonitor.GetAverageProcessorUsageRequest();
        }
    }
}
