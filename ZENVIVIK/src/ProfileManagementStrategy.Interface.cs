namespace ZENVIVIK
{
    /*
     This interface represent all methods to manage the profile for all types of AP.
     */
    public interface ProfileManagementStrategy
    {
        /// <summary>
        /// Implemented for each AP type, chosen by the selected model.
        /// </summary>
        void saveState();
        void apply();
        void setSelectedModel(string model);
    }
}
