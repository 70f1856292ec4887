/*
 * Wires the RADIUS profile dialog into the shared profile flow, built from either a model name or
 * an existing profile.
 */
namespace ZENVIVIK
{
    public class FlowRadiusProfile : FlowProfileTemplate<RADIUSProfile>
    {
        public FlowRadiusProfile(string model) : base(model)
        {
            dialog = new DialogRadiusProfile(model);
        }

        public FlowRadiusProfile(RADIUSProfile profile) : base(profile) 
        {
            dialog = new DialogRadiusProfile(profile);
        }
    }
}
