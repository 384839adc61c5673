// Stand-in for the configurator host's service contracts (profiles and devices); not the project's code.
using System;

namespace Contract.Common
{
    public class Profile
    {
        public Guid ProfileId { get; set; }
        public string Name { get; set; }
    }

    public class Device
    {
        public int Product_ID { get; set; }
        public int Edition_ID { get; set; }
        public string Name { get; set; }
    }
}
