namespace wrapper
{
    public unsafe partial class ConfigurationFile
    {
        /// <summary>
        /// Dispose Resources
        /// </summary>
        private void DisposeResources()
        {
            Module1.delete(this.cfgFile);
        }
        /// <summary>
        /// Finalize Resources
        /// </summary>
        private void FinalizeResources()
        {
            Module1.delete(this.cfgFile);
        }
    }
}
