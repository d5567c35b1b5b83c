namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Info about address of a letter
    /// </summary>
    public class AddressDocumentInfo
    {
        /// <summary>
        /// Text block from letter with full address text
        /// </summary>
        public string ExtractedTextFromDocument { get; set; }
        /// <summary>
        /// Name of the street within the address
        /// </summary>
        public string Street { get; set; }
        /// <summary>
        /// House number within the address
        /// </summary>
        public string HouseNumber { get; set; }
        /// <summary>
        /// Zip code within the address
        /// </summary>
        public string Zip { get; set; }
        /// <summary>
        /// City within the address
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// Coutry within the address
        /// </summary>
        public string Country { get; set; }
    }
}
