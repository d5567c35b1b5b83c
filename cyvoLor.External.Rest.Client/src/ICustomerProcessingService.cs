using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using cyvoLor.External.Rest.Client.Models;

namespace cyvoLor.External.Rest.Client
{
    /// <summary>
    /// API part which contains customer & customer options management
    /// </summary>
    public interface ICustomerProcessingService
    {
        /// <summary>
        /// Get customer details by debitor number - unique customer ID
        /// </summary>
        /// <param name="debitorNumber">customer number</param>
        /// <param name="authHeader">authorization header</param>
        /// <returns>CustomerDetails</returns>
        CustomerDetails GetCustomerByDebitorNumber(string authHeader, string debitorNumber);
        /// <summary>
        /// Get collection of customers
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <returns>Collection of customers</returns>
        List<CustomerDetails> GetCustomers(string authHeader);
        /// <summary>
        /// Delete customer by debitor number - unique customer ID
        /// </summary>
        /// <param name="debitorNumber">customer number</param>
        /// <param name="authHeader">authorization header</param>
        /// <returns>CustomerDetails</returns>
        CustomerDetails DeleteCustomer(string authHeader, string debitorNumber);
        /// <summary>
        /// Create customer and map it to a role
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="requestCustomer">input object for creation - basic features</param>
        /// <returns>customer details of the newly created customer - including auto generated customer number</returns>
        CustomerDetails CreateCustomer(string authHeader, CustomerDetails requestCustomer);
        /// <summary>
        /// Update customer by customer number - unique customer ID
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="requestCustomer">Utility object with basic object info needed for an update</param>
        /// <returns>customer details of the updated customer</returns>
        CustomerDetails UpdateCustomer(string authHeader, CustomerDetails requestCustomer);
        /// <summary>
        /// Get monthly limit for a customer
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <returns>Response with customer limits object</returns>
        CustomerMonthLimit GetCustomerLimit(string authHeader, string customerNumber);
        /// <summary>
        /// Create or update a monthly limit for a customer
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <param name="customerLimit">Object with data</param>
        /// <returns>Response - created or updated object</returns>
        CustomerMonthLimit CreateUpdateCustomerLimit(string authHeader, string customerNumber, CustomerMonthLimit customerLimit);
        /// <summary>
        /// Delete a customer's limit
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <returns>Response - basic info with message and customer number</returns>
        CustomerLimitShortResponse DeleteCustomerLimit(string authHeader, string customerNumber);
        /// <summary>
        /// Activate customer - send email to the user
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <param name="customerActivateParams">Activate params - sends email with credentials - reset password</param>
        /// <returns>Response - basic info with message and customer number</returns>
        CustomerLimitShortResponse ActivateCustomer(string authHeader, string customerNumber, CustomerActivateParams customerActivateParams);

        /// <summary>
        /// Get customer details by debitor number - unique customer ID
        /// </summary>
        /// <param name="debitorNumber">customer number</param>
        /// <param name="authHeader">authorization header</param>
        /// <returns>CustomerDetails</returns>
        Task<CustomerDetails> GetCustomerByDebitorNumberAsync(string authHeader, string debitorNumber, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Get collection of customers
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <returns>Collection of customers</returns>
        Task<List<CustomerDetails>> GetCustomersAsync(string authHeader, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Delete customer by debitor number - unique customer ID
        /// </summary>
        /// <param name="debitorNumber">customer number</param>
        /// <param name="authHeader">authorization header</param>
        /// <returns>CustomerDetails</returns>
        Task<CustomerDetails> DeleteCustomerAsync(string authHeader, string debitorNumber, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Create customer and map it to a role
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="requestCustomer">input object for creation - basic features</param>
        /// <returns>customer details of the newly created customer - including auto generated customer number</returns>
        Task<CustomerDetails> CreateCustomerAsync(string authHeader, CustomerDetails requestCustomer, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Update customer by customer number - unique customer ID
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="requestCustomer">Utility object with basic object info needed for an update</param>
        /// <returns>customer details of the updated customer</returns>
        Task<CustomerDetails> UpdateCustomerAsync(string authHeader, CustomerDetails requestCustomer, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Get monthly limit for a customer
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <returns>Response with customer limits object</returns>
        Task<CustomerMonthLimit> GetCustomerLimitAsync(string authHeader, string customerNumber, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Create or update a monthly limit for a customer
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <param name="customerLimit">Object with data</param>
        /// <returns>Response - created or updated object</returns>
        Task<CustomerMonthLimit> CreateUpdateCustomerLimitAsync(string authHeader, string customerNumber, CustomerMonthLimit customerLimit, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Delete a customer's limit
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <returns>Response - basic info with message and customer number</returns>
        Task<CustomerLimitShortResponse> DeleteCustomerLimitAsync(string authHeader, string customerNumber, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Activate customer - send email to the user
        /// </summary>
        /// <param name="authHeader">authorization header</param>
        /// <param name="customerNumber">Unique customer number</param>
        /// <param name="customerActivateParams">Activate params - sends email with credentials - reset password</param>
        /// <returns>Response - basic info with message and customer number</returns>
        Task<CustomerLimitShortResponse> ActivateCustomerAsync(string authHeader, string customerNumber, CustomerActivateParams customerActivateParams, CancellationToken cancellationToken = default(CancellationToken));
    }
}
