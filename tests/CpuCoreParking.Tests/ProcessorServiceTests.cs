/*
 * Checks that ProcessorService commits core parking and tracking values that a separate
 * ProcessorService instance then reads. It also checks that a value out of range, or a band that
 * starts above its end, fails the whole call and leaves no committed response.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using Processor.Management.Messages.Band;
using Xunit;

namespace CpuCoreParking.Tests
{
    public class ProcessorServiceTests
    {
        [Fact]
        public void SetCoreParking_IsReadByAnotherService_AndAnIndexAboveOneHundredIsNotApplied()
        {
            // Arguments run maxima then minima, each in the order core parking, frequency scaling,
            // turbo boost.
            SetCoreParkingResponse set = new ProcessorService().SetCoreParking(90, 80, 70, 10, 20, 30);
            Assert.True(set.IsSuccess, set.Message);
            Assert.NotNull(set.PoolingResponse);

            // -1 becomes 4294967295; the minimums staged before it are never committed.
            SetCoreParkingResponse rejected = new ProcessorService().SetCoreParking(-1, 85, 75, 15, 25, 35);
            Assert.False(rejected.IsSuccess);
            Assert.Contains("CoreParkPoolingMaximum", rejected.Message);
            Assert.Null(rejected.PoolingResponse);

            // A fresh service still reads the first call's values, so the rejected call changed
            // none of them.
            GetCoreParkingResponse get = new ProcessorService().GetCoreParking();
            Assert.True(get.IsSuccess, get.Message);
            Assert.Equal(new uint[] { 90, 80, 70, 10, 20, 30 },
                new[] { get.CoreParkingIndexMax, get.FrequencyScalingIndexMax, get.TurboBoostIndexMax, get.CoreParkingIndexMin, get.FrequencyScalingIndexMin, get.TurboBoostIndexMin });
        }

        [Fact]
        public void SetProcessorTracking_IsReadInTheIntAndUintForms_WithTheAverageUsageRequest()
        {
            TrackedRequest request = new TrackedRequest();
            // Arguments run low start and end, medium start and end, high start and end, then the
            // low-to-medium, medium-to-high, medium-to-low and high-to-medium delays, then the
            // request. Medium starting at 25, below low's end of 30, is accepted, so bands may
            // overlap.
            SetProcessorTrackingResponse set = new ProcessorService().SetProcessorTracking(0, 30, 25, 70, 65, 100, 100, 200, 300, 400, request);
            Assert.True(set.IsSuccess, set.Message);
            Assert.NotNull(set.ProcessorBandResponseTrackingResponse);

            ProcessorService reader = new ProcessorService();
            Assert.True(reader.GetProcessorTracking(out int lowStart, out int lowEnd, out int mediumStart, out int mediumEnd, out int highStart, out int highEnd,
                out int lowToMedium, out int mediumToHigh, out int mediumToLow, out int highToMedium).IsSuccess);
            Assert.Equal(new[] { 0, 30, 25, 70, 65, 100, 100, 200, 300, 400 },
                new[] { lowStart, lowEnd, mediumStart, mediumEnd, highStart, highEnd, lowToMedium, mediumToHigh, mediumToLow, highToMedium });
            // Same checks reference identity: the object passed in comes back, not an equal copy.
            Assert.Same(request, reader.GetProcessorAverageUsage());

            TrackedRequest coreBandRequest = new TrackedRequest();
            // This uses the uint form with the same argument order. The reader created earlier
            // sees these new values, so values are read at call time, not when a service is
            // created.
            Assert.True(new ProcessorService().SetProcessorTrackingCoreBand(5, 35, 30, 75, 70, 95, 150, 250, 350, 450, coreBandRequest).IsSuccess);
            Assert.True(reader.GetProcessorTrackingCoreBand(out uint lowStartValue, out uint lowEndValue, out uint mediumStartValue, out uint mediumEndValue, out uint highStartValue, out uint highEndValue,
                out uint lowToMediumValue, out uint mediumToHighValue, out uint mediumToLowValue, out uint highToMediumValue).IsSuccess);
            Assert.Equal(new uint[] { 5, 35, 30, 75, 70, 95, 150, 250, 350, 450 },
                new[] { lowStartValue, lowEndValue, mediumStartValue, mediumEndValue, highStartValue, highEndValue, lowToMediumValue, mediumToHighValue, mediumToLowValue, highToMediumValue });
            // The later call also replaced the average-usage request.
            Assert.Same(coreBandRequest, reader.GetProcessorAverageUsage());
        }

        [Fact]
        public void SetProcessorTracking_ABandStartingAboveItsEndIsNotApplied()
        {
            // The medium band runs from 80 to 70, so it starts above its end; low (0 to 30) and
            // high (65 to 100) are both in order.
            SetProcessorTrackingResponse response = new ProcessorService().SetProcessorTracking(0, 30, 80, 70, 65, 100, 100, 200, 300, 400, new TrackedRequest());

            Assert.False(response.IsSuccess);
            // The message names the band that failed the check.
            Assert.Contains("MediumCore", response.Message);
            Assert.Null(response.ProcessorBandResponseTrackingResponse);
        }
    }
}
