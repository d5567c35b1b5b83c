using System.Reflection;
using AspectInjector.Broker;
using Elastic.Apm;
using Elastic.Apm.Api;
using Serilog;
using Target = AspectInjector.Broker.Target;

namespace Valdafen.Utilities.Logging.Attributes;

/// <summary>
/// Aspect-Oriented Programming (AOP) attribute that automatically instruments methods with Elastic APM tracing.
/// 
/// This attribute leverages Aspect Injector to wrap method execution with Elastic APM transaction tracking.
/// When applied to a method, it will:
/// 
/// 1. Automatically start an APM transaction before method execution
/// 2. Track method details (name, parameters, execution context)
/// 3. Capture and log any exceptions for monitoring
/// 4. End the transaction after method completion
/// 
/// Key Features:
/// - Supports both synchronous and asynchronous method tracing
/// - Allows custom transaction naming
/// - Captures full method context including class and method information
/// - Handles distributed tracing by associating with existing transactions
/// - Provides automatic error capture and logging
///
/// Usage Examples:
/// 
/// 1. Default transaction naming (class name + method name):
/// 
///    [ElasticApmTransaction]
///    public void ProcessOrder() { ... }
/// 
/// 2. Custom transaction name:
/// 
///    [ElasticApmTransaction("OrderProcessing")]
///    public async Task ProcessOrderAsync() { ... }
///
/// Technical Details:
/// - Uses Aspect Injector for compile-time method interception
/// - Integrates with Elastic APM for distributed tracing and performance monitoring
/// - Supports Task-based and synchronous method types
/// - Captures method name, parameters, and execution context
///
/// Performance Considerations:
/// - Uses reflection to resolve the handler for Task&lt;TResult&gt; results
/// - Lightweight transaction creation and management
///
/// Requirements:
/// - Requires Aspect Injector and Elastic APM packages
/// - Best used in .NET applications with distributed tracing support
/// </summary>
/// <remarks>
/// This attribute is particularly useful for:
/// - Microservices and distributed systems monitoring
/// - Performance tracing and observability
/// - Automatic error tracking and logging
/// - Simplifying boilerplate tracing code
/// ![valdafen_utilities_logging_carbon.png](../../images/valdafen_utilities_logging_carbon.png)
/// </remarks>
[Aspect(Scope.PerInstance)]
[Injection(typeof(ElasticApmTransactionAttribute))]
[AttributeUsage(AttributeTargets.Method)]
public class ElasticApmTransactionAttribute : Attribute
{
    /// <summary>
    /// Default instance of the attribute for quick reuse.
    /// </summary>
    public static readonly ElasticApmTransactionAttribute Default = new();

    /// <summary>
    /// Gets the name of the transaction.
    /// If not specified, defaults to the declaring type's full name and the method name.
    /// </summary>
    public string? TransactionName { get; }

    /// <summary>
    /// Initializes a new instance of the ElasticApmTransactionAttribute with default settings.
    /// </summary>
    public ElasticApmTransactionAttribute()
    {
    }

    /// <summary>
    /// Initializes a new instance of the ElasticApmTransactionAttribute with a custom transaction name.
    /// </summary>
    /// <param name="transactionName">Custom name for the APM transaction.</param>
    public ElasticApmTransactionAttribute(string transactionName)
    {
        TransactionName = transactionName;
    }

    /// <summary>
    /// Interceptor method that wraps the original method execution with Elastic APM transaction tracking.
    /// </summary>
    /// <param name="methodName">Name of the method being intercepted.</param>
    /// <param name="method">The original method to be executed.</param>
    /// <param name="arguments">Method arguments.</param>
    /// <param name="methodBase">Reflection method information.</param>
    /// <returns>The result of the original method execution.</returns>
    [Advice(Kind.Around, Targets = Target.Method)]
    public object? HandleMethod(
        [Argument(Source.Name)] string methodName,
        [Argument(Source.Target)] Func<object[], object> method,
        [Argument(Source.Arguments)] object[] arguments,
        [Argument(Source.Metadata)] MethodBase methodBase)
    {
        // Start an Elastic APM transaction
        var transaction = Agent.Tracer.CurrentTransaction;
        // Only a transaction started here is ended in the finally block. A transaction already in
        // progress belongs to an outer caller, which ends it.
        var ownsTransaction = false;
        
        // If no existing transaction, create a new one
        if (transaction == null)
        {
            // Determine transaction name
            var attribute = methodBase.GetCustomAttribute<ElasticApmTransactionAttribute>();
            // An empty TransactionName counts as unset, so it falls through to the
            // class-and-method name.
            if (!string.IsNullOrEmpty(attribute?.TransactionName))
            {
                // Overwriting methodName also changes the name used in the error log message in
                // the catch block.
                methodName = attribute.TransactionName;
            }
            else if (!string.IsNullOrEmpty(methodBase.DeclaringType?.FullName))
            {
                // For example, type Shop.Orders with method Process gives "Shop.Orders/Process".
                // When the declaring type has no full name, the bare method name is used.
                methodName = $"{methodBase.DeclaringType.FullName}/{methodName}";
            }

            // The transaction is always typed as a request, whatever kind of method is wrapped.
            transaction = Agent.Tracer.StartTransaction(methodName, ApiConstants.TypeRequest);
            // This is set only after StartTransaction returns, so a failure while starting is not
            // followed by End on a transaction this call doesn't own.
            ownsTransaction = true;
        }

        // Only exceptions thrown synchronously by the method call or the result handling reach the
        // catch block.
        try
        {
            // Execute the original method
            var result = method(arguments);
            
            // Handle asynchronous results
            if (result is Task task)
            {
                // Check the return type of the method
                if (methodBase is MethodInfo methodInfo)
                {
                    // This uses the declared return type rather than result.GetType(). Any generic
                    // return type is treated as Task<TResult>, and its first generic argument
                    // becomes T.
                    if (methodInfo.ReturnType.IsGenericType)
                    {
                        // Handle Task<TResult>
                        var resultType = methodInfo.ReturnType.GetGenericArguments()[0];
                        // The method is private and generic, so it has to be found with NonPublic
                        // | Instance and closed over the method's declared TResult. For example, a
                        // method returning Task<int> gets HandleAsyncResult<int>, so the returned
                        // object still casts to Task<int>.
                        var handleAsyncResultMethod = typeof(ElasticApmTransactionAttribute)
                            .GetMethod(nameof(HandleAsyncResult), BindingFlags.NonPublic | BindingFlags.Instance)
                            ?.MakeGenericMethod(resultType);
                        
                        // If the lookup or the generic construction fails, this throws inside the
                        // try. The catch then records and logs it like any other failure before
                        // rethrowing.
                        ArgumentNullException.ThrowIfNull(handleAsyncResultMethod, nameof(handleAsyncResultMethod));
                        // HandleAsyncResult is async, so a faulted task surfaces its exception
                        // when the caller awaits the returned task. It does not surface here as a
                        // TargetInvocationException. From here on the handler captures the task's
                        // exception and ends the transaction when the task completes.
                        var handled = handleAsyncResultMethod.Invoke(this, new object[] { task, transaction, ownsTransaction, methodName });
                        ownsTransaction = false;
                        return handled;
                    }
                    else
                    {
                        // Handle non-generic Task
                        var handled = HandleAsyncResultWithoutGenericParameter(task, transaction, ownsTransaction, methodName);
                        ownsTransaction = false;
                        return handled;
                    }
                }
            }

            // Non-Task results, and Tasks whose metadata is not a MethodInfo, are returned
            // unchanged.
            return result;
        }
        catch (Exception ex)
        {
            // Capture the exception in the APM transaction
            transaction.CaptureException(ex);
            
            // Log the error
            Log.Error(ex, $"Error in {methodName}");
            
            // A bare throw keeps the original stack trace for the caller.
            throw;
        }
        finally
        {
            // End the transaction only if it was started here and no returned Task ends it later
            if (ownsTransaction)
            {
                transaction.End();
            }
        }
    }

    /// <summary>
    /// Handles asynchronous method results with generic type.
    /// </summary>
    private async Task<T> HandleAsyncResult<T>(Task<T> task, ITransaction transaction, bool ownsTransaction, string methodName)
    {
        // The failure capture and the end of the transaction are shared with the non-generic
        // handler; the await then lets the caller receive T itself rather than the wrapped Task<T>.
        await HandleAsyncResultWithoutGenericParameter(task, transaction, ownsTransaction, methodName);
        return await task;
    }

    /// <summary>
    /// Handles asynchronous method results without generic parameter.
    /// </summary>
    private async Task HandleAsyncResultWithoutGenericParameter(Task task, ITransaction transaction, bool ownsTransaction, string methodName)
    {
        try
        {
            // The await passes completion or failure of the wrapped task on to the caller.
            await task;
        }
        catch (Exception ex)
        {
            transaction.CaptureException(ex);
            Log.Error(ex, $"Error in {methodName}");
            throw;
        }
        finally
        {
            if (ownsTransaction)
            {
                transaction.End();
            }
        }
    }
}
