// Stand-in for the configurator host's plug-in contract; not the project's code.
namespace Ixtelin.Synapse3.Configurator.Plugins
{
    public interface IRzConfiguratorPlugin
    {
        string AppPath { get; set; }

        System.Windows.Controls.UserControl GetUiContent();

        Ixtelin.Synapse3.Common.ICustomizeView GetCustomizeView();

        System.Windows.Threading.Dispatcher GetDispatcher();

        void OnPluginStart();

        void OnPluginStop();

        void OnPluginStateChanged(bool isMaximized, System.Windows.Controls.TabControl objtab);
    }
}
