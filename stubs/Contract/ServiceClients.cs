// Stand-in for the configurator host's mapping and macro service clients; not the project's code.
// Both keep what is saved in memory, shared by every instance.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Contract.MappingsLib
{
    public class MappingClient
    {
        private static readonly Dictionary<Guid, Mappings> store = new Dictionary<Guid, Mappings>();

        /// <summary>
        /// The profile's saved mappings, or an empty Mappings for a profile with none.
        /// </summary>
        public Mappings GetMappings(Guid profileId)
        {
            return store.TryGetValue(profileId, out Mappings mappings) ? mappings : new Mappings();
        }

        public void SaveMappings(Guid profileId, Mappings mappings)
        {
            store[profileId] = mappings;
        }
    }

    public class MacroClient
    {
        private static readonly List<Contract.MacroLib.Macro> store = new List<Contract.MacroLib.Macro>();

        public List<Contract.MacroLib.Macro> GetAllNameAndIdOnly()
        {
            return store.Select(m => new Contract.MacroLib.Macro { Guid = m.Guid, Name = m.Name }).ToList();
        }

        public void SaveMacro(Contract.MacroLib.Macro macro)
        {
            store.Add(macro);
        }
    }
}
