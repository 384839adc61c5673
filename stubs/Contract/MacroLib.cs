// Stand-in for the configurator host's macro contract; not the project's code.
using System;

namespace Contract.MacroLib
{
    public class Macro
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
    }
}
