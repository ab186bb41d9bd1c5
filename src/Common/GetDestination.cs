using Travelport.TravelData;

namespace calmeLia.Common
{
    public class GetDestination
    {
        public IataLocation GetBFDestination()
        {
            BookingFile PNR = Helper.GetBookingFile();

            IataLocation destination = null;
            
            
            // Null AirSegments means no flights, so destination stays null and callers must handle
            // a null result.
            if (PNR.AirSegments != null)
            {
                destination = PNR.GetIataDestination();
            }

            return destination;
        }
    }
}
