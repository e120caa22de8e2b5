namespace CraigslistEmailHarvester

{
    /// <summary>

    /// enumaration defines all types of licenses possible.

    /// </summary>

    public enum LicenseType

    { 

        /// <summary>

        /// Trivial license

        /// </summary>

        TRIVAL_LICENSE,

        

        /// <summary>

        /// REGISTER_LICENSE

        /// </summary>

        REGISTER_LICENSE,

        

        /// <summary>

        /// License type num

        /// </summary>

        LICENSE_TYPE_NUM

    }

}
