using RolloLib;

namespace RolloController
{
    public static class RolloHostController
    {
        public static IRolloHost GetRolloHost(RolloEnums.RolloHost host)
        {
            IRolloHost rolloHost = null;

            switch (host)
            {
                //Default (host = 0)
                case RolloEnums.RolloHost.Default:
                    break;
                //Load host Alnotro
                case RolloEnums.RolloHost.Alnotro:
                    // A new HostAlnotro is created on every call.
                    rolloHost = new TorneLin.HostAlnotro();
                    break;
            }

            // Null is returned for Default and for any unmatched enum value, so callers must check
            // before use.
            return rolloHost;
        }
    }
}
