using Travelport.Smartpoint.Helpers.UI;

namespace calmeLia.Common
{
    class Utils
    {
        public string AgencyPCC { get; private set; }

        /// <summary>
        /// Takes the agency's PCC from the connection of the current terminal.
        /// </summary>
        public void GetAgencyInformation()
        {
            AgencyPCC = UIHelper.Instance.CurrentTEControl.Connection.PCC;
        }
    }
}
