// Stand-in for the configurator host's mapping and macro service clients; not the project's code.
using System.Collections.Generic;

namespace Contract.MappingsLib
{
    public class MappingClient
    {
    }

    public class MacroClient
    {
        public List<Contract.MacroLib.Macro> GetAllNameAndIdOnly()
        {
            return new List<Contract.MacroLib.Macro>();
        }
    }
}
