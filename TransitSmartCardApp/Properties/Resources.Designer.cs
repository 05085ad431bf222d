namespace TransitSmartCardApp.Properties
{
    /// <summary>
    /// Strongly typed access to the strings in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TransitSmartCardApp.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// HTML colour of the disabled unbind button.
        /// </summary>
        internal static string gray_text
        {
            get
            {
                return ResourceManager.GetString("gray_text");
            }
        }
    }
}
