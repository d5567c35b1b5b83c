/*
 * Pairs a typed payload with the result code and error message kept by the base CoreResult;
 * constructors cover success, an explicit code, and outcomes without a payload.
 */
namespace cyvoLor.External.Rest.Client
{
    public class CoreResult<T> : CoreResult
    {
        public T Result { get; set; }

        /// <summary>
        /// Result stays default(T) here.
        /// </summary>
        public CoreResult() { }

        public CoreResult(T result) : base(CoreResultCodes.Ok)
        {
            Result = result;
        }

        public CoreResult(T result, CoreResultCodes resultCode, string errorMessage = "") : base(resultCode, errorMessage)
        {
            Result = result;
        }

        /// <summary>
        /// No payload is given, so Result stays default(T), for example null for reference types.
        /// </summary>
        public CoreResult(CoreResultCodes resultCode, string errorMessage = "") : base(resultCode, errorMessage) { }
    }
}
