// Stand-in for the host terminal program's SDK, which can't be had: written from the plug-in's calls alone.
using System.Collections.Generic;
using System.Linq;

namespace Travelport.TravelData
{
    public class IataLocation
    {
        public string Code { get; set; }
    }

    public class AirSegment
    {
        public IataLocation Origin { get; set; }
        public IataLocation Destination { get; set; }
    }

    public class BookingFile
    {
        public List<AirSegment> AirSegments { get; set; }
        public bool IsEmpty => AirSegments == null || AirSegments.Count == 0;

        /// <summary>The arrival of the last flight that does not end where the trip began, or null.</summary>
        public IataLocation GetIataDestination()
        {
            return AirSegments.LastOrDefault(segment => segment.Destination.Code != AirSegments[0].Origin.Code)?.Destination;
        }
    }
}

namespace Travelport.TravelData.Factory
{
    /// <summary>The communication factory of a Galileo desktop connection.</summary>
    public class GalileoDesktopFactory
    {
    }
}
