namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Article info used for prices info and for mark document events - 
    /// </summary>
    public class ArticleInfo
    {        
        /// <summary>
        /// Price including VAT
        /// </summary>
        public decimal PriceBrutto { get; set; }
        /// <summary>
        /// Price excluding VAT
        /// </summary>
        public decimal PriceNetto { get; set; }
        /// <summary>
        /// VAT value                        
        /// </summary>
        public decimal Vat { get; set; }
        /// <summary>
        /// Type of event - pages, attachments price ...
        /// </summary>
        public string Type { get; set; }
    }
}
