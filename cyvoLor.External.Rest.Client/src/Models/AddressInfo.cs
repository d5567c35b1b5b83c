using Newtonsoft.Json;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Info about address of a letter
    /// </summary>
    public class AddressInfo
    {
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

        /// <summary>
        /// Computed from the other fields and excluded from JSON, so it never travels to or from
        /// the service.
        /// </summary>
        [JsonIgnore]
        public bool IsValid
        {
            // An address with every field empty counts as valid, so a request may leave the
            // address out; once any field is set, City, Street and Zip are all required while
            // HouseNumber and Country stay optional.
            get
            {
                if (IsEmpty)
                {
                    return true;
                }
                else
                {
                    return !string.IsNullOrEmpty(City) &&
                !string.IsNullOrEmpty(Street) &&
                !string.IsNullOrEmpty(Zip);
                }
            }
        }
        /// <summary>
        /// True only when all five fields are null or empty; a single filled field, even Country
        /// alone, makes the address non-empty and subject to the IsValid rule.
        /// </summary>
        [JsonIgnore]
        public bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(City) &&
                    string.IsNullOrEmpty(Street) &&
                    string.IsNullOrEmpty(HouseNumber) &&
                    string.IsNullOrEmpty(Zip) &&
                    string.IsNullOrEmpty(Country);
            }
        }
    }
}
