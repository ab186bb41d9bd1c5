using calmeLia.Common;
using PluginInterface.Core;
using Travelport.Smartpoint.Helpers.Core;

namespace calmeLia
{
    /// <summary>
    /// The start: the host calls Initialize when it loads the plug-in.
    /// </summary>
    public class BAPlugin : IPlugin
    {
        public void Initialize()
        {
            Handler handler = new Handler();
            CoreHelper.Instance.BeforeHostCommand += handler.HandleInputCommand;
            CoreHelper.Instance.HostOutput += handler.HandleOutputCommand;
            handler.AddBAToolBarButton();
            handler.AddPnrButton();
        }
    }
}
