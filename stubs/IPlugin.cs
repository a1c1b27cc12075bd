// Stand-in for the host's plug-in contract (its plug-in interface library is not here): just what
// the panels implement and the host calls.
using System.Windows.Forms;

namespace PluginInterface
{
    public delegate void DirtyChangedDelegate(bool bNewValue);

    public interface IPlugin
    {
        event DirtyChangedDelegate DirtyChanged;

        void Dispose();

        void Initialize(string sInit);

        string Save();

        UserControl MainInterface { get; }

        bool IsValid { get; }

        bool Dirty { get; set; }

        PluginXml PluginXml { get; }
    }
}
