/*
 * Specializes the profile flow template for SecurityProfile, creating a matching
 * DialogSecurityProfile from either a model string or an existing profile.
 */
using System;

namespace ZENVIVIK
{
    public class FlowSecurityProfile : FlowProfileTemplate<SecurityProfile>
    {
        public FlowSecurityProfile(String model) : base(model)
        {
            dialog = new DialogSecurityProfile(model);
        }

        public FlowSecurityProfile(SecurityProfile profile) : base(profile)
        {
            dialog = new DialogSecurityProfile(profile);
        }
    }
}
