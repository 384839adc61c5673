/*
 * Wraps one Charlotte5CustomizeViewJP panel, built once in the constructor, as a configurator
 * plugin; the UI content, customize view and dispatcher accessors all hand out that same instance.
 */
namespace Ixtelin.Synapse3.Charlotte5CustomizeViewJP
{
    public class RzCharlotte5TopView : Ixtelin.Synapse3.Configurator.Plugins.IRzConfiguratorPlugin
    {
        private Charlotte5CustomizeViewJP _Panel;

        public string AppPath { get; set; }

        public RzCharlotte5TopView()
        {
            _Panel = new Charlotte5CustomizeViewJP();
        }

        public System.Windows.Controls.UserControl GetUiContent()
        {
            return _Panel;
        }

        public Ixtelin.Synapse3.Common.ICustomizeView GetCustomizeView()
        {
            return _Panel;
        }

        /// <summary>
        /// The panel's dispatcher belongs to the thread that ran the constructor, so callers can
        /// marshal work onto it.
        /// </summary>
        public System.Windows.Threading.Dispatcher GetDispatcher()
        {
            return _Panel.Dispatcher;
        }

        /// <summary>
        /// The lifecycle hooks do nothing, so the panel already exists before start.
        /// </summary>
        public void OnPluginStart()
        {

        }

        public void OnPluginStop()
        {

        }

        public void OnPluginStateChanged(bool isMaximized, System.Windows.Controls.TabControl objtab)
        {

        }
    }
}
