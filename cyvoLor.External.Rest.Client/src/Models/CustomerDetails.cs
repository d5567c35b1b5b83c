namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Contains customer details.
    /// </summary>
    public class CustomerDetails
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Frontend.
        /// </summary>
        public string Frontend { get; set; }
        /// <summary>
        /// Unique customer number.
        /// </summary>
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Frontend code
        /// </summary>
        public string FrontendCode { get; set; }
        /// <summary>
        /// Faktura settings - if faktura is created for a customer - 
        /// Can be empty if a workflow is set up with the default values.
        /// </summary>
        public string WorkflowName { get; set; }
        /// <summary>
        /// Email.
        /// </summary>
        public string JobReceiptEmail { get; set; }
        /// <summary>
        /// Article group used for a customer's pricing.
        /// </summary>
        public string ArticleGroupDescription { get; set; }
        /// <summary>
        /// Unique id.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Is the customer deleted - disabled.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The url which will be called once the request is finished.
        /// </summary>
        public string NotifyUrl { get; set; }
        /// <summary>
        /// Some description for report type associated to the customer - ( two way notification ) eq ReportType1:AllClientReportsRequested,ReportType2:CustomerSpecificReportsRequested,ReportType3:CustomerGenericReportsRequested
        /// </summary>
        public string ReportTypeDescription { get; set; }
        /// <summary>
        /// Referecence of the customer sender
        /// </summary>
        public string RefCustomerSender { get; set; }
        /// <summary>
        /// Reference of the customer user
        /// </summary>
        public string RefCustomerUser { get; set; }
        /// <summary>
        /// Reference of the customer branch
        /// </summary>
        public string RefCustomerBranch { get; set; }
    }
}
