using Travelport.TravelData;

namespace calmeLia.Common
{
    public class GetDestination
    {
        public IataLocation GetBFDestination()
        {
            BookingFile PNR = Helper.GetBookingFile();

            IataLocation destination = null;
            
            
            // No booking file (not a Galileo connection) or null AirSegments (no flights) leaves
            // the destination null, and callers must handle a null result.
            if (PNR?.AirSegments != null)
            {
                destination = PNR.GetIataDestination();
            }

            return destination;
        }
    }
}
